/*
 * Stores a sound flag under "snd" and, each frame, mirrors it to round.wSnd and the mute icon;
 * change flips it.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class SoundToggle : MonoBehaviour {
	public round round;
	public GameObject MuteIcon;
	public int SoundOn;

	// Use this for initialization
	void Start () {
		SoundOn = PlayerPrefs.GetInt ("snd");
	}

	public void change(){
		if (SoundOn == 0) {
			SoundOn = 1;
		} else {
			SoundOn = 0;
		}
	}

	// Update is called once per frame
	void Update () {
		PlayerPrefs.SetInt ("snd", SoundOn);
		// SoundOn 1 means muted, so wSnd becomes false and MuteIcon is shown.
		if (SoundOn == 1) {
			round.wSnd = false;
		} else {
			round.wSnd = true;
		}
		if (round.wSnd) {
			MuteIcon.SetActive (false);
		} else {
			MuteIcon.SetActive (true);
		}
	}
}
