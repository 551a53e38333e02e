/*
 * Plays a delayed ending once isAct is set. time counts one per frame, and at 700 the run stops
 * and the ending and end-screen texts are filled in (lang.lang of 1 picks the Russian strings, any
 * other value English). Score then rises by 1, finish is shown and the impact clip plays. The five
 * effects are on while active and off otherwise.
 */
using UnityEngine;
using UnityEngine.UI;

public class DesertEnding : MonoBehaviour {
	
	public GameObject Effect1;
	public GameObject Effect2;
	public GameObject Effect3;
	public GameObject Effect4;
	public GameObject Effect5;
	public round round;
	public GameObject finish;
	public language lang;
	public int time;
	public bool isAct;
	public ending ending;
	public AudioClip impact;
	AudioSource audioSource;

	void Start () {
		
	}
	
	void Update () {

		if (isAct) {
			if (time < 700) {
				time += 1;
			} else if (time >= 700) {
				time = 0;
				isAct = false;
				if (lang.lang == 1) {
					ending.text.text = "Нажмите чтобы продолжить";
					ending.main.text = "Ты сбежал";
					ending.second.text = "Через SCP-249. Ты оказался в пустыне!";
					lang.end.text = "Вы сбежали, но вы долго не протяните";
				} else {
					ending.text.text = "Click to continue";
					ending.main.text = "You escaped";
					ending.second.text = "Through SCP-249. You were in the desert!";
					lang.end.text = "You escaped, but you do not hold out long";
				}
				round.score += 1;
				finish.SetActive (true);
				GetComponent<AudioSource>().PlayOneShot (impact, 0.7f);
			}
			Effect1.SetActive (true);
			Effect2.SetActive (true);
			Effect3.SetActive (true);
			Effect4.SetActive (true);
			Effect5.SetActive (true);
		} else {
			// Restarting Roll at normalized time 0 on every idle frame holds the Animator at the
			// start of that state until isAct is set.
			GetComponent<Animator> ().Play ("Roll", -1, 0f);
			GetComponent<Animator>().SetTrigger("go");
			Effect1.SetActive (false);
			Effect2.SetActive (false);
			Effect3.SetActive (false);
			Effect4.SetActive (false);
			Effect5.SetActive (false);
		}
	}
}
