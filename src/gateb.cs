/*
 * Runs an exit event. Calling noblick while isAct ends it at once with the impact and exit clips,
 * raises score and toadd by 1 and sets pause.ch6. Left alone, time counts to 500 frames, then the
 * exit caption is shown and the run ends as an ordinary win with pause.ch set. The signs are shown
 * only while active.
 */
using UnityEngine;
using UnityEngine.UI;

public class gateb : MonoBehaviour {
	
	public GameObject Sign1;
	public GameObject Sign2;
	public GameObject Sign3;
	public language lang;
	public EscapeEnding end;
	public GameObject menu;
	public Text text;
	public round round;
	public pause pause;
	public cryAnims anims;

	public int time;
	public bool isAct;
	public AudioClip impact;
	public AudioClip win;
	public AudioClip nwin;
	public AudioClip ExitSound;
	AudioSource audioSource;

	/// <summary>
	/// Score and toadd rise here too, so both paths give the same increments and differ only in
	/// which pause flag is set.
	/// </summary>
	public void noblick(){
		if (isAct) {
			GetComponent<AudioSource>().PlayOneShot (impact, 0.7f);
			GetComponent<AudioSource>().PlayOneShot (ExitSound, 0.7f);
			round.score += 1;
			round.toadd++;
			time = 0;
			isAct = false;
			pause.ch6 = true;
		}
	}

	void Start(){
		
	}
	
	void Update () {
		
		if (isAct) {
			if (time < 500) {
				time += 1;
			} else if (time >= 500) {
				time = 0;
				isAct = false;
				if (lang.lang == 1) {
					text.text = "Вот он выход!";
				} else {
					text.text = "This is an exit!";
				}
				if (round.wSnd) {
					GetComponent<AudioSource>().PlayOneShot (win, 0.7f);
				} else {
					GetComponent<AudioSource>().PlayOneShot (nwin, 0.7f);
				}
				round.score += 1;
				round.toadd += 1;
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
