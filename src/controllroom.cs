/*
 * Each frame mirrors round.doorControll onto the lamp animator, whether or not a run is active.
 * While isAct, time counts to 500 frames, and then the run ends as a win: score and toadd rise by
 * 1, pause.ch is set and isUsed is cleared. noblick plays the impact clip and, once per run, sets
 * doorControll from round.scp079 and skips time to 250.
 */
using UnityEngine;

public class controllroom : MonoBehaviour {
	
	public GameObject Lamp1;
	public GameObject Lamp2;
	public GameObject Lamp3;
	public scpicon icon;
	public GameObject menu;
	public round round;
	public pause pause;
	public cryAnims anims;

	public int time;
	public bool isUsed;
	public float toEnd;
	public bool isAct;
	public AudioClip impact;
	public AudioClip win;
	public AudioClip win1;
	public AudioClip win2;
	public AudioClip nwin;
	AudioSource audioSource;

	public void noblick(){
		if (isAct) {
			GetComponent<AudioSource>().PlayOneShot (impact, 0.7f);
			if(!isUsed){
				// Without scp079, door control is switched off; with it, door control is kept on.
				// A different clip plays for each case.
				if (!round.scp079) {
					round.doorControll = false;
					GetComponent<AudioSource>().PlayOneShot (win1, 0.7f);
				} 
				if (round.scp079) {
					round.doorControll = true;
					GetComponent<AudioSource>().PlayOneShot (win2, 0.7f);
				}
				time = 250;
				isUsed = true;
			}
		} 
	}

	public void ShowStatusIcon(){
		icon.isOpen = 1;
		icon.isView = 1;
	}

	void Start(){
		
	}
	
	void Update () {

		if (round.doorControll) {
			anims.blinck1();
		} else {
			anims.unblinck();
		}

		if (isAct) {
			if (time < 500) {
				time += 1;
			} else if (time >= 500) {
				time = 0;
				isAct = false;
				isUsed = false;
				if (round.wSnd) {
					GetComponent<AudioSource>().PlayOneShot (win, 0.7f);
				} else {
					GetComponent<AudioSource>().PlayOneShot (nwin, 0.7f);
				}
				round.score += 1;
				round.toadd += 1;
				pause.ch = true;
			}
				Lamp1.SetActive (true);
				Lamp2.SetActive (true);
				Lamp3.SetActive (true);
			} else {
			Lamp1.SetActive (false);
			Lamp2.SetActive (false);
			Lamp3.SetActive (false);
			}
	}
}
