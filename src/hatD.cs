/*
 * Mirrors the classDnum selection onto seven hat objects: every frame exactly one of Hat1 to Hat7
 * is active when type is 1 to 7, all are hidden when type is 0, and values outside 0 to 7 change
 * nothing. classDshop.use() writes that type from its typ, so an entry with typ n shows Hat n.
 */
using UnityEngine.UI;
using UnityEngine;

public class hatD : MonoBehaviour
{
    public classDnum scp;
    public GameObject Hat1, Hat2, Hat3, Hat4, Hat5, Hat6, Hat7;

    void Start()
    {
        
    }

    /// <summary>
    /// Nothing is cached: the hats are reset from scp.type each frame, so a hat toggled elsewhere
    /// is overwritten on the next frame whenever type is 0 to 7.
    /// </summary>
    void Update()
    {
        // Type 0 is what PlayerPrefs.GetInt returns when "typed" was never saved, so a fresh
        // install shows no hat.
        if (scp.type == 0)
        {
            Hat1.SetActive(false);
            Hat2.SetActive(false);
            Hat3.SetActive(false);
            Hat4.SetActive(false);
            Hat5.SetActive(false);
            Hat6.SetActive(false);
            Hat7.SetActive(false);
        }

        if (scp.type == 1)
        {
            Hat1.SetActive(true);
            Hat2.SetActive(false);
            Hat3.SetActive(false);
            Hat4.SetActive(false);
            Hat5.SetActive(false);
            Hat6.SetActive(false);
            Hat7.SetActive(false);
        }

        if (scp.type == 2)
        {
            Hat1.SetActive(false);
            Hat2.SetActive(true);
            Hat3.SetActive(false);
            Hat4.SetActive(false);
            Hat5.SetActive(false);
            Hat6.SetActive(false);
            Hat7.SetActive(false);
        }

        if (scp.type == 3)
        {
            Hat1.SetActive(false);
            Hat2.SetActive(false);
            Hat3.SetActive(true);
            Hat4.SetActive(false);
            Hat5.SetActive(false);
            Hat6.SetActive(false);
            Hat7.SetActive(false);
        }

        if (scp.type == 4)
        {
            Hat1.SetActive(false);
            Hat2.SetActive(false);
            Hat3.SetActive(false);
            Hat4.SetActive(true);
            Hat5.SetActive(false);
            Hat6.SetActive(false);
            Hat7.SetActive(false);
        }

        if (scp.type == 5)
        {
            Hat1.SetActive(false);
            Hat2.SetActive(false);
            Hat3.SetActive(false);
            Hat4.SetActive(false);
            Hat5.SetActive(true);
            Hat6.SetActive(false);
            Hat7.SetActive(false);
        }

        if (scp.type == 6)
        {
            Hat1.SetActive(false);
            Hat2.SetActive(false);
            Hat3.SetActive(false);
            Hat4.SetActive(false);
            Hat5.SetActive(false);
            Hat6.SetActive(true);
            Hat7.SetActive(false);
        }

        // Example: a classDshop entry with typ 7 sets type 7, which shows Hat7 and hides the other
        // six.
        if (scp.type == 7)
        {
            Hat1.SetActive(false);
            Hat2.SetActive(false);
            Hat3.SetActive(false);
            Hat4.SetActive(false);
            Hat5.SetActive(false);
            Hat6.SetActive(false);
            Hat7.SetActive(true);
        }
    }
}
