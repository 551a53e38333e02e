/*
 * Drives a small interaction panel: touch() puts a localized "nothing" message in the text field,
 * Exit() clears that text, ends the interaction and reports it to round and pause, and Update
 * shows the four Part objects only while isAct is true. The Russian string is used when lang.lang
 * is 1, English otherwise.
 */
using UnityEngine.UI;
using UnityEngine;

public class Scp895Interaction : MonoBehaviour {

    public GameObject Part1, Part2, Part3, Part4;
    public GameObject menu;
    public language lang;
    public round round;
    public pause pause;

    public scp895 scp895;

    public Text text;
    public float time;
    public bool isAct;
    
    public AudioClip win, die, die1, nwin;
    private AudioSource audioSource;

    public void touch()
    {
        if (lang.lang == 1)
        {
            text.text = "Ничего";
        }
        else
        {
            text.text = "Nothing";
        }
    }

    public void Exit()
    {
        if (lang.lang == 1)
        {
            text.text = "";
        }
        else
        {
            text.text = "";
        }
        
        // Clearing isAct lets the next Update hide all four parts, and round.toadd grows by one.
        isAct = false;        
        time = 0;
        round.toadd += 1;
        pause.ch8 = true;
    }


    void Update()
    {
        if (isAct == true)
        {
            Part1.SetActive(true);
            Part2.SetActive(true);
            Part3.SetActive(true);
            Part4.SetActive(true);
        }
        else
        {
            Part1.SetActive(false);
            Part2.SetActive(false);
            Part3.SetActive(false);
            Part4.SetActive(false);
        }
    }
}
