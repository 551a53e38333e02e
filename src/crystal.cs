/*
 * Runs a timed hazard that ends in a win only if noblick is called in time. While isAct and not
 * yet seen, toEnd climbs 0.2 per frame, and reaching needTime loses the round with a death text
 * chosen by isCard and isDoor. After noblick sets isView, time counts 50 frames to a win: score
 * and toadd rise by 1 and pause.ch is set. Either way the run's counters and anims are reset.
 */
using UnityEngine;

public class crystal : MonoBehaviour {
	
	public GameObject Crystal1;
	public GameObject Crystal2;
	public GameObject Crystal3;
	public GameObject Crystal4;
	public GameObject Crystal5;
	public GameObject Crystal6;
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
	public bool isCard;
	public bool isDoor;
	public AudioClip grent;
	public AudioClip shoot;
	public AudioClip win;
	public AudioClip nwin;
	AudioSource audioSource;

	/// <summary>
	/// Only accepted while toEnd is at most 50. If needTime is above 50, for example 60, calls
	/// after about 250 frames are ignored and the loss follows.
	/// </summary>
	public void noblick(){
		if (isAct) {
			if (toEnd <= 50) {
				isView = true;
				anims.unblinck ();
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
		
		if (isAct) {
			icon.isOpen = 1;
			icon.isView = 1;
			ShowStatusIcon ();
			if (!isView) {
				if (toEnd < needTime) {
					toEnd += 0.2f;
					ShowStatusIcon ();
				} else if (toEnd >= needTime) {
					if (isDoor) {
						GetComponent<AudioSource>().PlayOneShot (shoot, 0.7f);
					}
					// isCard and isDoor each play the shoot clip, so with both set it plays twice.
					if (isCard) {
						GetComponent<AudioSource>().PlayOneShot (shoot, 0.7f);
					}
					time = 0;
					isAct = false;
					isView = false;
					toEnd = 0;
					anims.blinck ();
					menu.SetActive (true);
					round.toadd += 5;
					ShowStatusIcon();
					// isCard is checked before isDoor, so with both set the isCard text is shown.
					if (!isCard && !isDoor) {
						if (lang.lang == 1) {
							lang.end.text = "Вы умерли превратившись в кристал";
						} else {
							lang.end.text = "You died turning into a crystal";
						}
					} else if (isCard) {
						if (lang.lang == 1) {
							lang.end.text = "Вы слишком долго думали и SCP-173 убил вас";
						} else {
							lang.end.text = "You've been thinking too much and SCP-173 killed you";
						}
					} else if (isDoor) {
						if (lang.lang == 1) {
							lang.end.text = "Вас застрелил охранник";
						} else {
							lang.end.text = "The guard killed you";
						}
					}
				}
			} else {
				// The grent clip marks a point in the 50-frame wait: frame 25 for isCard, frame 5
				// for isDoor.
				if (isCard && time == 25) {
					GetComponent<AudioSource>().PlayOneShot (grent, 0.7f);
				}
				if (isDoor && time == 5) {
					GetComponent<AudioSource>().PlayOneShot (grent, 0.7f);
				}
				if (time < 50) {
					time += 1;
				} 
				if (time >= 50) {
					time = 0;
					isAct = false;
					isView = false;
					toEnd = 0;
					anims.blinck ();
					ShowStatusIcon();
					if (round.wSnd) {
						GetComponent<AudioSource>().PlayOneShot (win, 0.7f);
					} else {
						GetComponent<AudioSource>().PlayOneShot (nwin, 0.7f);
					}
					round.score += 1;
					round.toadd += 1;
					pause.ch = true;
				}
			}
				Crystal1.SetActive (true);
				Crystal2.SetActive (true);
				Crystal3.SetActive (true);
				Crystal4.SetActive (true);
				Crystal5.SetActive (true);
				Crystal6.SetActive (true);
			} else {
			Crystal1.SetActive (false);
			Crystal2.SetActive (false);
			Crystal3.SetActive (false);
			Crystal4.SetActive (false);
			Crystal5.SetActive (false);
			Crystal6.SetActive (false);
			}
	}
}
