/*
 * Plays a short scripted ending after isAct is set, with time counting one per frame. The caption
 * is cleared at 0, and the impact clip and detection caption arrive at 100. At 220 both win clips
 * play, score rises by 1, the ending texts are written and finish is shown. lang.lang of 1 selects
 * Russian text, any other value English. The effects are on only while active.
 */
using UnityEngine;
using UnityEngine.UI;

public class EscapeEnding : MonoBehaviour {
	
	public GameObject Effect1;
	public GameObject Effect2;
	public GameObject Effect3;
	public GameObject Effect4;
	public GameObject Effect5;
	public round round;
	public GameObject finish;
	public cryAnims anims;
	public language lang;
	public Text text;
	public ending ending;
	public int time;
	public bool isAct;
	public AudioClip impact;
	public AudioClip WinSound1;
	public AudioClip WinSound2;
	AudioSource audioSource;

	void Start () {
		
	}
	
	void Update () {

		if (isAct) {
			// time is 0 only on the first active frame after a reset, so the caption clears once
			// at the start.
			if (time == 0) {
				text.text = string.Empty;
			}
			// time passes 100 once per run, so the clip and caption fire on a single frame.
			if (time == 100) {
				GetComponent<AudioSource>().PlayOneShot (impact, 0.7f);
				if (lang.lang == 1) {
					text.text = "Class D обнаружен";
				} else {
					text.text = "Class D detected";
				}
			}
			if (time < 220) {
				time += 1;
			} else if (time >= 220) {
				time = 0;
				isAct = false;
				GetComponent<AudioSource>().PlayOneShot (WinSound1, 0.7f);
				GetComponent<AudioSource>().PlayOneShot (WinSound2, 0.7f);
				round.score += 1;
				if (lang.lang == 1) {
					ending.text.text = "Нажмите чтобы продолжить";
					ending.main.text = "Ты сбежал";
					ending.second.text = "Через ВОРОТА B. На выходе тебя убила охрана!";
					lang.end.text = "Вы сбежали, но в итоге вы умерли";
				} else {
					ending.text.text = "Click to continue";
					ending.main.text = "You escaped";
					ending.second.text = "Through GATE B. At the exit you were killed by security!";
					lang.end.text = "You escaped, but in the end you died";
				}
				finish.SetActive (true);
			}
			Effect1.SetActive (true);
			Effect2.SetActive (true);
			Effect3.SetActive (true);
			Effect4.SetActive (true);
			Effect5.SetActive (true);
		} else {
			Effect1.SetActive (false);
			Effect2.SetActive (false);
			Effect3.SetActive (false);
			Effect4.SetActive (false);
			Effect5.SetActive (false);
		}
	}
}
