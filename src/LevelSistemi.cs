/*
 * Makes level-select buttons interactable up to the saved furthest level, treating a missing
 * record as level 1.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class LevelSistemi : MonoBehaviour {


    public int EnSonLevel;


    public Button[] LevelButonları;



	void Start () {

        if (PlayerPrefs.GetInt("ensonlevel") == 0)
        {
            PlayerPrefs.SetInt("ensonlevel", 1);
        }

        EnSonLevel = PlayerPrefs.GetInt("ensonlevel");
           

        // With a record of 3, buttons 0 to 2 are enabled; the length check stops at the end of the
        // array.
        for (int i= 0; i < EnSonLevel && i < LevelButonları.Length;i++)
        {
            LevelButonları[i].GetComponent<Button>().interactable = true;
        }

	}
	

	void Update () {
		
	}


}
