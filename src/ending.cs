/*
 * click plays the win clip, adds 50 to score and 1 to toadd, shows end and hides self. The three
 * ending scripts fill its text fields.
 */
using UnityEngine;
using UnityEngine.UI;

public class ending : MonoBehaviour {
	public language lang;
	public round round;
	public GameObject end;
	public GameObject self;
	public Text text;
	public Text main;
	public Text second;
	public AudioClip win;
	AudioSource audioSource;

	public void click(){
		GetComponent<AudioSource>().PlayOneShot (win, 0.7f);
		round.score += 50;
		round.toadd += 1;
		end.SetActive (true);
		self.SetActive (false);
	}

	void Start () {
		
	}
	
	void Update () {
		
	}
}
