/*
 * Drives one catalogue icon identified by num. Start loads isOpen from a PlayerPrefs key chosen by
 * num; Update writes it back and saves every frame, hides the open object when isOpen is 1 and
 * shows it at 0, and shows green when isView is 1. Click() puts the localized description into
 * lang.end only once isOpen is at least 1. The challenge classes set isOpen and isView to 1 while
 * active, and this Update persists the isOpen part.
 */
using UnityEngine;
using UnityEngine.UI;

public class scpicon : MonoBehaviour
{
    /// <summary>
    /// num must match one of the listed values to be loaded and saved; any other number keeps the
    /// inspector value of isOpen for the session only.
    /// </summary>
    public int num;
    public int isOpen;
    /// <summary>
    /// isView is never loaded or saved, so it starts at its inspector value each run.
    /// </summary>
    public int isView;
    public language lang;  
    public string EnglishText, RussianText;
    public GameObject open, green;

    /// <summary>
    /// An isOpen above 1 still passes this check, though Update then leaves open unchanged.
    /// </summary>
    public void Click()
    {
        if(isOpen >= 1)
        {
            if (lang.lang == 1)
            {
                lang.end.text = RussianText;
            }
            else
            {
                lang.end.text = EnglishText;
            }            
        }        
    }   
    
    void Start()
    {
        if (num == 173)
        {
            isOpen = PlayerPrefs.GetInt("173");
        }
        // C# has no octal literals, so 096 is 96; its key is "96" with the leading zero dropped,
        // as for 001 to 005 and 079.
        if (num == 096)
        {
            isOpen = PlayerPrefs.GetInt("96");
        }
        if (num == 1162)
        {
            isOpen = PlayerPrefs.GetInt("1162");
        }
        if (num == 409)
        {
            isOpen = PlayerPrefs.GetInt("409");
        }
        if (num == 001)
        {
            isOpen = PlayerPrefs.GetInt("1");
        }
        if (num == 106)
        {
            isOpen = PlayerPrefs.GetInt("106");
        }
        if (num == 002)
        {
            isOpen = PlayerPrefs.GetInt("2");
        }
        if (num == 003)
        {
            isOpen = PlayerPrefs.GetInt("3");
        }
        if (num == 294)
        {
            isOpen = PlayerPrefs.GetInt("294");
        }
        if (num == 1499)
        {
            isOpen = PlayerPrefs.GetInt("1499");
        }
        // 14991 is a separate entry with its own key, not a variant of 1499.
        if (num == 14991)
        {
            isOpen = PlayerPrefs.GetInt("14991");
        }
        if (num == 1123)
        {
            isOpen = PlayerPrefs.GetInt("1123");
        }
        if (num == 079)
        {
            isOpen = PlayerPrefs.GetInt("79");
        }
        if (num == 004)
        {
            isOpen = PlayerPrefs.GetInt("4");
        }
        if (num == 249)
        {
            isOpen = PlayerPrefs.GetInt("249");
        }
        if (num == 895)
        {
            isOpen = PlayerPrefs.GetInt("895");
        }
        if (num == 005)
        {
            isOpen = PlayerPrefs.GetInt("5");
        }
        if (num == 966)
        {
            isOpen = PlayerPrefs.GetInt("966");
        }
        if (num == 330)
        {
            isOpen = PlayerPrefs.GetInt("330");
        }
        // Here the key keeps the leading zero ("087", and likewise "049" and "035") even though
        // num is compared with 87; changing any key string would lose the value already saved
        // under it.
        if (num == 087)
        {
            isOpen = PlayerPrefs.GetInt("087");
        }
        if (num == 049)
        {
            isOpen = PlayerPrefs.GetInt("049");
        }
        if (num == 035)
        {
            isOpen = PlayerPrefs.GetInt("035");
        }
    }

    /// <summary>
    /// Saving every frame keeps PlayerPrefs in step with isOpen changes made by other classes, such
    /// as scp895 setting it to 1, without those classes touching PlayerPrefs.
    /// </summary>
    void Update()
    {
        if(num == 173)
        {
            PlayerPrefs.SetInt("173", isOpen);
        }
        if (num == 096)
        {
            PlayerPrefs.SetInt("96", isOpen);
        }
        if (num == 1162)
        {
            PlayerPrefs.SetInt("1162", isOpen);
        }
        if (num == 409)
        {
            PlayerPrefs.SetInt("409", isOpen);
        }
        if (num == 001)
        {
            PlayerPrefs.SetInt("1", isOpen);
        }
        if (num == 106)
        {
            PlayerPrefs.SetInt("106", isOpen);
        }
        if (num == 002)
        {
            PlayerPrefs.SetInt("2", isOpen);
        }
        if (num == 003)
        {
            PlayerPrefs.SetInt("3", isOpen);
        }
        if (num == 294)
        {
            PlayerPrefs.SetInt("294", isOpen);
        }
        if (num == 1499)
        {
            PlayerPrefs.SetInt("1499", isOpen);
        }
        if (num == 14991)
        {
            PlayerPrefs.SetInt("14991", isOpen);
        }
        if (num == 1123)
        {
            PlayerPrefs.SetInt("1123", isOpen);
        }
        if (num == 079)
        {
            PlayerPrefs.SetInt("79", isOpen);
        }
        if (num == 004)
        {
            PlayerPrefs.SetInt("4", isOpen);
        }
        if (num == 249)
        {
            PlayerPrefs.SetInt("249", isOpen);
        }
        if (num == 895)
        {
            PlayerPrefs.SetInt("895", isOpen);
        }
        if (num == 005)
        {
            PlayerPrefs.SetInt("5", isOpen);
        }
        if (num == 966)
        {
            PlayerPrefs.SetInt("966", isOpen);
        }
        if (num == 330)
        {
            PlayerPrefs.SetInt("330", isOpen);
        }
        if (num == 087)
        {
            PlayerPrefs.SetInt("087", isOpen);
        }
        if (num == 049)
        {
            PlayerPrefs.SetInt("049", isOpen);
        }
        if (num == 035)
        {
            PlayerPrefs.SetInt("035", isOpen);
        }

        if (isOpen == 1)
        {
            open.SetActive(false);
        }else if(isOpen == 0)
        {
            open.SetActive(true);
        }

        if (isView == 1)
        {
            green.SetActive(true);
        }
        else if (isView == 0)
        {
            green.SetActive(false);
        }

        PlayerPrefs.Save();
    }
}
