/*
 * Plays a fixed script while active, with time counting up by one per Update frame. The text is
 * cleared at 0 and replaced by lines at 50 and 200, chosen by lang.lang, each with an impact
 * sound. At 400 the hazard ends as a win that adds score and sets pause.ch. round.scp079 is set
 * every active frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class TerminalHazard : MonoBehaviour
{
	public GameObject TerminalPart1;
	public GameObject TerminalPart2;
	public GameObject TerminalPart3;
	public language lang;
	public scpicon icon;
	public GameObject menu;
	public round round;
	public pause pause;
	public Text text;
	public int time;
	public bool isAct;
	
	public AudioClip impact1;
	public AudioClip impact2;
	public AudioClip win;
	public AudioClip nwin;
	AudioSource audioSource;
	
	void Start()
    {
	}
	
	void Update()
    {
		if(isAct)
		{
			icon.isOpen = 1;
			icon.isView = 1;
			round.scp079 = true;
			if(time == 0)
			{
				text.text = string.Empty;
			}
			if(time == 50)
			{
				if(lang.lang == 1)
				{
					text.text = "Включи управление дверьми";
				}
				else
				{
					text.text = "Turn on door control";
				}
			}
			if(time == 200)
			{
				if(lang.lang == 1)
				{
					text.text = "Тогда я открою ВОРОТА B";
				}
				else
				{
					text.text = "Then I will open DOOR B";
				}
			}
			// These cues test exact values, and time only ever steps by one, so each fires once
			// per run.
			if(time == 50)
			{
				GetComponent<AudioSource>().PlayOneShot(impact2, 0.7f);
			}
			if(time == 200)
			{
				GetComponent<AudioSource>().PlayOneShot(impact1, 0.7f);
			}
			if(time < 400)
			{
				time++;
			}
			else if(time >= 400)
			{
				// Resetting time to 0 makes the next activation restart the script and clear the
				// text on its first frame.
				time = 0;
				isAct = false;
				if(round.wSnd)
				{
					GetComponent<AudioSource>().PlayOneShot(win, 0.7f);
				}
				else
				{
					GetComponent<AudioSource>().PlayOneShot(nwin, 0.7f);
				}
				round.score++;
				round.toadd++;
				pause.ch = true;
			}
			TerminalPart1.SetActive(true);
			TerminalPart2.SetActive(true);
			TerminalPart3.SetActive(true);
		}
		else
		{
			TerminalPart1.SetActive(false);
			TerminalPart2.SetActive(false);
			TerminalPart3.SetActive(false);
		}
	}
}
