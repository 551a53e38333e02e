/*
 * Shows the hat matching scp096num.type each frame: type 1 to 3 activates Hat1 to Hat3 alone, type
 * 0 hides all three, and any other value leaves them unchanged.
 */
using UnityEngine.UI;
using UnityEngine;

public class hat096 : MonoBehaviour
{
    public scp096num scp;
    public GameObject Hat1, Hat2, Hat3;

    void Start()
    {
        
    }

    void Update()
    {
        if (scp.type == 0)
        {
            Hat1.SetActive(false);
            Hat2.SetActive(false);
            Hat3.SetActive(false);
        }

        if (scp.type == 1)
        {
            Hat1.SetActive(true);
            Hat2.SetActive(false);
            Hat3.SetActive(false);
        }

        if (scp.type == 2)
        {
            Hat1.SetActive(false);
            Hat2.SetActive(true);
            Hat3.SetActive(false);
        }

        if (scp.type == 3)
        {
            Hat1.SetActive(false);
            Hat2.SetActive(false);
            Hat3.SetActive(true);
        }
    }
}
