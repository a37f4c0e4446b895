/*
 * Loads the "gameplay" scene in the background while showing progress, then waits for a play
 * button before switching to it. Start launches a coroutine that, after a short delay, begins the
 * load with activation held back. Update reads that shared operation each frame, and ButtonPress
 * releases activation.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System.Collections.Generic;
using UnityEngine.Advertisements;
using System.Collections;

public class LoadingScreen : MonoBehaviour
{
    AsyncOperation sceneLoadingOperation;
    public Slider missionLoadingProgressBar;

    public Button PlayButton;

    public AudioClip btn_clickSound;
    public Text loading_text;



    // Use this for initialization
    void Start()
    {
        StartCoroutine(LoadLevelAsync());
    }

    // Update is called once per frame
    void Update()
    {
        if (sceneLoadingOperation == null)
            return;

        // With activation held, progress stalls at 0.9, so that point is shown as a full bar.
        if (sceneLoadingOperation.progress >= .9f)
        {               
            missionLoadingProgressBar.value = 1;            
        }
        else
            missionLoadingProgressBar.value = sceneLoadingOperation.progress;
    }

    IEnumerator LoadLevelAsync()
    { 		
		yield return new WaitForSeconds(0.4f);

        sceneLoadingOperation =  Application.LoadLevelAsync("gameplay");
       
        sceneLoadingOperation.allowSceneActivation = false;

        // Activation stays held back until ButtonPress("play") allows it.
        while (!sceneLoadingOperation.isDone || sceneLoadingOperation.progress < 0.9f)
        {
            yield return 0;
        }
    }


    public void ButtonPress(string btn_text)
    {
        if (btn_text == "play")
        {
			// Needs the operation, which exists only once the 0.4 second delay has passed.
			sceneLoadingOperation.allowSceneActivation = true;
        }
       
    }
}
