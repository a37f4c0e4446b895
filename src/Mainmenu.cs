/*
 * Runs the main menu: on start it shows a banner and an ad and seeds the unlocked "Level" value.
 * Each button passes its own name string to Button_click, which acts on it.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class Mainmenu : MonoBehaviour {

    public GameObject exit_panel;

	// Use this for initialization
	void Start () 
	{
        ConsoliAds.Instance.showAdmobBanner();
        ConsoliAds.Instance.ShowAd(0);
        
        // GetInt gives 0 for a missing key, so a first run stores 2, which leaves level button 1
        // open.
        if (PlayerPrefs.GetInt("Level") == 0)
        {
            PlayerPrefs.SetInt("Level", 2);
        }
        

    }

   

    // Update is called once per frame
    void Update () {
	
	}

	public void Button_click(string btn_name)
	{
		if (btn_name == "Play") 
        {
			SceneManager.LoadScene ("LevelSelection");
		}
        if (btn_name == "More")
        {
            Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Developer");
        }
        if (btn_name == "Rate")
        {
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.app");
        }
        // Exit only shows the confirmation panel; its Yes quits and No hides it again.
        if (btn_name == "Exit")
        {
            exit_panel.SetActive(true);
        }

        if (btn_name == "Yes")
        {
            Application.Quit();
        }

        if (btn_name == "No")
        {
            exit_panel.SetActive(false);
        }

    }

}
