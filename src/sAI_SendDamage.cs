using UnityEngine;

public class sAI_SendDamage : MonoBehaviour {

    public GameObject theVictim;

    // Use this for initialization
    void Start ()
    {

		// Deals 200 damage once at Start. Does nothing without a victim carrying Health.
		if (theVictim != null && theVictim.GetComponent<SilverAI.Core.Health>() != null)

        {
            theVictim.GetComponent<SilverAI.Core.Health>().takeDamage(200);
        }
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
