/*
 * Runs a four-digit code entry: digit buttons fill the slots r1 to r4 from left to right, Update
 * draws them with dashes for empty slots, and check compares them with Starter's target digits. A
 * match clears the entry, adds 10 to round.score, sets pause.ch10 and rolls new targets. While
 * isAct is true, three action objects are shown and time counts up. Reaching 40 clears the entry,
 * adds 1 to round.score and sets pause.ch. Each digit press resets time to 0.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class spass : MonoBehaviour {

	public GameObject ActionObjectOne;
	public GameObject ActionObjectTwo;
	public GameObject ActionObjectThree;
	public start Starter;
	public Text txt;
	public round round;
	public pause pause;
	/// <summary>
	/// Grows by 0.2 per frame while isAct is true and goes back to 0 on each digit press, so the
	/// timeout needs roughly 200 frames with no key pressed.
	/// </summary>
	public float time;
	public float toEnd;
	/// <summary>
	/// While true, the action objects are shown and the timer runs; a correct check or the timeout
	/// turns it off.
	/// </summary>
	public bool isAct;

	int r1;
	int r2;
	int r3;
	int r4;
	/// <summary>
	/// Slot states: 0 means empty, otherwise the stage is the entered digit plus 1, so a typed 0
	/// (stage 1) still counts as filled. For example, pressing 0 then 7 gives r1=0 with
	/// PickStage1=1, and r2=7 with PickStage2=8.
	/// </summary>
	public int PickStage1;
	public int PickStage2;
	public int PickStage3;
	public int PickStage4;

	public AudioClip ClickClip;
	public AudioClip denite;
	public AudioClip denite1;
	public AudioClip win;
	public AudioClip nwin;

	private AudioSource audioSource;


	/// <summary>
	/// Each AddDigit method writes its digit into the first empty slot; once all four slots are
	/// filled, a press only plays the click and resets time.
	/// </summary>
	public void AddDigit1(){
		GetComponent<AudioSource> ().PlayOneShot (ClickClip, 0.7F);
		time = 0;
		if (PickStage1 < 1) {
			r1 = 1;
			PickStage1 = 2;
		} else if (PickStage2 < 1) {
			r2 = 1;
			PickStage2 = 2;
		} else if(PickStage3 < 1) {
			r3 = 1;
			PickStage3 = 2;
		} else if (PickStage4 < 1) {
			r4 = 1;
			PickStage4 = 2;
		}
	}
	public void AddDigit2(){
		GetComponent<AudioSource> ().PlayOneShot (ClickClip, 0.7F);
		time = 0;
		if (PickStage1 < 1) {
			r1 = 2;
			PickStage1 = 3;
		} else if (PickStage2 < 1) {
			r2 = 2;
			PickStage2 = 3;
		} else if(PickStage3 < 1) {
			r3 = 2;
			PickStage3 = 3;
		} else if (PickStage4 < 1) {
			r4 = 2;
			PickStage4 = 3;
		}
	}
	public void AddDigit3(){
		GetComponent<AudioSource> ().PlayOneShot (ClickClip, 0.7F);
		time = 0;
		if (PickStage1 < 1) {
			r1 = 3;
			PickStage1 = 4;
		} else if (PickStage2 < 1) {
			r2 = 3;
			PickStage2 = 4;
		} else if(PickStage3 < 1) {
			r3 = 3;
			PickStage3 = 4;
		} else if (PickStage4 < 1) {
			r4 = 3;
			PickStage4 = 4;
		}
	}
	public void AddDigit4(){
		GetComponent<AudioSource> ().PlayOneShot (ClickClip, 0.7F);
		time = 0;
		if (PickStage1 < 1) {
			r1 = 4;
			PickStage1 = 5;
		} else if (PickStage2 < 1) {
			r2 = 4;
			PickStage2 = 5;
		} else if(PickStage3 < 1) {
			r3 = 4;
			PickStage3 = 5;
		} else if (PickStage4 < 1) {
			r4 = 4;
			PickStage4 = 5;
		}
	}
	public void AddDigit5(){
		GetComponent<AudioSource> ().PlayOneShot (ClickClip, 0.7F);
		time = 0;
		if (PickStage1 < 1) {
			r1 = 5;
			PickStage1 = 6;
		} else if (PickStage2 < 1) {
			r2 = 5;
			PickStage2 = 6;
		} else if(PickStage3 < 1) {
			r3 = 5;
			PickStage3 = 6;
		} else if (PickStage4 < 1) {
			r4 = 5;
			PickStage4 = 6;
		}
	}
	public void AddDigit6(){
		GetComponent<AudioSource> ().PlayOneShot (ClickClip, 0.7F);
		time = 0;
		if (PickStage1 < 1) {
			r1 = 6;
			PickStage1 = 7;
		} else if (PickStage2 < 1) {
			r2 = 6;
			PickStage2 = 7;
		} else if(PickStage3 < 1) {
			r3 = 6;
			PickStage3 = 7;
		} else if (PickStage4 < 1) {
			r4 = 6;
			PickStage4 = 7;
		}
	}
	public void AddDigit7(){
		GetComponent<AudioSource> ().PlayOneShot (ClickClip, 0.7F);
		time = 0;
		if (PickStage1 < 1) {
			r1 = 7;
			PickStage1 = 8;
		} else if (PickStage2 < 1) {
			r2 = 7;
			PickStage2 = 8;
		} else if(PickStage3 < 1) {
			r3 = 7;
			PickStage3 = 8;
		} else if (PickStage4 < 1) {
			r4 = 7;
			PickStage4 = 8;
		}
	}
	public void AddDigit8(){
		GetComponent<AudioSource> ().PlayOneShot (ClickClip, 0.7F);
		time = 0;
		if (PickStage1 < 1) {
			r1 = 8;
			PickStage1 = 9;
		} else if (PickStage2 < 1) {
			r2 = 8;
			PickStage2 = 9;
		} else if(PickStage3 < 1) {
			r3 = 8;
			PickStage3 = 9;
		} else if (PickStage4 < 1) {
			r4 = 8;
			PickStage4 = 9;
		}
	}
	public void AddDigit9(){
		GetComponent<AudioSource> ().PlayOneShot (ClickClip, 0.7F);
		time = 0;
		if (PickStage1 < 1) {
			r1 = 9;
			PickStage1 = 10;
		} else if (PickStage2 < 1) {
			r2 = 9;
			PickStage2 = 10;
		} else if(PickStage3 < 1) {
			r3 = 9;
			PickStage3 = 10;
		} else if (PickStage4 < 1) {
			r4 = 9;
			PickStage4 = 10;
		}
	}
	public void AddDigit0(){
		GetComponent<AudioSource> ().PlayOneShot (ClickClip, 0.7F);
		time = 0;
		if (PickStage1 < 1) {
			r1 = 0;
			PickStage1 = 1;
		} else if (PickStage2 < 1) {
			r2 = 0;
			PickStage2 = 1;
		} else if(PickStage3 < 1) {
			r3 = 0;
			PickStage3 = 1;
		} else if (PickStage4 < 1) {
			r4 = 0;
			PickStage4 = 1;
		}
	}

	/// <summary>
	/// The digits are cleared with their stages, so an unfilled slot never keeps a digit of an
	/// earlier entry for check to read.
	/// </summary>
	public void clean(){
		PickStage1 = 0;
		PickStage2 = 0;
		PickStage3 = 0;
		PickStage4 = 0;
		r1 = 0;
		r2 = 0;
		r3 = 0;
		r4 = 0;
	}
	/// <summary>
	/// Targets come from Random.Range(1, 10), so each is 1 to 9. An empty slot holds 0 and a typed
	/// 0 never matches, so an incomplete entry always fails.
	/// </summary>
	public void check(){
		if (r1 == Starter.TargetDigit1 && r2 == Starter.TargetDigit2 && r3 == Starter.TargetDigit3 && r4 == Starter.TargetDigit4) {
			clean ();
			isAct = false;
			time = 0;
			round.score += 10;
			pause.ch10 = true;
			// The denite clip plays on every success; win or nwin is then chosen by round.wSnd.
			GetComponent<AudioSource> ().PlayOneShot (denite, 0.9F);
			if(round.wSnd){
				GetComponent<AudioSource> ().PlayOneShot (win, 0.7F);
			}else{
				GetComponent<AudioSource> ().PlayOneShot (nwin, 0.7F);
			}
			// A new target code is rolled after each success, each digit again from 1 to 9.
			Starter.TargetDigit1 = UnityEngine.Random.Range (1, 10);
			Starter.TargetDigit2 = UnityEngine.Random.Range (1, 10);
			Starter.TargetDigit3 = UnityEngine.Random.Range (1, 10);
			Starter.TargetDigit4 = UnityEngine.Random.Range (1, 10);
		} else {
			// A wrong entry stays in place; only clean empties the slots.
			GetComponent<AudioSource> ().PlayOneShot (denite1, 0.9F);
		}
	}



	// Update is called once per frame
	void Update () {
		// Slots fill strictly in order, so at most one of these patterns holds; for example, with
		// r1=4 and r2=0 filled the text is "40--".
		if (PickStage1 == 0 && PickStage2 == 0 && PickStage3 == 0 && PickStage4 == 0) {
			txt.text = "----";
		}
		if (PickStage1 > 0 && PickStage2 == 0 && PickStage3 == 0 && PickStage4 == 0) {
			txt.text = r1 + "---";
		}
		if (PickStage1 > 0 && PickStage2 > 0 && PickStage3 == 0 && PickStage4 == 0) {
			txt.text = r1 + "" + r2 + "--";
		}
		if (PickStage1 > 0 && PickStage2 > 0 && PickStage3 > 0 && PickStage4 == 0) {
			txt.text = r1 + "" + r2 + "" + r3 + "-";
		}
		if (PickStage1 > 0 && PickStage2 > 0 && PickStage3 > 0 && PickStage4 > 0) {
			txt.text = r1 + "" + r2 + "" + r3 + "" + r4;
		}
		if (isAct) {
			// The guard stops time at 40, and the check below sees that value in the same frame.
			if (time < 40) {
				time += 0.2F;
			}
			if (time >= 40) {
				isAct = false;
				clean ();
				time = 0;
				round.score += 1;
				pause.ch = true;
				if(round.wSnd){
					GetComponent<AudioSource> ().PlayOneShot (win, 0.7F);
				}else{
					GetComponent<AudioSource> ().PlayOneShot (nwin, 0.7F);
				}
			}
			ActionObjectOne.SetActive (true);
			ActionObjectTwo.SetActive (true);
			ActionObjectThree.SetActive (true);
		}else{
			ActionObjectOne.SetActive (false);
			ActionObjectTwo.SetActive (false);
			ActionObjectThree.SetActive (false);
		}
	}
}
