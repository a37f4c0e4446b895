/*
 * Lets the player buy or return units of five kinds before a match, paying from the Cash value in
 * PlayerPrefs at prices 50, 80, 100, 120 and 140. Button_control dispatches on a button name. A
 * plus checks funds, raises the matching counter through its PLus_Plus method and charges through
 * Buy_Player_Cash; a minus refunds the price and lowers the counter. Cash changes are saved at
 * once, but the counters live only in this component until play writes them to p1 through p5 and
 * picks the selection or loading panel.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;





public class playerselection : MonoBehaviour {

    /// <summary>
    /// Counts per unit kind, paired by position: counter goes with first, plus and minus; counter1
    /// with second, plus1 and minus1; and so on up to counter4. They start at 0 each time the
    /// component is created.
    /// </summary>
    private int counter, counter1, counter2, counter3, counter4;
    private int Player1_Counter, Player2_Counter, Player3_Counter, Player4_Counter, Player5_Counter;
    public Text first;
    public Text second;
    public Text third;
    public Text fourth;
    public Text fifth;
    public Button minus1, minus2, minus3, minus4, minus5;
    public GameObject Selection_Panel, enough_Cash_panel, loading_panel;

    void Start()
    {

    }

    void Update()
    {

    }

    public void Button_control(string btn_name)
    {
        if (btn_name == "plus")
        {
            // Funds are checked before the counter rises. For example, with Cash 130, plus1 (80)
            // passes, counter1 becomes 1 and Cash falls to 50; a following plus (50) then leaves
            // Cash at 0.
            if (PlayerPrefs.GetInt("Cash") >= 50)
            {
                player1_PLus_Plus();
                Buy_Player_Cash(50);

            }
            else
            {
                enough_Cash_panel.SetActive(true);
            }
        }
        if (btn_name == "minus")
        {
            // Refunds only when there is a unit to return, so this path never takes the counter
            // below 0. Cash is restored by the same price it was charged.
            if (counter >= 1)
            {
                PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash") + 50);
                Player1_Minus_Mius();

            }
        }
        if (btn_name == "plus1")
        {
            if (PlayerPrefs.GetInt("Cash") >= 80)
            {
                player2_PLus_Plus();
                Buy_Player_Cash(80);

            }
            else
            {
                enough_Cash_panel.SetActive(true);
            }
        }
        if (btn_name == "minus1")
        {
            if (counter1 >= 1)
            {
                PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash") + 80);
                Player2_Minus_Mius();

            }
        }
        if (btn_name == "plus2")
        {
            if (PlayerPrefs.GetInt("Cash") >= 100)
            {
                player3_PLus_Plus();
                Buy_Player_Cash(100);

            }
            else
            {
                enough_Cash_panel.SetActive(true);
            }
        }
        if (btn_name == "minus2")
        {
            if (counter2 >= 1)
            {
                PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash") + 100);
                Player3_Minus_Mius();

            }
        }
        if (btn_name == "plus3")
        {
            if (PlayerPrefs.GetInt("Cash") >= 120)
            {
                player4_PLus_Plus();
                Buy_Player_Cash(120);

            }
            else
            {
                enough_Cash_panel.SetActive(true);
            }
        }
        if (btn_name == "minus3")
        {
            if (counter3 >= 1)
            {
                PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash") + 120);
                Player4_Minus_Mius();

            }
        }
        if (btn_name == "plus4")
        {
            if (PlayerPrefs.GetInt("Cash") >= 140)
            {
                player5_PLus_Plus();
                Buy_Player_Cash(140);

            }
            else
            {
                enough_Cash_panel.SetActive(true);
            }
        }
        if (btn_name == "minus4")
        {
            if (counter4 >= 1)
            {
                PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash") + 140);
                Player5_Minus_Mius();

            }
        }



        if (btn_name == "ok")
        {
            enough_Cash_panel.SetActive(false);
        }

        if (btn_name == "play")
        {
            ConsoliAds.Instance.ShowAd(1);
            // Counts are saved to p1..p5 before their total is checked, so the total read back
            // equals the sum of the five counters.
            PlayerPrefs.SetInt("p1", counter);
            PlayerPrefs.SetInt("p2", counter1);
            PlayerPrefs.SetInt("p3", counter2);
            PlayerPrefs.SetInt("p4", counter3);
            PlayerPrefs.SetInt("p5", counter4);

            // With no unit chosen the selection panel appears; otherwise the loading panel is
            // shown.
            if ((PlayerPrefs.GetInt("p1")
                            + PlayerPrefs.GetInt("p2")
                            + PlayerPrefs.GetInt("p3")
                            + PlayerPrefs.GetInt("p4")
                            + PlayerPrefs.GetInt("p5")) == 0)
            {
                Selection_Panel.SetActive(true);
            }
            else
            {
                loading_panel.SetActive(true);
            }
        }
        if (btn_name == "back")
        {
            // Loads LevelSelection without writing p1..p5; Cash changes made on this screen were
            // already saved.
            SceneManager.LoadScene("LevelSelection");
        }


        if (btn_name == "selection_ok")
        {
            Selection_Panel.SetActive(false);
        }
    }


    public void player1_PLus_Plus()
    {

        counter++;
        first.text = counter.ToString();

    }


    /// <summary>
    /// When the count is already 0, the minus button is disabled instead of decrementing.
    /// Button_control never reaches this branch, since it checks counter &gt;= 1 first.
    /// </summary>
    public void Player1_Minus_Mius()
    {
        if (counter == 0)
        {
            minus1.interactable = false;
        }
        else
        {
            counter--;
            first.text = counter.ToString();
        }
    }

    public void player2_PLus_Plus()
    {

        counter1++;
        second.text = counter1.ToString();

    }


    public void Player2_Minus_Mius()
    {
        if (counter1 == 0)
        {
            minus2.interactable = false;
        }
        else
        {
            counter1--;
            second.text = counter1.ToString();
        }

    }

    public void player3_PLus_Plus()
    {

        counter2++;
        third.text = counter2.ToString();

    }


    public void Player3_Minus_Mius()
    {
        if (counter2 == 0)
        {
            minus3.interactable = false;
        }
        else
        {

            counter2--;
            third.text = counter2.ToString();
        }
    }

    public void player4_PLus_Plus()
    {

        counter3++;
        fourth.text = counter3.ToString();

    }


    public void Player4_Minus_Mius()
    {
        if (counter3 == 0)
        {
            minus4.interactable = false;
        }
        else
        {
            counter3--;
            fourth.text = counter3.ToString();
        }
    }


    public void player5_PLus_Plus()
    {

        counter4++;
        fifth.text = counter4.ToString();

    }


    public void Player5_Minus_Mius()
    {
        if (counter4 == 0)
        {
            minus5.interactable = false;
        }
        else
        {
            counter4--;
            fifth.text = counter4.ToString();
        }

    }


    /// <summary>
    /// Charges x only when Cash is at least 50, while Cash 0 shows the not-enough panel instead;
    /// Cash from 1 to 49 charges nothing. From Button_control, Cash was already checked to be at
    /// least x, so it cannot go negative there; for example, Cash 50 with x 50 leaves 0.
    /// </summary>
    public void Buy_Player_Cash(int x)
    {


        if (PlayerPrefs.GetInt("Cash") == 0)
        {
            enough_Cash_panel.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("Cash") >= 50)
        {
            PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash") - x);

        }

    }


}
