/*
 * Sets the engine sound's pitch from the rigidbody's speed each frame.
 */
using UnityEngine;

public class MotorSesi : MonoBehaviour
{   
     public float currentSpeed;

     float pitch;
     public float topSpeed = 100f;
   
    void Start()
    {

    }
    
    void Update ()
    {
        currentSpeed = transform.GetComponent<Rigidbody>().velocity.magnitude * 3.6f;
        // m/s times 3.6 gives km/h; with topSpeed 100, standing still gives pitch 0.05 and 95 km/h
        // gives 1.0.
        pitch = (currentSpeed + 5) / topSpeed;
        

        transform.GetComponent<AudioSource>().pitch = pitch ;
    }
}
