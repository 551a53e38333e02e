/*
 * Runs a door event: while isAct, time counts to 500 frames, and then the run ends as an ordinary
 * win with the door caption restored. noblick checks round.key5. Without the key, the wrong-card
 * caption appears and time jumps ahead. With it, the exit caption and clip play, the run stops and
 * pause.ch11 is set, with no score change.
 */
using UnityEngine;
using UnityEngine.UI;

public class gatea : MonoBehaviour {
	
	public GameObject Sign1;
	public GameObject Sign2;
	public GameObject Sign3;
	public language lang;
	public GameObject menu;
	public round round;
	public pause pause;
	public cryAnims anims;
	public Text text;

	public int time;
	public bool isAct;
	public AudioClip impact;
	public AudioClip win;
	public AudioClip nwin;
	public AudioClip ExitSound;
	AudioSource audioSource;

	public void noblick(){
		if (isAct) {
			if (!round.key5) {
				GetComponent<AudioSource>().PlayOneShot (impact, 0.7f);
				// Jumping to 420 leaves 80 frames before the 500 timeout, which still ends as a
				// win. The caption stays until then, since the time 0 reset is not reached again.
				time = 420;
				if (lang.lang == 1) {
					text.text = "Моя карта не подходит!";
				} else {
					text.text = "My card does not match!";
				}
			} 
			if (round.key5) {
				if (lang.lang == 1) {
					text.text = "Выход";
				} else {
					text.text = "Exit";
				}
				GetComponent<AudioSource>().PlayOneShot (ExitSound, 0.7f);
				time = 0;
				isAct = false;
				pause.ch11 = true;
			}
		}
	}

	void Start(){
		
	}
	
	void Update () {
		
		if (isAct) {
			if (time == 0) {
				if (lang.lang == 1) {
					text.text = "Странная дверь!";
				} else {
					text.text = "Strange door!";
				}
			}
			if (time < 500) {
				time += 1;
			} else if (time >= 500) {
				if (lang.lang == 1) {
					text.text = "Странная дверь!";
				} else {
					text.text = "Strange door!";
				}
				time = 0;
				isAct = false;
				if (round.wSnd) {
					GetComponent<AudioSource>().PlayOneShot (win, 0.7f);
				} else {
					GetComponent<AudioSource>().PlayOneShot (nwin, 0.7f);
				}
				round.score += 1;
				round.toadd++;
				pause.ch = true;
			}
				Sign1.SetActive (true);
				Sign2.SetActive (true);
				Sign3.SetActive (true);
			} else {
			Sign1.SetActive (false);
			Sign2.SetActive (false);
			Sign3.SetActive (false);
			}
	}
}
