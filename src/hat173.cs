/*
 * Shows, each frame, the one hat matching scp173num.type: type 1 to 5 activates Hat1 to Hat5
 * alone, type 0 hides all five, and any other value leaves them as they were.
 */
using UnityEngine.UI;
using UnityEngine;

public class hat173 : MonoBehaviour
{
    public scp173num scp;
    public GameObject Hat1, Hat2, Hat3, Hat4, Hat5;

    void Start()
    {
        
    }

    /// <summary>
    /// Polling every frame means a change made by scp173shop.use() appears on the next frame
    /// without any call into this class; scp173num loads the saved type at Start, so the last
    /// choice reappears after a restart.
    /// </summary>
    void Update()
    {
        if (scp.type == 0)
        {
            Hat1.SetActive(false);
            Hat2.SetActive(false);
            Hat3.SetActive(false);
            Hat4.SetActive(false);
            Hat5.SetActive(false);
        }

        if (scp.type == 1)
        {
            Hat1.SetActive(true);
            Hat2.SetActive(false);
            Hat3.SetActive(false);
            Hat4.SetActive(false);
            Hat5.SetActive(false);
        }

        if (scp.type == 2)
        {
            Hat1.SetActive(false);
            Hat2.SetActive(true);
            Hat3.SetActive(false);
            Hat4.SetActive(false);
            Hat5.SetActive(false);
        }

        if (scp.type == 3)
        {
            Hat1.SetActive(false);
            Hat2.SetActive(false);
            Hat3.SetActive(true);
            Hat4.SetActive(false);
            Hat5.SetActive(false);
        }

        if (scp.type == 4)
        {
            Hat1.SetActive(false);
            Hat2.SetActive(false);
            Hat3.SetActive(false);
            Hat4.SetActive(true);
            Hat5.SetActive(false);
        }

        if (scp.type == 5)
        {
            Hat1.SetActive(false);
            Hat2.SetActive(false);
            Hat3.SetActive(false);
            Hat4.SetActive(false);
            Hat5.SetActive(true);
        }
    }
}
