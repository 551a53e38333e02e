/*
 * Runs a timed hazard that the player survives by calling noblick often enough. While isAct is
 * set, toEnd climbs 0.2 per frame toward 50. Once toEnd passes 10 (about 51 frames in), toBlick
 * climbs 1 per frame. If toBlick reaches 50 the round is lost: the menu is shown, round.toadd
 * rises by 5 and the loss text is set. If toEnd reaches 50 first the round is won: score and toadd
 * rise by 1 and pause.ch is set. The clouds are shown only while active.
 */
using UnityEngine;

public class BlinkTrap : MonoBehaviour {
	
	public GameObject Cloud1;
	public GameObject Cloud2;
	public GameObject Cloud3;
	public GameObject Cloud4;
	public GameObject Cloud5;
	public language lang;
	public scpicon icon;
	public GameObject menu;
	public round round;
	public pause pause;

	private int time;
	private int val;
	public int toBlick;
	public float toEnd;
	public bool isAct;
	public AudioClip impact;
	public AudioClip win;
	public AudioClip nwin;
	AudioSource audioSource;

	/// <summary>
	/// Zeroing toBlick restarts its 50-frame fuse, so a call at least every 50 frames after toEnd
	/// passes 10 holds off the loss until toEnd reaches 50.
	/// </summary>
	public void noblick(){
		if (isAct) {
			toBlick = 0;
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
			if (toEnd > 10) {
				if (toBlick < 50) {
					toBlick += 1;
					ShowStatusIcon ();
				}
				if (toBlick >= 50) {
					isAct = false;
					toBlick = 0;
					toEnd = 0;
					ShowStatusIcon ();
					round.toadd += 5;
					GetComponent<AudioSource>().PlayOneShot (impact, 0.7f);
					menu.SetActive (true);
					if (lang.lang == 1) {
						lang.end.text = "Вы моргнули когда рядом был SCP-173";
					} else {
						lang.end.text = "You blinked when SCP-173 was next";
					}
				}
			}
			if (toEnd < 50) {
				toEnd += 0.2f;
			} else if (toEnd >= 50) {
				toBlick = 0;
				isAct = false;
				toEnd = 0;
				ShowStatusIcon ();
				if (round.wSnd) {
					GetComponent<AudioSource>().PlayOneShot (win, 0.7f);
				} else {
					GetComponent<AudioSource>().PlayOneShot (nwin, 0.7f);
				}
				round.score += 1;
				round.toadd += 1;
				pause.ch = true;
			}
				Cloud1.SetActive (true);
				Cloud2.SetActive (true);
				Cloud3.SetActive (true);
				Cloud4.SetActive (true);
				Cloud5.SetActive (true);
			} else {
			Cloud1.SetActive (false);
			Cloud2.SetActive (false);
			Cloud3.SetActive (false);
			Cloud4.SetActive (false);
			Cloud5.SetActive (false);
			}
	}
}
