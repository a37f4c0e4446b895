/*
 * Sets up and runs one level: at start it reads the saved level index (Levelup) and five saved
 * counts (p1 to p5) from PlayerPrefs, switches on that many units on each side, tints the
 * enemy-side units by group, and chooses the two parent objects whose active children are counted.
 * Update keeps two labels showing those counts and, whenever is_running is clear, starts a
 * coroutine that waits one second and checks whether either parent has no active children left. An
 * empty Team1 opens result menu 1 and may raise the saved Level and Cash; an empty Team2 opens
 * result menu 2. Button handlers pause, resume and load other scenes, and Next also raises the
 * Levelup value that Active_player reads on the next load.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
/// <summary>
/// Everything is wired in the Inspector, and Active_player indexes the arrays with no bounds or
/// null checks. For each level, both arrays must hold at least p1+p2+p3+p4+p5 entries.
/// </summary>
public class game_manger : MonoBehaviour
{
    [SerializeField]
    public Text Enemy_text;
    [SerializeField]
    public Text player_text;
    /// <summary>
    /// Indexed 0 to 4 by which saved count, p1 to p5, a unit's index falls under. Only the entries
    /// for nonzero counts are ever read.
    /// </summary>
    public Material[] playersMat;
    /// <summary>
    /// playersN and EnemiesN are used when Levelup equals N minus 1; for example, players3 and
    /// Enemies3 are used when Levelup is 2. Entries are paired by index, so entry i on each side is
    /// switched on together.
    /// </summary>
    public GameObject[] players1;
    public GameObject[] Enemies1;
    public GameObject[] players2;
    public GameObject[] Enemies2;
    public GameObject[] players3;
    public GameObject[] Enemies3;
    public GameObject[] players4;
    public GameObject[] Enemies4;
    public GameObject[] players5;
    public GameObject[] Enemies5;

    public GameObject[] players6;
    public GameObject[] Enemies6;

    public GameObject[] players7;
    public GameObject[] Enemies7;

    public GameObject[] players8;
    public GameObject[] Enemies8;

    public GameObject[] players9;
    public GameObject[] Enemies9;

    public GameObject[] players10;
    public GameObject[] Enemies10;

    public GameObject[] players11;
    public GameObject[] Enemies11;

    public GameObject[] players12;
    public GameObject[] Enemies12;
    /// <summary>
    /// Sum of the saved p1 to p5. It sets how many leading entries of the chosen pair of arrays are
    /// activated.
    /// </summary>
    int total_player;

    /// <summary>
    /// Index 0 is the pause menu, index 1 opens when Team1 has no active children, and index 2
    /// opens when Team2 has none.
    /// </summary>
    public GameObject[] Menus;
    /// <summary>
    /// PTn and ETn are the parents whose direct active children are counted for level n.
    /// Active_player copies one pair into Team1 and Team2.
    /// </summary>
    public GameObject PT1;
    public GameObject ET1;
    public GameObject PT2;
    public GameObject ET2;
    public GameObject PT3;
    public GameObject ET3;
    public GameObject PT4;
    public GameObject ET4;
    public GameObject PT5;
    public GameObject ET5;
    public GameObject PT6;
    public GameObject ET6;
    public GameObject PT7;
    public GameObject ET7;
    public GameObject PT8;
    public GameObject ET8;
    public GameObject PT9;
    public GameObject ET9;
    public GameObject PT10;
    public GameObject ET10;
    public GameObject PT11;
    public GameObject ET11;
    public GameObject PT12;
    public GameObject ET12;






    /// <summary>
    /// Stays null until Active_player activates at least one unit. That is also the only place
    /// is_running is cleared, so getFailureStatus never runs with these unset.
    /// </summary>
    GameObject Team1;
    GameObject Team2;
    /// <summary>
    /// Starts true so that no check runs before setup. False tells Update to start a check; true
    /// means a check is waiting or the round is decided.
    /// </summary>
    public bool is_running = true;

    // Start is called before the first frame update
    void Start()
    {
        // Must run before any check, because it assigns the teams and clears is_running.
        Active_player();
        Debug.Log("Level = " + PlayerPrefs.GetInt("Level"));
    }
    void Update()
    {
        // Each check ends by setting is_running back to false while both sides have units, so a
        // new check starts the next frame. This gives one check per one-second wait.
        if (!is_running)
            StartCoroutine(getFailureStatus());

        // The player label shows Team2 (the ETn parent) and the enemy label shows Team1 (the PTn
        // parent). With no squad or no level branch the teams are unset and the labels stay.
        if (Team1 == null || Team2 == null)
            return;
        player_text.text = ChildCountActive(Team2.transform).ToString();
        Enemy_text.text = ChildCountActive(Team1.transform).ToString();
    }

    /// <summary>
    /// Picks a branch by the saved Levelup, 0 to 11, and each branch does the same work on its own
    /// arrays and parent pair. Any other value matches no branch, so every unit stays off, the
    /// teams stay null and is_running stays true; no check or label update ever happens.
    /// </summary>
    public void Active_player()
    {
        if (PlayerPrefs.GetInt("Levelup") == 0)
        {

            // If every count is zero, the loop body never runs, and the same unset state results
            // as for an unmatched Levelup.
            total_player = PlayerPrefs.GetInt("p1") + PlayerPrefs.GetInt("p2") + PlayerPrefs.GetInt("p3") + PlayerPrefs.GetInt("p4") + PlayerPrefs.GetInt("p5");

            for (int i = 0; i < total_player; i++)
            {
                // Cumulative ranges choose the material. Example: p1=2, p2=1, p3=0, p4=3, p5=0
                // gives a total of 6. Indices 0 and 1 get playersMat[0], index 2 gets [1], the p3
                // range is empty, and indices 3 to 5 fall below p1+p2+p3+p4=6 and get [3]. The
                // last test always holds because i is below the total.
                if (i < PlayerPrefs.GetInt("p1"))
                {
                    // Only enemy-side entries are tinted; players entries keep their own material.
                    // Each enemy entry needs a SkinnedMeshRenderer on itself or below it.
                    Enemies1[i].GetComponentInChildren<SkinnedMeshRenderer>().material = playersMat[0];
                }
                else if (i < PlayerPrefs.GetInt("p1") + PlayerPrefs.GetInt("p2"))
                {
                    Enemies1[i].GetComponentInChildren<SkinnedMeshRenderer>().material = playersMat[1];
                }
                else if (i < PlayerPrefs.GetInt("p1") + PlayerPrefs.GetInt("p2") + PlayerPrefs.GetInt("p3"))
                {
                    Enemies1[i].GetComponentInChildren<SkinnedMeshRenderer>().material = playersMat[2];
                }
                else if (i < PlayerPrefs.GetInt("p1") + PlayerPrefs.GetInt("p2") + PlayerPrefs.GetInt("p3") + PlayerPrefs.GetInt("p4"))
                {
                    Enemies1[i].GetComponentInChildren<SkinnedMeshRenderer>().material = playersMat[3];
                }
                else if (i < PlayerPrefs.GetInt("p1") + PlayerPrefs.GetInt("p2") + PlayerPrefs.GetInt("p3") + PlayerPrefs.GetInt("p4") + PlayerPrefs.GetInt("p5"))
                {
                    Enemies1[i].GetComponentInChildren<SkinnedMeshRenderer>().material = playersMat[4];
                }
                // Both entries at index i are switched on, which is why each array of the pair
                // needs at least total_player entries.
                players1[i].SetActive(true);
                Enemies1[i].SetActive(true);
                // Reassigned on every pass with the same values. Because the assignment sits
                // inside the loop, the teams are set only when at least one unit exists.
                Team1 = PT1;
                Team2 = ET1;
                // Clearing the flag lets the next Update start the first check.
                is_running = false;

            }
        }
        else if (PlayerPrefs.GetInt("Levelup") == 1)
        {


            // Same steps as the Levelup 0 branch, applied to players2, Enemies2, PT2 and ET2.
            total_player = PlayerPrefs.GetInt("p1") + PlayerPrefs.GetInt("p2") + PlayerPrefs.GetInt("p3") + PlayerPrefs.GetInt("p4") + PlayerPrefs.GetInt("p5");

            for (int i = 0; i < total_player; i++)
            {
                if (i < PlayerPrefs.GetInt("p1"))
                {
                    Enemies2[i].GetComponentInChildren<SkinnedMeshRenderer>().material = playersMat[0];
                }
                else if (i < PlayerPrefs.GetInt("p1") + PlayerPrefs.GetInt("p2"))
                {
                    Enemies2[i].GetComponentInChildren<SkinnedMeshRenderer>().material = playersMat[1];
                }
                else if (i < PlayerPrefs.GetInt("p1") + PlayerPrefs.GetInt("p2") + PlayerPrefs.GetInt("p3"))
                {
                    Enemies2[i].GetComponentInChildren<SkinnedMeshRenderer>().material = playersMat[2];
                }
                else if (i < PlayerPrefs.GetInt("p1") + PlayerPrefs.GetInt("p2") + PlayerPrefs.GetInt("p3") + PlayerPrefs.GetInt("p4"))
                {
                    Enemies2[i].GetComponentInChildren<SkinnedMeshRenderer>().material = playersMat[3];
                }
                else if (i < PlayerPrefs.GetInt("p1") + PlayerPrefs.GetInt("p2") + PlayerPrefs.GetInt("p3") + PlayerPrefs.GetInt("p4") + PlayerPrefs.GetInt("p5"))
                {
                    Enemies2[i].GetComponentInChildren<SkinnedMeshRenderer>().material = playersMat[4];
                }
                players2[i].SetActive(true);
                Enemies2[i].SetActive(true);
                Team1 = PT2;
                Team2 = ET2;
                is_running = false;

            }
        }
        else if (PlayerPrefs.GetInt("Levelup") == 2)
        {


            total_player = PlayerPrefs.GetInt("p1") + PlayerPrefs.GetInt("p2") + PlayerPrefs.GetInt("p3") + PlayerPrefs.GetInt("p4") + PlayerPrefs.GetInt("p5");

            for (int i = 0; i < total_player; i++)
            {
                if (i < PlayerPrefs.GetInt("p1"))
                {
                    Enemies3[i].GetComponentInChildren<SkinnedMeshRenderer>().material = playersMat[0];
                }
                else if (i < PlayerPrefs.GetInt("p1") + PlayerPrefs.GetInt("p2"))
                {
                    Enemies3[i].GetComponentInChildren<SkinnedMeshRenderer>().material = playersMat[1];
                }
                else if (i < PlayerPrefs.GetInt("p1") + PlayerPrefs.GetInt("p2") + PlayerPrefs.GetInt("p3"))
                {
                    Enemies3[i].GetComponentInChildren<SkinnedMeshRenderer>().material = playersMat[2];
                }
                else if (i < PlayerPrefs.GetInt("p1") + PlayerPrefs.GetInt("p2") + PlayerPrefs.GetInt("p3") + PlayerPrefs.GetInt("p4"))
                {
                    Enemies3[i].GetComponentInChildren<SkinnedMeshRenderer>().material = playersMat[3];
                }
                else if (i < PlayerPrefs.GetInt("p1") + PlayerPrefs.GetInt("p2") + PlayerPrefs.GetInt("p3") + PlayerPrefs.GetInt("p4") + PlayerPrefs.GetInt("p5"))
                {
                    Enemies3[i].GetComponentInChildren<SkinnedMeshRenderer>().material = playersMat[4];
                }
                players3[i].SetActive(true);
                Enemies3[i].SetActive(true);
                Team1 = PT3;
                Team2 = ET3;
                is_running = false;

            }
        }
        else if (PlayerPrefs.GetInt("Levelup") == 3)
        {


            total_player = PlayerPrefs.GetInt("p1") + PlayerPrefs.GetInt("p2") + PlayerPrefs.GetInt("p3") + PlayerPrefs.GetInt("p4") + PlayerPrefs.GetInt("p5");

            for (int i = 0; i < total_player; i++)
            {
                if (i < PlayerPrefs.GetInt("p1"))
                {
                    Enemies4[i].GetComponentInChildren<SkinnedMeshRenderer>().material = playersMat[0];
                }
                else if (i < PlayerPrefs.GetInt("p1") + PlayerPrefs.GetInt("p2"))
                {
                    Enemies4[i].GetComponentInChildren<SkinnedMeshRenderer>().material = playersMat[1];
                }
                else if (i < PlayerPrefs.GetInt("p1") + PlayerPrefs.GetInt("p2") + PlayerPrefs.GetInt("p3"))
                {
                    Enemies4[i].GetComponentInChildren<SkinnedMeshRenderer>().material = playersMat[2];
                }
                else if (i < PlayerPrefs.GetInt("p1") + PlayerPrefs.GetInt("p2") + PlayerPrefs.GetInt("p3") + PlayerPrefs.GetInt("p4"))
                {
                    Enemies4[i].GetComponentInChildren<SkinnedMeshRenderer>().material = playersMat[3];
                }
                else if (i < PlayerPrefs.GetInt("p1") + PlayerPrefs.GetInt("p2") + PlayerPrefs.GetInt("p3") + PlayerPrefs.GetInt("p4") + PlayerPrefs.GetInt("p5"))
                {
                    Enemies4[i].GetComponentInChildren<SkinnedMeshRenderer>().material = playersMat[4];

                }
                players4[i].SetActive(true);
                Enemies4[i].SetActive(true);
                Team1 = PT4;
                Team2 = ET4;
                is_running = false;

            }
        }
        else if (PlayerPrefs.GetInt("Levelup") == 4)
        {


            // Same steps again, this time for players5, Enemies5, PT5 and ET5.
            total_player = PlayerPrefs.GetInt("p1") + PlayerPrefs.GetInt("p2") + PlayerPrefs.GetInt("p3") + PlayerPrefs.GetInt("p4") + PlayerPrefs.GetInt("p5");

            for (int i = 0; i < total_player; i++)
            {
                if (i < PlayerPrefs.GetInt("p1"))
                {
                    Enemies5[i].GetComponentInChildren<SkinnedMeshRenderer>().material = playersMat[0];
                }
                else if (i < PlayerPrefs.GetInt("p1") + PlayerPrefs.GetInt("p2"))
                {
                    Enemies5[i].GetComponentInChildren<SkinnedMeshRenderer>().material = playersMat[1];
                }
                else if (i < PlayerPrefs.GetInt("p1") + PlayerPrefs.GetInt("p2") + PlayerPrefs.GetInt("p3"))
                {
                    Enemies5[i].GetComponentInChildren<SkinnedMeshRenderer>().material = playersMat[2];
                }
                else if (i < PlayerPrefs.GetInt("p1") + PlayerPrefs.GetInt("p2") + PlayerPrefs.GetInt("p3") + PlayerPrefs.GetInt("p4"))
                {
                    Enemies5[i].GetComponentInChildren<SkinnedMeshRenderer>().material = playersMat[3];
                }
                else if (i < PlayerPrefs.GetInt("p1") + PlayerPrefs.GetInt("p2") + PlayerPrefs.GetInt("p3") + PlayerPrefs.GetInt("p4") + PlayerPrefs.GetInt("p5"))
                {
                    Enemies5[i].GetComponentInChildren<SkinnedMeshRenderer>().material = playersMat[4];
                }
                players5[i].SetActive(true);
                Enemies5[i].SetActive(true);
                Team1 = PT5;
                Team2 = ET5;
                is_running = false;

            }
        }
        else if (PlayerPrefs.GetInt("Levelup") == 5)
        {


            total_player = PlayerPrefs.GetInt("p1") + PlayerPrefs.GetInt("p2") + PlayerPrefs.GetInt("p3") + PlayerPrefs.GetInt("p4") + PlayerPrefs.GetInt("p5");

            for (int i = 0; i < total_player; i++)
            {
                if (i < PlayerPrefs.GetInt("p1"))
                {
                    Enemies6[i].GetComponentInChildren<SkinnedMeshRenderer>().material = playersMat[0];
                }
                else if (i < PlayerPrefs.GetInt("p1") + PlayerPrefs.GetInt("p2"))
                {
                    Enemies6[i].GetComponentInChildren<SkinnedMeshRenderer>().material = playersMat[1];
                }
                else if (i < PlayerPrefs.GetInt("p1") + PlayerPrefs.GetInt("p2") + PlayerPrefs.GetInt("p3"))
                {
                    Enemies6[i].GetComponentInChildren<SkinnedMeshRenderer>().material = playersMat[2];
                }
                else if (i < PlayerPrefs.GetInt("p1") + PlayerPrefs.GetInt("p2") + PlayerPrefs.GetInt("p3") + PlayerPrefs.GetInt("p4"))
                {
                    Enemies6[i].GetComponentInChildren<SkinnedMeshRenderer>().material = playersMat[3];
                }
                else if (i < PlayerPrefs.GetInt("p1") + PlayerPrefs.GetInt("p2") + PlayerPrefs.GetInt("p3") + PlayerPrefs.GetInt("p4") + PlayerPrefs.GetInt("p5"))
                {
                    Enemies6[i].GetComponentInChildren<SkinnedMeshRenderer>().material = playersMat[4];
                }
                players6[i].SetActive(true);
                Enemies6[i].SetActive(true);
                Team1 = PT6;
                Team2 = ET6;
                is_running = false;

            }
        }



        else if (PlayerPrefs.GetInt("Levelup") == 6)
        {


            total_player = PlayerPrefs.GetInt("p1") + PlayerPrefs.GetInt("p2") + PlayerPrefs.GetInt("p3") + PlayerPrefs.GetInt("p4") + PlayerPrefs.GetInt("p5");

            for (int i = 0; i < total_player; i++)
            {
                if (i < PlayerPrefs.GetInt("p1"))
                {
                    Enemies7[i].GetComponentInChildren<SkinnedMeshRenderer>().material = playersMat[0];
                }
                else if (i < PlayerPrefs.GetInt("p1") + PlayerPrefs.GetInt("p2"))
                {
                    Enemies7[i].GetComponentInChildren<SkinnedMeshRenderer>().material = playersMat[1];
                }
                else if (i < PlayerPrefs.GetInt("p1") + PlayerPrefs.GetInt("p2") + PlayerPrefs.GetInt("p3"))
                {
                    Enemies7[i].GetComponentInChildren<SkinnedMeshRenderer>().material = playersMat[2];
                }
                else if (i < PlayerPrefs.GetInt("p1") + PlayerPrefs.GetInt("p2") + PlayerPrefs.GetInt("p3") + PlayerPrefs.GetInt("p4"))
                {
                    Enemies7[i].GetComponentInChildren<SkinnedMeshRenderer>().material = playersMat[3];
                }
                else if (i < PlayerPrefs.GetInt("p1") + PlayerPrefs.GetInt("p2") + PlayerPrefs.GetInt("p3") + PlayerPrefs.GetInt("p4") + PlayerPrefs.GetInt("p5"))
                {
                    Enemies7[i].GetComponentInChildren<SkinnedMeshRenderer>().material = playersMat[4];
                }
                players7[i].SetActive(true);
                Enemies7[i].SetActive(true);
                Team1 = PT7;
                Team2 = ET7;
                is_running = false;

            }
        }


        else if (PlayerPrefs.GetInt("Levelup") == 7)
        {


            total_player = PlayerPrefs.GetInt("p1") + PlayerPrefs.GetInt("p2") + PlayerPrefs.GetInt("p3") + PlayerPrefs.GetInt("p4") + PlayerPrefs.GetInt("p5");

            for (int i = 0; i < total_player; i++)
            {
                if (i < PlayerPrefs.GetInt("p1"))
                {
                    Enemies8[i].GetComponentInChildren<SkinnedMeshRenderer>().material = playersMat[0];
                }
                else if (i < PlayerPrefs.GetInt("p1") + PlayerPrefs.GetInt("p2"))
                {
                    Enemies8[i].GetComponentInChildren<SkinnedMeshRenderer>().material = playersMat[1];
                }
                else if (i < PlayerPrefs.GetInt("p1") + PlayerPrefs.GetInt("p2") + PlayerPrefs.GetInt("p3"))
                {
                    Enemies8[i].GetComponentInChildren<SkinnedMeshRenderer>().material = playersMat[2];
                }
                else if (i < PlayerPrefs.GetInt("p1") + PlayerPrefs.GetInt("p2") + PlayerPrefs.GetInt("p3") + PlayerPrefs.GetInt("p4"))
                {
                    Enemies8[i].GetComponentInChildren<SkinnedMeshRenderer>().material = playersMat[3];
                }
                else if (i < PlayerPrefs.GetInt("p1") + PlayerPrefs.GetInt("p2") + PlayerPrefs.GetInt("p3") + PlayerPrefs.GetInt("p4") + PlayerPrefs.GetInt("p5"))
                {
                    Enemies8[i].GetComponentInChildren<SkinnedMeshRenderer>().material = playersMat[4];
                }
                players8[i].SetActive(true);
                Enemies8[i].SetActive(true);
                Team1 = PT8;
                Team2 = ET8;
                is_running = false;

            }
        }
        else if (PlayerPrefs.GetInt("Levelup") == 8)
        {


            total_player = PlayerPrefs.GetInt("p1") + PlayerPrefs.GetInt("p2") + PlayerPrefs.GetInt("p3") + PlayerPrefs.GetInt("p4") + PlayerPrefs.GetInt("p5");

            for (int i = 0; i < total_player; i++)
            {
                if (i < PlayerPrefs.GetInt("p1"))
                {
                    Enemies9[i].GetComponentInChildren<SkinnedMeshRenderer>().material = playersMat[0];
                }
                else if (i < PlayerPrefs.GetInt("p1") + PlayerPrefs.GetInt("p2"))
                {
                    Enemies9[i].GetComponentInChildren<SkinnedMeshRenderer>().material = playersMat[1];
                }
                else if (i < PlayerPrefs.GetInt("p1") + PlayerPrefs.GetInt("p2") + PlayerPrefs.GetInt("p3"))
                {
                    Enemies9[i].GetComponentInChildren<SkinnedMeshRenderer>().material = playersMat[2];
                }
                else if (i < PlayerPrefs.GetInt("p1") + PlayerPrefs.GetInt("p2") + PlayerPrefs.GetInt("p3") + PlayerPrefs.GetInt("p4"))
                {
                    Enemies9[i].GetComponentInChildren<SkinnedMeshRenderer>().material = playersMat[3];
                }
                else if (i < PlayerPrefs.GetInt("p1") + PlayerPrefs.GetInt("p2") + PlayerPrefs.GetInt("p3") + PlayerPrefs.GetInt("p4") + PlayerPrefs.GetInt("p5"))
                {
                    Enemies9[i].GetComponentInChildren<SkinnedMeshRenderer>().material = playersMat[4];
                }
                players9[i].SetActive(true);
                Enemies9[i].SetActive(true);
                Team1 = PT9;
                Team2 = ET9;
                is_running = false;

            }
        }


        else if (PlayerPrefs.GetInt("Levelup") == 9)
        {


            total_player = PlayerPrefs.GetInt("p1") + PlayerPrefs.GetInt("p2") + PlayerPrefs.GetInt("p3") + PlayerPrefs.GetInt("p4") + PlayerPrefs.GetInt("p5");

            for (int i = 0; i < total_player; i++)
            {
                if (i < PlayerPrefs.GetInt("p1"))
                {
                    Enemies10[i].GetComponentInChildren<SkinnedMeshRenderer>().material = playersMat[0];
                }
                else if (i < PlayerPrefs.GetInt("p1") + PlayerPrefs.GetInt("p2"))
                {
                    Enemies10[i].GetComponentInChildren<SkinnedMeshRenderer>().material = playersMat[1];
                }
                else if (i < PlayerPrefs.GetInt("p1") + PlayerPrefs.GetInt("p2") + PlayerPrefs.GetInt("p3"))
                {
                    Enemies10[i].GetComponentInChildren<SkinnedMeshRenderer>().material = playersMat[2];
                }
                else if (i < PlayerPrefs.GetInt("p1") + PlayerPrefs.GetInt("p2") + PlayerPrefs.GetInt("p3") + PlayerPrefs.GetInt("p4"))
                {
                    Enemies10[i].GetComponentInChildren<SkinnedMeshRenderer>().material = playersMat[3];
                }
                else if (i < PlayerPrefs.GetInt("p1") + PlayerPrefs.GetInt("p2") + PlayerPrefs.GetInt("p3") + PlayerPrefs.GetInt("p4") + PlayerPrefs.GetInt("p5"))
                {
                    Enemies10[i].GetComponentInChildren<SkinnedMeshRenderer>().material = playersMat[4];
                }
                players10[i].SetActive(true);
                Enemies10[i].SetActive(true);
                Team1 = PT10;
                Team2 = ET10;
                is_running = false;

            }
        }

        else if (PlayerPrefs.GetInt("Levelup") == 10)
        {


            total_player = PlayerPrefs.GetInt("p1") + PlayerPrefs.GetInt("p2") + PlayerPrefs.GetInt("p3") + PlayerPrefs.GetInt("p4") + PlayerPrefs.GetInt("p5");

            for (int i = 0; i < total_player; i++)
            {
                if (i < PlayerPrefs.GetInt("p1"))
                {
                    Enemies11[i].GetComponentInChildren<SkinnedMeshRenderer>().material = playersMat[0];
                }
                else if (i < PlayerPrefs.GetInt("p1") + PlayerPrefs.GetInt("p2"))
                {
                    Enemies11[i].GetComponentInChildren<SkinnedMeshRenderer>().material = playersMat[1];
                }
                else if (i < PlayerPrefs.GetInt("p1") + PlayerPrefs.GetInt("p2") + PlayerPrefs.GetInt("p3"))
                {
                    Enemies11[i].GetComponentInChildren<SkinnedMeshRenderer>().material = playersMat[2];
                }
                else if (i < PlayerPrefs.GetInt("p1") + PlayerPrefs.GetInt("p2") + PlayerPrefs.GetInt("p3") + PlayerPrefs.GetInt("p4"))
                {
                    Enemies11[i].GetComponentInChildren<SkinnedMeshRenderer>().material = playersMat[3];
                }
                else if (i < PlayerPrefs.GetInt("p1") + PlayerPrefs.GetInt("p2") + PlayerPrefs.GetInt("p3") + PlayerPrefs.GetInt("p4") + PlayerPrefs.GetInt("p5"))
                {
                    Enemies11[i].GetComponentInChildren<SkinnedMeshRenderer>().material = playersMat[4];
                }
                players11[i].SetActive(true);
                Enemies11[i].SetActive(true);
                Team1 = PT11;
                Team2 = ET11;
                is_running = false;

            }

        }
        else if (PlayerPrefs.GetInt("Levelup") == 11)
        {


            // Last handled value. A Levelup of 12 or more, which Next can produce, reaches no
            // branch.
            total_player = PlayerPrefs.GetInt("p1") + PlayerPrefs.GetInt("p2") + PlayerPrefs.GetInt("p3") + PlayerPrefs.GetInt("p4") + PlayerPrefs.GetInt("p5");

            for (int i = 0; i < total_player; i++)
            {
                if (i < PlayerPrefs.GetInt("p1"))
                {
                    Enemies12[i].GetComponentInChildren<SkinnedMeshRenderer>().material = playersMat[0];
                }
                else if (i < PlayerPrefs.GetInt("p1") + PlayerPrefs.GetInt("p2"))
                {
                    Enemies12[i].GetComponentInChildren<SkinnedMeshRenderer>().material = playersMat[1];
                }
                else if (i < PlayerPrefs.GetInt("p1") + PlayerPrefs.GetInt("p2") + PlayerPrefs.GetInt("p3"))
                {
                    Enemies12[i].GetComponentInChildren<SkinnedMeshRenderer>().material = playersMat[2];
                }
                else if (i < PlayerPrefs.GetInt("p1") + PlayerPrefs.GetInt("p2") + PlayerPrefs.GetInt("p3") + PlayerPrefs.GetInt("p4"))
                {
                    Enemies12[i].GetComponentInChildren<SkinnedMeshRenderer>().material = playersMat[3];
                }
                else if (i < PlayerPrefs.GetInt("p1") + PlayerPrefs.GetInt("p2") + PlayerPrefs.GetInt("p3") + PlayerPrefs.GetInt("p4") + PlayerPrefs.GetInt("p5"))
                {
                    Enemies12[i].GetComponentInChildren<SkinnedMeshRenderer>().material = playersMat[4];
                }
                players12[i].SetActive(true);
                Enemies12[i].SetActive(true);
                Team1 = PT12;
                Team2 = ET12;
                is_running = false;

            }
        }

    }


    /// <summary>
    /// Every menu opened here, including pause and both result menus, first calls the ad
    /// singleton's ShowAd with 2. unload_Menu makes no such call.
    /// </summary>
    public void load_Menu(int menu_index)
    {      
        ConsoliAds.Instance.ShowAd(2);
        Menus[menu_index].SetActive(true);
    }
    /// <summary>
    /// Only hides the menu and does not restore timeScale; the Resume branch of Btn_control does
    /// that before calling this.
    /// </summary>
    public void unload_Menu(int menu_index)
    {
        Menus[menu_index].SetActive(false);
    }
    /// <summary>
    /// Setting timeScale to 0 also stalls the WaitForSeconds in getFailureStatus, because that wait
    /// runs in scaled time. No result check completes while the game is paused.
    /// </summary>
    public void Btn_Pause()
    {
        Time.timeScale = 0;
        load_Menu(0);
    }
    /// <summary>
    /// Compares the exact button name, and any other string does nothing. Each branch sets
    /// timeScale back to 1, since Btn_Pause may have left it at 0.
    /// </summary>
    public void Btn_control(string Btn_Name)
    {
        if (Btn_Name == "Main")
        {
            Time.timeScale = 1;
            // Loads build index 0 here, build index 1 for Next, and the scene named gameplay for
            // Retry.
            SceneManager.LoadScene(0);
        }
        else if (Btn_Name == "Resume")
        {
            Time.timeScale = 1;
            unload_Menu(0);
        }
        else if (Btn_Name == "Retry")
        {
            // Leaves Levelup unchanged, so the reloaded scene rebuilds the same level.
            Time.timeScale = 1;
            SceneManager.LoadScene("gameplay");
        }
        else if (Btn_Name == "Next")
        {
            // LoadScene completes on the next frame, so the increment and the timeScale reset
            // below still run first, and the new scene's Active_player reads the raised value.
            // Example: Levelup 2 becomes 3, which selects the players4 branch.
            SceneManager.LoadScene(1);
            PlayerPrefs.SetInt("Levelup", PlayerPrefs.GetInt("Levelup") + 1);
            Time.timeScale = 1;
        }

    }

    /// <summary>
    /// Grants one level and 200 cash only when Level is exactly two above Levelup; the first test
    /// is implied by the second. Example: Level 5 with Levelup 3 gives Level 6 and Cash +200, while
    /// Level 4 with Levelup 3 changes nothing. After a raise the gap becomes 3, so a second call in
    /// the same scene pays nothing.
    /// </summary>
    void setLevelPreferances()
    {
        if ( PlayerPrefs.GetInt("Levelup") < PlayerPrefs.GetInt("Level") && PlayerPrefs.GetInt("Level")-PlayerPrefs.GetInt("Levelup") == 2 ) 
        {
            PlayerPrefs.SetInt("Level", PlayerPrefs.GetInt("Level") + 1);
            PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash") + 200);
        }
    }

    /// <summary>
    /// Started by Update only while is_running is false. The flag is set first so that frames
    /// during the one-second wait don't start further copies.
    /// </summary>
    IEnumerator getFailureStatus()
    {
        is_running = true;
        yield return new WaitForSeconds(1f);


        // Team1 is non-null here, because the flag is cleared only by Active_player after it sets
        // both teams.
        int count_num = ChildCountActive(Team1.transform);
        Debug.Log(count_num);
        if (count_num == 0)
        {
            Debug.Log("team2 wind");
            load_Menu(1);
            // Runs only when Team1 is empty. The Team2 check still follows, so if both sides are
            // empty in one pass, menus 1 and 2 both open and two ads are requested.
            setLevelPreferances();
          
        }
        int count_num2 = ChildCountActive(Team2.transform);
        Debug.Log(count_num2);
        // An empty Team2 opens menu 2 without changing Level or Cash.
        if (count_num2 == 0)
        {
            Debug.Log("team1 wind");
            load_Menu(2);
          
        }
        // Clearing the flag lets Update start the next check on the following frame. Once a side
        // is out the flag stays set, so the result menu and its ad open once.
        is_running = count_num == 0 || count_num2 == 0;

    }

    /// <summary>
    /// foreach over a Transform visits only direct children, so deeper descendants are never
    /// counted. activeInHierarchy is also false for every child when the parent itself is inactive,
    /// which gives a count of 0.
    /// </summary>
    public int ChildCountActive(Transform t)
    {
        int count = 0;

        foreach (Transform child in t)
        {
            if (child.gameObject.activeInHierarchy)
                count++;

        }

        return count;
    }

}
