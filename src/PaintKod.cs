/*
 * Applies and saves the car body colour. Start restores it onto the material, and Renklendir picks
 * one of fourteen preset colours by a 1-based index, plays a sound and stores the result.
 */
using UnityEngine;

public class PaintKod : MonoBehaviour {

    public Material mat;
    public Color r1, r2, r3, r4, r5, r6, r7, r8, r9, r10, r11, r12, r13, r14;
    public AudioClip paintSound;
    public AudioSource au;

	/// <summary>
	/// When restoring, any missing channel key falls back to the material's current value, and
	/// alpha is set to 1.
	/// </summary>
	void Start () {

        // r1 is applied only until a colour has been picked. After that, Start applies the saved colour.
        if (PlayerPrefs.GetInt("ilkBoya") == 0)
            mat.color = r1;
        else
            mat.color = new Color(PlayerPrefs.GetFloat("boyaR", mat.color.r), PlayerPrefs.GetFloat("boyaG", mat.color.g), PlayerPrefs.GetFloat("boyaB", mat.color.b));
	}

	public void Renklendir (int i) {
        
        // An index outside 1 to 14 changes nothing, but the sound still plays and the current
        // colour is saved again.
        if (i == 1)
            mat.color = r1;
        else if (i == 2)
            mat.color = r2;
        else if (i == 3)
            mat.color = r3;
        else if (i == 4)
            mat.color = r4;
        else if (i == 5)
            mat.color = r5;
        else if (i == 6)
            mat.color = r6;
        else if (i == 7)
            mat.color = r7;
        else if (i == 8)
            mat.color = r8;
        else if (i == 9)
            mat.color = r9;
        else if (i == 10)
            mat.color = r10;
        else if (i == 11)
            mat.color = r11;
        else if (i == 12)
            mat.color = r12;
        else if (i == 13)
            mat.color = r13;
        else if (i == 14)
            mat.color = r14;


        au.PlayOneShot( paintSound);

        // Only the RGB channels are stored; setting ilkBoya to 1 makes later Starts read these
        // values instead of using r1.
        PlayerPrefs.SetInt("ilkBoya", 1);
        PlayerPrefs.SetFloat("boyaR", mat.color.r);
        PlayerPrefs.SetFloat("boyaG", mat.color.g);
        PlayerPrefs.SetFloat("boyaB", mat.color.b);
	}
}
