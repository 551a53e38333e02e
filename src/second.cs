/*
 * Runs an eye-contact challenge while isAct is true. noblick() sets isView and calls
 * anims.unblinck(); until then toEnd rises 0.2 per frame and at 60 the round is lost with
 * anims.blinck(), the impact sound, the menu and a message. Once isView is set, time counts 150
 * frames and then wins the round, adding 1 to score and setting pause.ch. Both endings reset all
 * state and keep the icon open and viewed.
 */
using UnityEngine.UI;
using UnityEngine;

public class second : MonoBehaviour {

    public GameObject Part1, Part2, Part3, Part4, Part5;
    public language lang;
    public scpicon icon;
    public GameObject menu;
    public round round;
    public pause pause;
    public blickAnim anims;

    private int val;
    public int time;
    public float toEnd;
    public bool isView, isAct;
    public AudioClip impact, win, nwin;
    private AudioSource audioSource;

    /// <summary>
    /// Only acts while active; calling it again during a look changes no timing, since isView stays
    /// true until the round ends.
    /// </summary>
    public void noblick(){
        if(isAct == true)
        {
            isView = true;
            anims.unblinck();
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
            icon.isOpen = 1;
            icon.isView = 1;
            RefreshState();
            

            if (isView == false)
            {
                // toEnd reaches 60 after about 300 frames; the loss branch runs on the following
                // frame, because the else branch is only entered after the increment has pushed
                // toEnd to 60.
                if (toEnd < 60)
                {
                    toEnd += 0.2F;
                }
                else if (toEnd >= 60)
                {
                    time = 0;
                    isAct = false;
                    isView = false;
                    toEnd = 0;
                    anims.blinck();
                    RefreshState();
                    round.toadd += 5;
                    menu.SetActive(true);
                    GetComponent<AudioSource>().PlayOneShot(impact, 0.7F);                    
                    if (lang.lang == 1)
                    {
                        lang.end.text = "Пока у вас были закрыты глаза SCP-173 убил вас";
                    }
                    else
                    {
                        lang.end.text = "While you had your eyes closed SCP-173 killed you";
                    }
                }
                
            }
            else
            {
                // toEnd is not advanced in this branch, so once isView is set the loss timer is
                // frozen and only the 150-frame win count runs.
                if (time < 150)
                {
                    time += 1;
                }
                if (time >= 150)
                {
                    time = 0;
                    isAct = false;
                    isView = false;
                    toEnd = 0;
                    anims.blinck();
                    RefreshState();
                    round.score += 1;
                    round.toadd += 1;
                    pause.ch = true;
                    if (round.wSnd)
                    {
                        GetComponent<AudioSource>().PlayOneShot(win, 0.7F);
                    }
                    else
                    {
                        GetComponent<AudioSource>().PlayOneShot(nwin, 0.7F);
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
        }

    }

}
