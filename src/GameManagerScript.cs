/*
 * Pause and resume for a scene. Pause shows the pause panel, locks the pause button, turns off the
 * action camera object and sets timeScale to 0 to freeze time; Resume undoes each step and sets
 * timeScale back to 1.
 */
using UnityEngine;
using UnityEngine.UI;


public class GameManagerScript : MonoBehaviour {

    public GameObject PausePannel;
    public Button PauseButton;
    public GameObject ActionCam;



	void Start () {
				

	}
	

	void Update () {
		
	}




    public void Pause()
    {
        PausePannel.SetActive(true);
        PauseButton.interactable = false;
        ActionCam.SetActive(false);
        Time.timeScale = 0;
    }



    public void Resume()
    {
        PausePannel.SetActive(false);
        PauseButton.interactable = true;
        ActionCam.SetActive(true);
        Time.timeScale = 1;
    }

   

}
