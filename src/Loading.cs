/*
 * Shows a loading panel and loads a scene by build index asynchronously, writing the operation's
 * progress into a slider each frame until it finishes.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine;
using UnityEngine.UI;

public class Loading : MonoBehaviour {


    public Slider Progressbar;
    public GameObject panel;


    public void Load( int level)
    {
        StartCoroutine(startLoading(level));
    }

    IEnumerator startLoading(int level)
    {

        panel.SetActive(true);
        AsyncOperation async = SceneManager.LoadSceneAsync(level);

  
        while(!async.isDone)
        {
            Progressbar.value = async.progress;       
            // Yielding null resumes the loop on the next frame.
            yield return null;
        }
    }
}
