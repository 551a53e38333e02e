/*
 * Runs a two-way choice hazard whose answer is held in rnd, either 1 or 2. ChooseLeft or right
 * locks in a side and restarts toEnd. Update then counts toEnd up by 0.2 per frame until a
 * threshold set by the pair of side and rnd. Left with rnd 2, or right with rnd 1, wins: score, a
 * win sound and pause.ch. The other pairs shock: ShockClip, pause.ch1 and a toadd penalty. Each
 * ending clears the flags and resets both animation sets.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlagueDoctorHazard : MonoBehaviour
{
	public GameObject PlagueObject1;
	public GameObject PlagueObject2;
	public GameObject PlagueObject3;
	public GameObject PlagueObject4;
	public GameObject PlagueObject5;
	public GameObject PlagueObject6;
	public GameObject PlagueObject7;
	public scpicon icon;
	public GameObject menu;
	public round round;
	public pause pause;
	
	public dedanim anims1;
	public dedanim anims2;
	public float time;
	public float toEnd;
	public int rnd;
	public bool isAct;
	public bool isleft;
	public bool isright;
	
	public AudioClip ShockClip;
	public AudioClip win;
	public AudioClip nwin;
	AudioSource audioSource;
	
	public void ChooseLeft()
	{
		// Both side flags must be false, so once a side is chosen a second press cannot switch it.
		// Resetting toEnd makes the outcome delay count from the choice.
		if(isAct && !isright && !isleft && toEnd <= 55)
		{
			toEnd = 0f;
			isleft = true;
			anims1.PlayRight();
		}
	}
	
	public void right()
	{
		if(isAct && !isleft && !isright && toEnd <= 55)
		{
			toEnd = 0f;
			isright = true;
			anims1.PlayLeft();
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
	
	void Update()
    {
		if(isAct)
		{
			// The animation for the side held in rnd is replayed on every frame while the hazard
			// is active.
			if(rnd == 1)
			{
				anims2.PlayLeft();
			}
			if(rnd == 2)
			{
				anims2.PlayRight();
			}
				
			icon.isOpen = 1;
			icon.isView = 1;
			if(isleft)
			{
				if(rnd == 2)
				{
					// A correct left choice wins after 10 / 0.2 = 50 frames.
					if(toEnd < 10)
					{
						toEnd += 0.2f;
						RefreshStatus();
					}
					else if(toEnd >= 10)
					{
						time = 0f;
						isAct = false;
						isleft = false;
						isright = false;
						toEnd = 0f;
						anims1.blinck();
						anims2.ResetLeft();
						anims2.ResetRight();
						if(round.wSnd)
						{
							GetComponent<AudioSource>().PlayOneShot(win, 0.7f);
						}
						else
						{
							GetComponent<AudioSource>().PlayOneShot(nwin, 0.7f);
						}
						round.score+=1;
						round.toadd+=1;
						pause.ch = true;
					}
				}
					
				if(rnd == 1)
				{
					
					// A wrong left choice shocks after 3 / 0.2 = 15 frames and adds 5 to toadd. A
					// timeout with rnd 1 also ends here.
					if(toEnd < 3f)
					{
						toEnd += 0.2f;
						RefreshStatus();
					}
					else if(toEnd >= 3f)
					{
						time = 0f;
						isAct = false;
						isleft = false;
						isright = false;
						toEnd = 0f;
						anims1.blinck();
						anims2.ResetLeft();
						anims2.ResetRight();
						pause.ch1 = true;
						round.toadd+=5;
						GetComponent<AudioSource>().PlayOneShot(ShockClip, 0.7f);
						isAct = false;
					}
				}
			}
			else if(isright)
			{
				if(rnd == 1)
				{
					// A correct right choice wins after 15 / 0.2 = 75 frames. Unlike the left
					// branch, it does not call RefreshStatus while counting.
					if(toEnd < 15f)
					{
						toEnd += 0.2f;
					}
					else if(toEnd >= 15f)
					{
						time = 0f;
						isAct = false;
						isleft = false;
						isright = false;
						toEnd = 0f;
						anims1.blinck();
						anims2.ResetLeft();
						anims2.ResetRight();
						if(round.wSnd)
						{
							GetComponent<AudioSource>().PlayOneShot(win, 0.7f);
						}
						else
						{
							GetComponent<AudioSource>().PlayOneShot(nwin, 0.7f);
						}
						round.score+=1;
						round.toadd+=1;
						pause.ch = true;
					}
				}
				if(rnd == 2)
				{
					// A wrong right choice shocks after 8 / 0.2 = 40 frames and adds only 2 to
					// toadd, against 5 for a wrong left.
					if(toEnd < 8f)
					{
						toEnd += 0.2f;
					}
					else if(toEnd >= 8f)
					{
						time = 0f;
						isAct = false;
						isleft = false;
						isright = false;
						toEnd = 0f;
						anims1.blinck();
						anims2.ResetLeft();
						anims2.ResetRight();
						pause.ch1 = true;
						round.toadd+=2;
						GetComponent<AudioSource>().PlayOneShot(ShockClip, 0.7f);
						isAct = false;
					}
				}
			}
			else
			{
				// With no choice, time runs to 55 (275 frames); then the side that matches rnd is
				// forced, so a timeout always shocks.
				if(time < 55f)
				{
					time+=0.2f;
				}
				
				if(time >= 55f)
				{
					RefreshStatus();
					GetComponent<AudioSource>().PlayOneShot(ShockClip, 0.7f);
					// Setting isleft or isright here routes later frames into that branch, so this
					// forced choice fires only once.
					isleft = rnd == 1;
					isright = rnd == 2;
					anims2.unblinck();
				}
			}
			// The objects are set visible every frame while active and hidden on the first frame
			// after isAct becomes false.
			PlagueObject1.SetActive(true);
			PlagueObject2.SetActive(true);
			PlagueObject3.SetActive(true);
			PlagueObject4.SetActive(true);
			PlagueObject5.SetActive(true);
			PlagueObject6.SetActive(true);
			PlagueObject7.SetActive(true);
		}
		else
		{
			PlagueObject1.SetActive(false);
			PlagueObject2.SetActive(false);
			PlagueObject3.SetActive(false);
			PlagueObject4.SetActive(false);
			PlagueObject5.SetActive(false);
			PlagueObject6.SetActive(false);
			PlagueObject7.SetActive(false);
		}
	}
}
