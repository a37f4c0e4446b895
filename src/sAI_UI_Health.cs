using UnityEngine;
using UnityEngine.UI;


public class sAI_UI_Health : MonoBehaviour {
    public SilverAI.Core.Health healthComponent;
    private Text healthLabel;
    // Use this for initialization
    void Start () {
        healthLabel = GetComponent<Text>();
    }
	
	// Update is called once per frame
	void Update () {
        // Needs healthComponent assigned. The percentage is shown as the float's default text,
        // unrounded.
        float percentage = healthComponent.getHealthPercentage();
        healthLabel.text = "HEALTH: " + percentage + "%";
    }
}
