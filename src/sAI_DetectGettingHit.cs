/*
 * Polls the attached health component once a second, starting a second after Start, and logs the
 * last damage amount whenever the component reports damage being received.
 */
using UnityEngine;

public class sAI_DetectGettingHit : MonoBehaviour
{
    private SilverAI.Core.Health healthComponent;
	// Use this for initialization
	void Start ()
	{
        healthComponent = GetComponent<SilverAI.Core.Health>();
        InvokeRepeating("checkIfReceivingDamage",1,1);
	}

    private void checkIfReceivingDamage()
    {
        if (healthComponent.checkIfReceivingDamage())
        {
            Debug.Log("TOOK DAMAGE, damage amount = " + healthComponent.lastDamage);
        }
    }

    // Update is called once per frame
    void Update () {
		
	}
}
