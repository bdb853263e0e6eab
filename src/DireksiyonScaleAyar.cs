/*
 * Sets this object's x and y scale to the saved steering size at startup, keeping z.
 */
using UnityEngine;

public class DireksiyonScaleAyar : MonoBehaviour {

	void Start () {
        gameObject.transform.localScale = new Vector3(PlayerPrefs.GetFloat("direksiyonsize"), PlayerPrefs.GetFloat("direksiyonsize"), gameObject.transform.localScale.z);
		
	}		
}
