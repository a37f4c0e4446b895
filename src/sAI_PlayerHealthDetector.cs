/*
 * Resets the attached health component with 500 on start, then every tenth of a second copies its
 * health and percentage into serialized fields for viewing in the Inspector.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class sAI_PlayerHealthDetector : MonoBehaviour
{
    private SilverAI.Core.Health healthComponent;
    [SerializeField] private float health;
    [SerializeField] private float percentageHealth;


	// Use this for initialization
	void Start ()
	{
        healthComponent = GetComponent<SilverAI.Core.Health>();
        healthComponent.resetHealth(500);
        InvokeRepeating("checkPlayerHealth",0.1f,0.1f);
	}

    private void checkPlayerHealth()
    {
        health = healthComponent.health;
        percentageHealth = healthComponent.getHealthPercentage();

        if (!healthComponent.alive)
        {
            // Reloading the current scene restarts this script, so Start resets health again.
            SceneManager.LoadScene(SceneManager.GetActiveScene().name);
        }
    }
    // Update is called once per frame
    void Update () {
		
	}
}
