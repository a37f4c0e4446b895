/*
 * Runs a gun shop screen that shows one gun at a time and fills four stat sliders from parallel
 * arrays at the same index. Ownership and selection are stored in PlayerPrefs. Start restores the
 * index saved under CurrentGun, and BtnController handles every UI button by name, moving the
 * index, buying or equipping. Ownership lives in BuyGun_ plus the index, set to 1. The equipped
 * gun lives in EquipeGun, and the chosen gun in CurrentGun. The buy, equip and equipped buttons
 * are switched to match the shown gun's state.
 */
using UnityEngine;
using UnityEngine.UI;

public class GunStore_manage : MonoBehaviour {

    /// <summary>
    /// One GameObject per gun. Its length bounds the index, and the four arr_ arrays need at least
    /// as many entries, since they are read at the same index.
    /// </summary>
    public GameObject[] gunSwipe;
    public GameObject buy_button, equipe_button, equiped_button;

    /// <summary>
    /// Index of the gun on display, kept between 0 and gunSwipe.Length - 1 by the Next and Previous
    /// guards.
    /// </summary>
    public int arrayIndexer;
    public Slider Sl_Power, Sl_MagzineSize, Sl_FireRate, Sl_Stability;
    public float[] arr_power, arr_magzine_size, arr_fire_rate, arr_stability;
    public Button next_button, prev_button;


    void Start()
    {
        // Gun 0 is marked owned on every start, so the first gun never needs buying.
        PlayerPrefs.SetInt("BuyGun_0", 1);
        // GetInt returns 0 when CurrentGun was never saved, so a fresh install opens on gun 0.
        arrayIndexer = PlayerPrefs.GetInt("CurrentGun");
        gunSwipe[arrayIndexer].SetActive(true);
        Sl_Power.value = arr_power[arrayIndexer];
        Sl_MagzineSize.value = arr_magzine_size[arrayIndexer];
        Sl_FireRate.value = arr_fire_rate[arrayIndexer];
        Sl_Stability.value = arr_stability[arrayIndexer];

        // Buttons switch only when the gun is owned: equipped if it matches EquipeGun, otherwise
        // equip. On a fresh install EquipeGun reads 0, so gun 0 shows as equipped.
        if (PlayerPrefs.GetInt("BuyGun_" + arrayIndexer) == 1)
        {
            if (PlayerPrefs.GetInt("EquipeGun") == arrayIndexer)
            {

                buy_button.SetActive(false);
                equipe_button.SetActive(false);
                equiped_button.SetActive(true);
            }
            else
            {
                buy_button.SetActive(false);
                equipe_button.SetActive(true);
                equiped_button.SetActive(false);
            }
        }

        // Next is disabled on the last gun and Previous on the first; for example, with four guns,
        // index 3 disables Next and index 0 disables Previous.
        if (arrayIndexer == gunSwipe.Length - 1)
        {
            next_button.interactable = false;
        }
        else
        {

            next_button.interactable = true;

        }

        if (arrayIndexer == 0)
        {
            prev_button.interactable = false;
        }
        else
        {
            prev_button.interactable = true;
        }
    }

    // Update is called once per frame
    void Update()
    {

    }


    /// <summary>
    /// Dispatches on the button name, and each name matches at most one branch. The arrow buttons'
    /// interactable state is recomputed at the end of every call, whatever the name.
    /// </summary>
    public void BtnController(string name)
    {

        if (name == "Next")
        {
            if (arrayIndexer < (gunSwipe.Length - 1))
            {
                arrayIndexer++;
                Debug.Log(arrayIndexer);
                Sl_Power.value = arr_power[arrayIndexer];
                Sl_MagzineSize.value = arr_magzine_size[arrayIndexer];
                Sl_FireRate.value = arr_fire_rate[arrayIndexer];
                Sl_Stability.value = arr_stability[arrayIndexer];
                // Activates only the gun at the new index and hides the rest. Then it sets the
                // buttons for that gun: equipped if owned and equipped, equip if owned only, or
                // Buy if not owned.
                for (int a = 0; a <= gunSwipe.Length - 1; a++)
                {
                    if (a == arrayIndexer)
                    {
                        gunSwipe[a].SetActive(true);

                        if (PlayerPrefs.GetInt("BuyGun_" + arrayIndexer) == 1)
                        {
                            if (PlayerPrefs.GetInt("EquipeGun") == arrayIndexer)
                            {

                                buy_button.SetActive(false);
                                equipe_button.SetActive(false);
                                equiped_button.SetActive(true);
                            }
                            else
                            {
                                buy_button.SetActive(false);
                                equipe_button.SetActive(true);
                                equiped_button.SetActive(false);
                            }
                        }
                        else
                        {
                            buy_button.SetActive(true);
                            equipe_button.SetActive(false);
                            equiped_button.SetActive(false);
                        }

                    }
                    else
                    {
                        gunSwipe[a].SetActive(false);

                    }
                }
            }
        }

        if (name == "Previous")
        {
            // Mirror of Next: stepping back stops at index 0, so a press on the first gun changes
            // nothing, and the same show-one-gun and button logic runs for the new index.
            if (arrayIndexer > 0)
            {
                arrayIndexer--;
                Debug.Log(arrayIndexer);
                Sl_Power.value = arr_power[arrayIndexer];
                Sl_MagzineSize.value = arr_magzine_size[arrayIndexer];
                Sl_FireRate.value = arr_fire_rate[arrayIndexer];
                Sl_Stability.value = arr_stability[arrayIndexer];

                for (int a = 0; a <= gunSwipe.Length - 1; a++)
                {
                    if (a == arrayIndexer)
                    {
                        gunSwipe[a].SetActive(true);

                        if (PlayerPrefs.GetInt("BuyGun_" + arrayIndexer) == 1)
                        {
                            if (PlayerPrefs.GetInt("EquipeGun") == arrayIndexer)
                            {

                                buy_button.SetActive(false);
                                equipe_button.SetActive(false);
                                equiped_button.SetActive(true);
                            }
                            else
                            {
                                buy_button.SetActive(false);
                                equipe_button.SetActive(true);
                                equiped_button.SetActive(false);
                            }
                        }
                        else
                        {
                            buy_button.SetActive(true);
                            equipe_button.SetActive(false);
                            equiped_button.SetActive(false);
                        }

                    }
                    else
                    {
                        gunSwipe[a].SetActive(false);

                    }
                }
            }
        }

        if (name == "Buy")
        {
            // Saves ownership for the shown gun and offers the equip button in place of buy.
            PlayerPrefs.SetInt("BuyGun_" + arrayIndexer, 1);
            buy_button.SetActive(false);
            equipe_button.SetActive(true);
            equiped_button.SetActive(false);


        }
        if (name == "Equipe")
        {
            // EquipeGun and CurrentGun are written only for an owned gun; CurrentGun is the index
            // Start reopens on.
            if (PlayerPrefs.GetInt("BuyGun_" + arrayIndexer) == 1)
            {
                PlayerPrefs.SetInt("EquipeGun", arrayIndexer);
                PlayerPrefs.SetInt("CurrentGun", arrayIndexer);

            }

            buy_button.SetActive(false);
            equipe_button.SetActive(false);
            equiped_button.SetActive(true);

        }

        if (name == "back")
        {
        }
        // Runs after every button name, so the arrow states follow any index change made above.
        if (arrayIndexer == gunSwipe.Length - 1)
        {
            next_button.interactable = false;
        }
        else
        {

            next_button.interactable = true;

        }

        if (arrayIndexer == 0)
        {
            prev_button.interactable = false;
        }
        else
        {
            prev_button.interactable = true;
        }

    }

}
