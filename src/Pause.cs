/*
 * Toggles the pause menu and reloads the current scene for a replay.
 */
using UnityEngine;

public class Pause : MonoBehaviour {

    public GameObject pauseMenu;
    bool acik;

	void Start () {
		
	}
	
	void Update () {
		
	}

    public void PauseAc()
    {
        if(acik == false)
        {
            pauseMenu.SetActive(true);
        }
        else
        {
            pauseMenu.SetActive(false); 
        }


        // acik tracks whether the menu is showing and flips after each toggle.
        acik = !acik;
    }

    public void Replay()
    {
        Application.LoadLevel(Application.loadedLevel);
    }
}
