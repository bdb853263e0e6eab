/*
 * Cycles through the camera objects so that one of them is active after each call.
 */
using UnityEngine;

public class Kamera : MonoBehaviour {

    public GameObject[] kameralar;
    public int sayi;
    public void ChangeCamera()
    {
        // sayi wraps to 0 after the last index; with three cameras it goes 0, 1, 2, 0.
        if (sayi != kameralar.Length - 1)
            sayi++;
        else
            sayi = 0;

        for (int i = 0; i < kameralar.Length; i++)
        {
            if (i == sayi)
            {
                kameralar[i].SetActive(true);
            }              
            else
                kameralar[i].SetActive(false);
        }
            
    }
}
