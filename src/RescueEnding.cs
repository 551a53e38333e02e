/*
 * Plays a delayed ending once isAct is set. time counts one per frame, and at 700 the run stops
 * and the ending and end-screen texts are written (lang.lang of 1 picks Russian, any other value
 * English). Score then rises by 1, finish is shown and the impact clip plays. The ten effects are
 * on while active and off otherwise, and the idle path does no Animator handling.
 */
using UnityEngine;
using UnityEngine.UI;

public class RescueEnding : MonoBehaviour {
	
	public GameObject Effect1;
	public GameObject Effect2;
	public GameObject Effect3;
	public GameObject Effect4;
	public GameObject Effect5;
	public GameObject Effect6;
	public GameObject Effect7;
	public GameObject Effect8;
	public GameObject Effect9;
	public GameObject Effect10;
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
			// At 700 frames the closing branch runs once, because it clears isAct and time before
			// the next frame.
			if (time < 700) {
				time += 1;
			} else if (time >= 700) {
				time = 0;
				isAct = false;
				if (lang.lang == 1) {
					ending.text.text = "Нажмите чтобы продолжить";
					ending.main.text = "Ты сбежал";
					ending.second.text = "Через ВОРОТА А. Вас спас отряд хаоса!";
					lang.end.text = "Вы сбежали, возможно вы еще долго будете жить";
				} else {
					ending.text.text = "Click to continue";
					ending.main.text = "You escaped";
					ending.second.text = "Through the gate A. You were rescued by a detachment of chaos!";
					lang.end.text = "You escaped, perhaps you will live a long time";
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
			Effect6.SetActive (true);
			Effect7.SetActive (true);
			Effect8.SetActive (true);
			Effect9.SetActive (true);
			Effect10.SetActive (true);
		} else {
			Effect1.SetActive (false);
			Effect2.SetActive (false);
			Effect3.SetActive (false);
			Effect4.SetActive (false);
			Effect5.SetActive (false);
			Effect6.SetActive (false);
			Effect7.SetActive (false);
			Effect8.SetActive (false);
			Effect9.SetActive (false);
			Effect10.SetActive (false);
		}
	}
}
