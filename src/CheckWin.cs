using UnityEngine;

/// <summary>
/// This component's Start and Update have empty bodies.
/// </summary>
public class CheckWin : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
