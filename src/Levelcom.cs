/*
 * Enables a level-select button only when the number in its object name is below the stored
 * "Level". Start also overwrites the stored "Cash" from a table keyed by "Levelup", which
 * BtnControl saves before opening player selection.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Levelcom : MonoBehaviour {

	public int num;
	Button myButton;
	void Awake()
	{
		if (gameObject.GetComponent<Button> ()) {
			myButton = GetComponent<Button> ();
			// int.Parse throws on a name that isn't a whole number, so buttons must be named like
			// "3".
			num = int.Parse(myButton.name);
		}
	}
	// Use this for initialization
	void Start () 
	{
		// Levels 0, 1 and 2 give 500, 750 and 1000, then each step adds 100 up to 1900 at 11;
		// other values leave Cash unchanged.
		if (PlayerPrefs.GetInt ("Levelup") == 0) {
			PlayerPrefs.SetInt ("Cash",500);
		}
		if (PlayerPrefs.GetInt ("Levelup") == 1) {
			PlayerPrefs.SetInt ("Cash",750);
		}
		if (PlayerPrefs.GetInt ("Levelup") == 2) {
			PlayerPrefs.SetInt ("Cash",1000);
		}
		if (PlayerPrefs.GetInt ("Levelup") == 3) {
			PlayerPrefs.SetInt ("Cash",1100);
		}
		if (PlayerPrefs.GetInt ("Levelup") == 4) {
			PlayerPrefs.SetInt ("Cash",1200);
		}
		if (PlayerPrefs.GetInt ("Levelup") == 5) {
			PlayerPrefs.SetInt ("Cash",1300);
		}
		if (PlayerPrefs.GetInt ("Levelup") == 6) {
			PlayerPrefs.SetInt ("Cash",1400);
		}
		if (PlayerPrefs.GetInt ("Levelup") == 7) {
			PlayerPrefs.SetInt ("Cash",1500);
		}
		if (PlayerPrefs.GetInt ("Levelup") == 8) {
			PlayerPrefs.SetInt ("Cash",1600);
		}
		if (PlayerPrefs.GetInt ("Levelup") == 9) {
			PlayerPrefs.SetInt ("Cash",1700);
		}
		if (PlayerPrefs.GetInt ("Levelup") == 10) {
			PlayerPrefs.SetInt ("Cash",1800);
		}
		if (PlayerPrefs.GetInt ("Levelup") == 11) {
			PlayerPrefs.SetInt ("Cash",1900);
		}

		if (myButton) {
			if (num < PlayerPrefs.GetInt ("Level")) {
				myButton.interactable = true;
			} else {
				myButton.interactable = false;
			}
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
	}

	public void BtnControl(int level)
	{
		// LoadScene completes on a later frame, so the SetInt below still runs before the new
		// scene starts.
		SceneManager.LoadScene ("PlayerSelection");
		PlayerPrefs.SetInt ("Levelup", level);
	}
	public void backtomain()
	{
		SceneManager.LoadScene ("MainMenu");
	}
}
