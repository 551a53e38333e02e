/*
 * Runs a timed blink challenge each frame while isAct is set. toEnd rises and drives the progress
 * slider, and once toEnd is past 15, toBlick counts frames up to 50. Reaching 50 is a loss: five
 * is added to round.toadd and the end menu opens. Reaching 100 is a win: score and toadd each go
 * up by one and pause.ch is set.
 */
using UnityEngine;
using UnityEngine.UI;

public class blink : MonoBehaviour
{
    public AudioClip impact,win,nwin;
    AudioSource audioSource;
    public GameObject Overlay1;
    public GameObject Overlay2;
    public GameObject Overlay3;
    public GameObject Overlay4;
    public GameObject Overlay5;
    public GameObject Overlay6;
    public GameObject Overlay7;
    public language lang;
    public scpicon icon;
    public GameObject menu;
    public round round;
    public pause pause;
    public blickAnim anims;
    public Slider progress;
    int time, val;
    public int toBlick;
    public float toEnd;
    public bool isAct;
    public void noblick()
    {
        // This only works while a round is running; it restarts the countdown, so a loss needs 50
        // frames in a row without this call.
        if (isAct) toBlick = 0;
    }
    public void SetIconVisible()
    {
        icon.isOpen = 1;
        icon.isView = 1;
    }
    void Start()
    {

    }

    void Update()
    {
        // Both end branches zero toBlick, so on the next frame this sets isClk again right after
        // blinck cleared it.
        if (toBlick < 50) anims.unblinck();
        progress.value = toEnd;
        if (isAct)
        {
            icon.isOpen = 1;
            icon.isView = 1;
            // At 0.2 per frame toEnd passes 15 after about 75 frames, and only then can toBlick
            // advance.
            if(toEnd > 15)
            {
                if(toBlick < 50)
                {
                    toBlick += 1;
                    anims.unblinck();
                    SetIconVisible();
                }
                if (toBlick >= 50)
                {
                    isAct = false;
                    anims.blinck();
                    toBlick = 0;
                    toEnd = 0;
                    SetIconVisible();
                    round.toadd += 5;
                    GetComponent<AudioSource>().PlayOneShot(impact, 0.7F);
                    menu.SetActive(true);
                    // A lang value of 1 picks the Russian message, and any other value picks
                    // English.
                    if (lang.lang == 1) lang.end.text = "Вы моргнули когда рядом был SCP-173";
                    else lang.end.text = "You blinked when SCP-173 was next";
                    
                }
            }
            if (toEnd < 100)
            {
                // Starting from 0, toEnd reaches 100, the win, after about 500 frames.
                toEnd += 0.2F;
                SetIconVisible();
            }
            else if(toEnd >= 100)
            {
                toBlick = 0;
                isAct = false;
                toEnd = 0;
                anims.blinck();
                SetIconVisible();
                if(round.wSnd) GetComponent<AudioSource>().PlayOneShot(win, 0.7F);
                else GetComponent<AudioSource>().PlayOneShot(nwin, 0.7F);
                round.score += 1;
                round.toadd += 1;
                pause.ch = true;
            }
            // This branch still runs on the frame that ends a round, so the overlays switch off
            // one frame later.
            Overlay1.SetActive(true);
            Overlay2.SetActive(true);
            Overlay3.SetActive(true);
            Overlay4.SetActive(true);
            Overlay5.SetActive(true);
            Overlay6.SetActive(true);
            Overlay7.SetActive(true);
        }
        else
        {
            Overlay1.SetActive(false);
            Overlay2.SetActive(false);
            Overlay3.SetActive(false);
            Overlay4.SetActive(false);
            Overlay5.SetActive(false);
            Overlay6.SetActive(false);
            Overlay7.SetActive(false);
        }
    }
}
