/*
 * Runs an unwinnable countdown: while isAct, time climbs 0.2 per frame. At 10 (about 50 frames)
 * the menu is shown, round.toadd rises by 5, the death text is set and isAct is cleared. The
 * panels are shown only while active.
 */
using UnityEngine;

public class Scp106Trap : MonoBehaviour {
	
	public GameObject Panel1;
	public GameObject Panel2;
	public GameObject Panel3;
	public GameObject Panel4;
	public GameObject Panel5;
	public language lang;
	public GameObject menu;
	public round round;
	public pause pause;

	public float time;
	public float toEnd;
	public bool isAct;
	public bool isleft;
	public bool isright;
	public AudioClip AlarmSound;
	public AudioClip win;
	AudioSource audioSource;

	public void HideStatus(){
	}

	void Start(){
		
	}

	void Update () {

		if (isAct) {
			if (time < 10) {
				time += 0.2f;
			}
			// The window is one 0.2 step wide, so the alarm plays on a single frame about halfway
			// through.
			if (time >= 5 && time < 5.2f) {
				GetComponent<AudioSource>().PlayOneShot (AlarmSound, 0.7f);
			}
			if (time >= 10) {
				HideStatus ();
				time = 0;
				menu.SetActive (true);
				round.toadd += 5;
				isAct = false;
				if (lang.lang == 1) {
					lang.end.text = "Вы умерли. Вас убил SCP-106";
				} else {
					lang.end.text = "You are dead. You were killed by SCP-106";
				}
			}
			Panel1.SetActive (true);
			Panel2.SetActive (true);
			Panel3.SetActive (true);
			Panel4.SetActive (true);
			Panel5.SetActive (true);
		} else {
			Panel1.SetActive (false);
			Panel2.SetActive (false);
			Panel3.SetActive (false);
			Panel4.SetActive (false);
			Panel5.SetActive (false);
		}
	}
}
