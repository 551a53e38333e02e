/*
 * Runs a timed candy challenge while isAct is true. Each frame it shows a localized prompt picked
 * by typ1, keeps the icon open and viewed, and counts either a wait or a look, where noblick()
 * starts a look by setting isView. About 250 frames without looking wins the round, a look lasting
 * about 50 frames advances typ1 and typ, and the third completed look ends the round as a loss
 * with the menu and a message shown.
 */
using UnityEngine.UI;
using UnityEngine;

public class scp330 : MonoBehaviour {

    public GameObject Part1, Part2, Part3, Part4, Part5, Part6;
    public language lang;
    public scpicon icon;
    public GameObject menu;
    public round round;
    public pause pause;

    public Text dis;
    public int typ, typ1, time;
    public float toEnd;
    public bool isView, isAct;
    public int needTime;

    public AudioClip grent, shoot, win, nwin;
    private AudioSource audioSource;

    /// <summary>
    /// Calls while isAct is false are ignored, so a look cannot start before the challenge is
    /// running.
    /// </summary>
    public void noblick(){
        if (isAct && toEnd <= 50)
        {
            isView = true;
        }
    }

    public void RefreshState(){
        icon.isOpen = 1;
        icon.isView = 1;
    }

    void Start()
    {
        
    }

    void Update()
    {
        
        if (isAct == true)
        {
            
            // At typ1 2 neither prompt branch runs, so dis keeps "Take More" during the last
            // stage.
            if(typ1 == 0)
            {
                if(lang.lang == 1)
                {
                    dis.text = "Возьми конфету";
                }
                else
                {
                    dis.text = "Take the candy";
                }
            }
            if(typ1 == 1)
            {
                if (lang.lang == 1)
                {
                    dis.text = "Возьми ещё";
                }
                else
                {
                    dis.text = "Take More";
                }
            }
            
            icon.isOpen = 1;
            icon.isView = 1;
            RefreshState();         

            if (isView == false)
            {
                Part6.SetActive(false);
                // time counts frames, so the 250 limit depends on frame rate; a completed look
                // resets time to 0, so the full 250 frames must pass after the last look.
                if (time < 250)
                {
                    time += 1;
                }
                if (time >= 250)
                {
                    time = 0;
                    isAct = false;
                    isView = false;
                    toEnd = 0;
                    RefreshState();
                    if(round.wSnd){
                        GetComponent<AudioSource>().PlayOneShot(win, 0.7F);
                    }else{
                        GetComponent<AudioSource>().PlayOneShot(nwin, 0.7F);
                    }
                    round.score += 1;
                    round.toadd += 1;
                    pause.ch = true;
                }
            }
            else
            {
                Part6.SetActive(true);
                // toEnd rises 0.2 per frame and reaches 10 after about 50 frames, the exact frame
                // depending on float rounding.
                if (toEnd < 10)
                {
                    toEnd += 0.2F;
                    RefreshState();
                }
                else if (toEnd >= 10)
                {
                    // Trace: typ1 0, a look completes and typ1 becomes 1; another look makes it 2;
                    // a third look reaching 10 takes the loss branch, adding 5 to round.toadd
                    // instead of scoring.
                    if(typ1 < 2)
                    {
                        isView = false;
                        toEnd = 0;
                        time = 0;
                        typ1++;
                        typ++;
                    }
                    else if(typ1 == 2)
                    {
                        typ1 = 0;
                        typ = 0;
                        time = 0;
                        isAct = false;
                        isView = false;
                        toEnd = 0;
                        menu.SetActive(true);
                        round.toadd += 5;
                        RefreshState();
                        if (lang.lang == 1)
                        {
                            lang.end.text = "Не бери больше двух!";
                        }
                        else
                        {
                            lang.end.text = "Do not take more than two!";
                        }
                    }
                    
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
            Part6.SetActive(false);
        }
    }
}
