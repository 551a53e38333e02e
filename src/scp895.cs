/*
 * Runs a timed challenge while isAct is true, with two paths chosen by isGo. Without
 * LookThroughScreen(), time rises 0.5 per frame: at 40 a sound plays and scream appears, at 45
 * scream hides, and at 80 the round is lost with the menu and a message shown. After
 * LookThroughScreen() sets isGo, time restarts and rises 0.2 per frame until 15, which wins the
 * round. CompleteScp895() ends the challenge without scoring, and only before isGo is set.
 */
using UnityEngine.UI;
using UnityEngine;

public class scp895 : MonoBehaviour {

    public GameObject Part1, Part2, Part3, Part4, Part5;
    public GameObject scream, screen;
    public GameObject menu;
    public language lang;
    public scpicon icon;
    public round round;
    public pause pause;

    public float time;
    public float toEnd;
    public bool isAct, isGo;

    public AudioClip win, die, die1, nwin;
    private AudioSource audioSource;

    public void LookThroughScreen()
    {
        // Repeated calls while isGo is already true do nothing, so the win timer is not restarted.
        if (isGo == false)
        {
            isGo = true;
            time = 0;
            screen.SetActive(true);
        }            
    }

    public void CompleteScp895()
    {
        if (isGo == false)
        {
            isAct = false;
            isGo = false;
            time = 0;
            round.toadd += 1;
            pause.ch9 = true;
        }
    }

    void Update()
    {
        if (isAct == true)
        {
            icon.isOpen = 1;
            icon.isView = 1;

            if (isGo == false)
            {
                screen.SetActive(false);
                if (time < 80)
                {
                    time += 0.5F;
                }
                // Starting from 0, steps of 0.5 are exact in floating point, so time equals 40
                // after 80 frames and 45 after 90, and each equality check fires once.
                if(time == 40)
                {
                    GetComponent<AudioSource>().PlayOneShot(die, 0.7F);
                    scream.SetActive(true);
                }
                if(time == 45)
                {
                    scream.SetActive(false);
                }
                // The loss arrives after 160 frames; round.toadd grows by 5 here against 1 on a
                // win.
                if (time >= 80)
                {
                    isAct = false;
                    isGo = false;
                    time = 0;
                    GetComponent<AudioSource>().PlayOneShot(die1, 0.7F);
                    menu.SetActive(true);
                    round.toadd += 5;
                    if (lang.lang == 1)
                    {
                        lang.end.text = "Вы умерли посмотрев на SCP-895 через экран";
                    }
                    else
                    {
                        lang.end.text = "You died by looking at SCP-895 through the screen";
                    }
                }
            }
            else
            {
                if (time < 15)
                {
                    time += 0.2F;
                }
                // 0.2 is not exact in floating point, so the win is detected with >= after about
                // 75 frames.
                if(time >= 15)
                {
                    isAct = false;
                    isGo = false;
                    time = 0;
                    scream.SetActive(false);
                    if (round.wSnd)
                    {
                        GetComponent<AudioSource>().PlayOneShot(win, 0.7F);
                    }
                    else
                    {
                        GetComponent<AudioSource>().PlayOneShot(nwin, 0.7F);
                    }
                    round.score += 1;
                    round.toadd += 1;
                    pause.ch = true;
                }
            }
            Part1.SetActive(true);
            Part2.SetActive(true);
            Part3.SetActive(true);
            Part4.SetActive(true);
            Part5.SetActive(true);
        }
        else
        {
            Part1.SetActive(false);
            Part2.SetActive(false);
            Part3.SetActive(false);
            Part4.SetActive(false);
            Part5.SetActive(false);
        }
    }
}
