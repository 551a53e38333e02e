/*
 * Runs one purchasable entry in a group of shop entries that share one classDnum. use() succeeds
 * only when stats.bestScore is at least cost; it then shows ChosenBadge, hides six other badges,
 * clears isAct on six sibling entries, writes typ into the shared classDnum.type and marks this
 * entry active. Start loads isAct from a PlayerPrefs key built from typ, and Update saves it back
 * every frame, toggles the act marker and shows green or red depending on whether bestScore
 * reaches cost.
 */
using UnityEngine.UI;
using UnityEngine;

public class classDshop : MonoBehaviour {

    public GameObject ChosenBadge;
    public GameObject Badge1, Badge2, Badge3, Badge4, Badge5, Badge6;
    public round stats;
    public int typ;
    public classDnum scp;
    public classDshop Shop1, Shop2, Shop3, Shop4, Shop5, Shop6;
    public GameObject act;
    public int isAct;
    public GameObject red, green;
    public int cost;

    /// <summary>
    /// bestScore is only compared, never reduced, so with cost 10 and bestScore 10 the entry is
    /// selected and stays affordable afterwards.
    /// </summary>
    public void use(){
        if (stats.bestScore >= cost)
        {
            ChosenBadge.SetActive(true);
            Badge1.SetActive(false);
            Badge2.SetActive(false);
            Badge3.SetActive(false);
            Badge4.SetActive(false);
            Badge5.SetActive(false);
            Badge6.SetActive(false);
            Shop1.isAct = 0;
            Shop2.isAct = 0;
            Shop3.isAct = 0;
            Shop4.isAct = 0;
            Shop5.isAct = 0;
            Shop6.isAct = 0;
            // Setting isAct to 1 after clearing the siblings matters when this entry is itself one
            // of Shop1 to Shop6, since the loop above would have set it to 0.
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
        // Only typ 1 to 7 have a key ("1act1" to "7act7"); any other typ keeps the inspector value
        // of isAct and is never saved.
        if (typ == 1)
        {
            isAct = PlayerPrefs.GetInt("1act1");
        }
        if (typ == 2)
        {
            isAct = PlayerPrefs.GetInt("2act2");
        }
        if (typ == 3)
        {
            isAct = PlayerPrefs.GetInt("3act3");
        }
        if (typ == 4)
        {
            isAct = PlayerPrefs.GetInt("4act4");
        }
        if (typ == 5)
        {
            isAct = PlayerPrefs.GetInt("5act5");
        }
        if (typ == 6)
        {
            isAct = PlayerPrefs.GetInt("6act6");
        }
        if (typ == 7)
        {
            isAct = PlayerPrefs.GetInt("7act7");
        }
    }

    void Update()
    {
        if (typ == 1)
        {
            PlayerPrefs.SetInt("1act1", isAct);
        }
        if (typ == 2)
        {
            PlayerPrefs.SetInt("2act2", isAct);
        }
        if (typ == 3)
        {
            PlayerPrefs.SetInt("3act3", isAct);
        }
        if (typ == 4)
        {
            PlayerPrefs.SetInt("4act4", isAct);
        }
        if (typ == 5)
        {
            PlayerPrefs.SetInt("5act5", isAct);
        }
        if (typ == 6)
        {
            PlayerPrefs.SetInt("6act6", isAct);
        }
        if (typ == 7)
        {
            PlayerPrefs.SetInt("7act7", isAct);
        }
        // An isAct other than 0 or 1 leaves act in its current state.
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
