/*
 * Same shop-entry logic as classDshop for the set read through scp096num: use() needs bestScore at
 * least cost, hides Badge1 and Badge2, clears isAct on Shop1 and Shop2, writes typ into scp.type
 * and sets its own isAct to 1. Start and Update load and save isAct under "act11", "act22" or
 * "act33" for typ 1 to 3.
 */
using UnityEngine.UI;
using UnityEngine;

public class scp096shop : MonoBehaviour {

    public GameObject ChosenBadge;
    public GameObject Badge1, Badge2;
    public round stats;
    public int typ;
    public scp096num scp;
    public scp096shop Shop1 ,Shop2;
    public GameObject act;
    public int isAct;
    public GameObject red, green;
    public int cost;

    public void use()
    {
        if (stats.bestScore >= cost)
        {
            ChosenBadge.SetActive(true);
            Badge1.SetActive(false);
            Badge2.SetActive(false);
            Shop1.isAct = 0;
            Shop2.isAct = 0;
            scp.type = typ;
            isAct = 1;
        }
        else
        {
            isAct = 0;
        }

    }

    void Start()
    {
        if (typ == 1)
        {
            isAct = PlayerPrefs.GetInt("act11");
        }
        if (typ == 2)
        {
            isAct = PlayerPrefs.GetInt("act22");
        }
        if (typ == 3)
        {
            isAct = PlayerPrefs.GetInt("act33");
        }
    }

    void Update()
    {
        if (typ == 1)
        {
            PlayerPrefs.SetInt("act11", isAct);
        }
        if (typ == 2)
        {
            PlayerPrefs.SetInt("act22", isAct);
        }
        if (typ == 3)
        {
            PlayerPrefs.SetInt("act33", isAct);
        }
        // isAct values other than 0 or 1 leave act untouched; green shows when bestScore reaches
        // cost, red otherwise.
        if (isAct == 1)
        {
            act.SetActive(true);
        }
        else if (isAct == 0)
        {
            act.SetActive(false);
        }

        if (stats.bestScore >= cost)
        {
            green.SetActive(true);
            red.SetActive(false);
        }
        else
        {
            green.SetActive(false);
            red.SetActive(true);
        }

        PlayerPrefs.Save();
    }
}
