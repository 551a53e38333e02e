/*
 * While isAct is set, each FixedUpdate tick adds 0.2 to toEnd until it reaches needTime, which
 * ends as a loss. If noblick sets isView first, a 50-tick counter runs instead and ends as a win
 * with score, sound and pause.ch. Both endings reset time, toEnd and the flags and call
 * anims.blinck. The four mask parts are shown only while the hazard is active.
 */
using UnityEngine;
using UnityEngine.UI;

public class MaskHazard : MonoBehaviour
{
	public GameObject MaskPart1;
	public GameObject MaskPart2;
	public GameObject MaskPart3;
	public GameObject MaskPart4;
	
	public language lang;
	public scpicon icon;
	public GameObject menu;
	public round round;
	public pause pause;
	
	public cryAnims anims;
	public int time;
	public float toEnd;
	public bool isView;
	public bool isAct;
	
	public int needTime;
	
	public AudioClip win;
	public AudioClip nwin;
	AudioSource audioSource;
	
	public void noblick()
	{
		// Since toEnd starts at 0 and rises by 0.2 per tick, the limit of 50 means noblick only
		// works during the first 250 ticks.
		if(isAct && toEnd <=50)
		{
			isView = true;
			anims.unblinck();
		}
	}
	
	public void RefreshStatus()
	{
		icon.isOpen = 1;
		icon.isView = 1;
	}
	
	void Start()
    {
	}
	
	void FixedUpdate()
    {
		if(isAct)
		{
			icon.isOpen = 1;
			icon.isView = 1;
			RefreshStatus();
			if(!isView)
			{
				// For example, a needTime of 20 gives a loss after 100 ticks.
				if(toEnd < needTime)
				{
					toEnd+=0.2f;
					RefreshStatus();
				}
				else if(toEnd >= needTime)
				{
					time = 0;
					isAct = false;
					isView = false;
					toEnd = 0;
					anims.blinck();
					menu.SetActive(true);
					// A loss adds 5 to round.toadd, against 1 on a win.
					round.toadd+=5;
					RefreshStatus();
					if(lang.lang == 1)
					{
						lang.end.text = "Вас убила маска SCP-035";
					}
					else
					{
						lang.end.text = "You were killed by mask SCP-035";
					}
				}
			}
			else
			{
				if(time < 50)
				{
					time++;
				}
				
				if(time >= 50)
				{
					time = 0;
					isAct = false;
					isView = false;
					toEnd = 0;
					anims.blinck();
					RefreshStatus();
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
			}
			
			MaskPart1.SetActive(true);
			MaskPart2.SetActive(true);
			MaskPart3.SetActive(true);
			MaskPart4.SetActive(true);
		}
		else
		{
			MaskPart1.SetActive(false);
			MaskPart2.SetActive(false);
			MaskPart3.SetActive(false);
			MaskPart4.SetActive(false);
		}
	}
}
