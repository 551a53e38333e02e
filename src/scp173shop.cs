/*
 * Runs one entry of the shop that feeds scp173num and hat173. use() succeeds only when
 * stats.bestScore is at least cost: it shows ChosenBadge, hides four other badges, clears isAct on
 * four siblings, stores typ in scp.type and then sets its own isAct to 1, so it stays marked even
 * if it is one of the siblings. Update saves isAct each frame and shows green or red by
 * affordability.
 */
using UnityEngine.UI;
using UnityEngine;

public class scp173shop : MonoBehaviour
{
    public GameObject ChosenBadge;
    public GameObject Badge1, Badge2, Badge3, Badge4;
    public round stats;
    public int typ;
    public scp173num scp;
    public scp173shop Shop1, Shop2, Shop3, Shop4;
    public GameObject act;
    public int isAct;
    public GameObject red, green;
    public int cost;

    /// <summary>
    /// A failed purchase also clears this entry's isAct, so its marker disappears when bestScore is
    /// below cost, while scp.type is left unchanged.
    /// </summary>
    public void use()
    {
        if (stats.bestScore >= cost)
        {
            ChosenBadge.SetActive(true);
            Badge1.SetActive(false);
            Badge2.SetActive(false);
            Badge3.SetActive(false);
            Badge4.SetActive(false);
            Shop1.isAct = 0;
            Shop2.isAct = 0;
            Shop3.isAct = 0;
            Shop4.isAct = 0;
            scp.type = typ;
            isAct = 1;
        }
        else
        {
            isAct = 0;
        }

    }

    /// <summary>
    /// typ 1 to 5 map to keys "act1" to "act5"; other typ values are neither loaded nor saved.
    /// </summary>
    void Start()
    {
        if (typ == 1)
        {
            isAct = PlayerPrefs.GetInt("act1");
        }
        if (typ == 2)
        {
            isAct = PlayerPrefs.GetInt("act2");
        }
        if (typ == 3)
        {
            isAct = PlayerPrefs.GetInt("act3");
        }
        if (typ == 4)
        {
            isAct = PlayerPrefs.GetInt("act4");
        }
        if (typ == 5)
        {
            isAct = PlayerPrefs.GetInt("act5");
        }
    }

    void Update()
    {
        if (typ == 1)
        {
            PlayerPrefs.SetInt("act1", isAct);
        }
        if (typ == 2)
        {
            PlayerPrefs.SetInt("act2", isAct);
        }
        if (typ == 3)
        {
            PlayerPrefs.SetInt("act3", isAct);
        }
        if (typ == 4)
        {
            PlayerPrefs.SetInt("act4", isAct);
        }
        if (typ == 5)
        {
            PlayerPrefs.SetInt("act5", isAct);
        }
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
