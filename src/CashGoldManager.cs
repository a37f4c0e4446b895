/*
 * Keeps cash and gold totals in PlayerPrefs under "Cash" and "Gold", reading and writing storage
 * on every call instead of caching them. Other scripts reach it through the static Instance set in
 * Awake, and Update copies the stored cash into a label each frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class CashGoldManager : MonoBehaviour {

	int fn_score;
	public Text Display_gold;
	public Text Display_cash;
	static CashGoldManager sc_singlton;
	int temp_cash;

	public static CashGoldManager Instance
	{
		// Null until an instance's Awake runs; the last instance to wake wins.
		get{ return sc_singlton; }
	}

	// Use this for initialization
	protected void Awake ()
	{
			sc_singlton = this;
	}

	public void add_cash (int Cash)
	{
		PlayerPrefs.SetInt ("Cash", PlayerPrefs.GetInt ("Cash") + Cash);
	}

	public void final_gold(int Gold)
	{
		PlayerPrefs.SetInt ("Gold",PlayerPrefs.GetInt ("Gold")+ Gold);
	}

	public int getTotalGold()
	{
		return PlayerPrefs.GetInt ("Gold");
	}
	public int getTotalCash()
    {
		return PlayerPrefs.GetInt ("Cash");
	}

	// Use this for initialization
	void Start () 
	{
		// GetInt returns 0 for a missing key, so a fresh install starts with 1000 cash.
		if (PlayerPrefs.GetInt ("Cash") ==0) 
		{
			PlayerPrefs.SetInt ("Cash", 1000);
		}

		if (PlayerPrefs.GetInt ("Cash") == 0 || PlayerPrefs.GetInt ("Cash") == 1000) {
			PlayerPrefs.SetInt ("Cash",1000);
		}

		if (PlayerPrefs.GetInt ("Gold") == 0) {
			PlayerPrefs.SetInt ("Gold", 0);		
		}

	}
	
	// Update is called once per frame
	void Update () 
	{
		Display_cash.text = PlayerPrefs.GetInt ("Cash").ToString ();
	}

	public bool PurchaseCar(int total_collected_gold , int unlock_gun_gold)
	{
		bool purchase_unlock_gun = false;

		if(total_collected_gold >= unlock_gun_gold)
		{
			// For example, 1500 against a price of 1000 stores 500 as "Cash" and returns true; 800
			// writes nothing and returns false.
			total_collected_gold -= unlock_gun_gold;
			PlayerPrefs.SetInt("Cash", total_collected_gold);
			purchase_unlock_gun = true;
		}
		else
		{
			purchase_unlock_gun = false;
		}
		return purchase_unlock_gun;
	}

	public void storetempcash(int cash)
	{
		temp_cash = temp_cash + cash;
	}
	public int gettempScore()
	{
		return temp_cash;
	}
}
