/*
 * Runs a two-sided choice against a hidden side rnd (1 or 2), advanced per physics step. If
 * neither side is picked, time climbs 0.2 per step; at 55 the alarm plays and the side equal to
 * rnd is picked automatically. Picking the other side wins once toEnd, restarted at 0, reaches 10
 * on the left or 15 on the right. Picking the rnd side resolves at 3: with IsScp049Present the
 * round is lost, otherwise the alarm plays, toadd rises by 2 and pause.ch1 is set.
 */
using UnityEngine;

public class Scp049Trap : MonoBehaviour {
	
	public GameObject Panel1;
	public GameObject Panel2;
	public GameObject Panel3;
	public GameObject Panel4;
	public GameObject Panel5;
	public GameObject Panel6;
	public GameObject Panel7;
	public GameObject Panel8;
	public language lang;
	public scpicon icon;
	public GameObject menu;
	public Transform Scp049Target;
	public round round;
	public pause pause;
	public dedanim anims1;
	public dedanim anims2;

	public float time;
	public float toEnd;
	/// <summary>
	/// Set from outside; each step it poses anims2 and picks which branch a chosen side runs.
	/// </summary>
	public int rnd;
	public bool IsScp049Present;
	public bool isAct;
	public bool isleft;
	public bool isright;
	public AudioClip AlarmSound;
	public AudioClip win;
	public AudioClip nwin;
	AudioSource audioSource;

	/// <summary>
	/// Accepted only during a run and before either side is chosen. toEnd is zeroed so the left
	/// branch times from this call.
	/// </summary>
	public void SelectLeft(){
		if (isAct) {
			if(!isright && !isleft){
				if (toEnd <= 55) {
					toEnd = 0;
					isleft = true;
					anims1.PlayRight ();
				}
			}
		}
	}

	/// <summary>
	/// Mirror of SelectLeft for the right side. The guards allow one choice per run, since both
	/// flags are cleared only when a branch resolves.
	/// </summary>
	public void right(){
		if (isAct) {
			if(!isleft && !isright){
				if (toEnd <= 55) {
					toEnd = 0;
					isright = true;
					anims1.PlayLeft ();
				}
			}
		}
	}

	public void ShowStatusIcon(){
		icon.isOpen = 1;
		icon.isView = 1;
	}

	void Start(){
		
	}

	void FixedUpdate () {

		if (isAct) {
			if (rnd == 1) {
				anims2.PlayLeft ();
			}

			if (rnd == 2) {
				anims2.PlayRight ();
			}

			icon.isOpen = 1;
			icon.isView = 1;

			if (isleft) {
				if (rnd == 2) {
					if (toEnd < 10) {
						toEnd += 0.2f;
						ShowStatusIcon ();
					} else if (toEnd >= 10) {
						time = 0;
						isAct = false;
						isleft = false;
						isright = false;
						toEnd = 0;
						anims1.blinck ();
						anims2.ResetLeft ();
						anims2.ResetRight ();
						Debug.Log ("1");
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

				if (rnd == 1) {
					if (toEnd < 3) {
						toEnd += 0.2f;
						ShowStatusIcon ();
					} else if (toEnd >= 3) {
						if (!IsScp049Present) {
							time = 0;
							isAct = false;
							isleft = false;
							isright = false;
							toEnd = 0;
							anims1.blinck ();
							anims2.ResetLeft ();
							anims2.ResetRight ();
							Debug.Log ("2");
							pause.ch1 = true;
							round.toadd += 2;
							GetComponent<AudioSource>().PlayOneShot (AlarmSound, 0.7f);
							isAct = false;
						} else {
							time = 0;
							isAct = false;
							isleft = false;
							isright = false;
							toEnd = 0;
							anims1.blinck ();
							anims2.ResetLeft ();
							anims2.ResetRight ();
							menu.SetActive (true);
							round.toadd += 5;
							ShowStatusIcon();
							if (lang.lang == 1) {
								lang.end.text = "Вас убил SCP-049";
							} else {
								lang.end.text = "You were killed by SCP-049";
							}
						}
					}
				}
			} else if (isright) {
				// Right picked: with rnd 1 the win needs toEnd 15, about 75 steps, against about
				// 50 on the left. With rnd 2 it resolves at 3, about 15 steps.
				if (rnd == 1) {
					if (toEnd < 15) {
						toEnd += 0.2f;
					} else if (toEnd >= 15) {
						time = 0;
						isAct = false;
						isleft = false;
						isright = false;
						toEnd = 0;
						anims1.blinck ();
						anims2.ResetLeft ();
						anims2.ResetRight ();
						Debug.Log ("3");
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

				if (rnd == 2) {
					if (toEnd < 3) {
						toEnd += 0.2f;
					} else if (toEnd >= 3) {
						if (!IsScp049Present) {
							time = 0;
							isAct = false;
							isleft = false;
							isright = false;
							toEnd = 0;
							anims1.blinck ();
							anims2.ResetLeft ();
							anims2.ResetRight ();
							Debug.Log ("4");
							pause.ch1 = true;
							round.toadd += 2;
							GetComponent<AudioSource>().PlayOneShot (AlarmSound, 0.7f);
							isAct = false;
						} else {
							time = 0;
							isAct = false;
							isleft = false;
							isright = false;
							toEnd = 0;
							anims1.blinck ();
							anims2.ResetLeft ();
							anims2.ResetRight ();
							menu.SetActive (true);
							round.toadd += 5;
							ShowStatusIcon();
							if (lang.lang == 1) {
								lang.end.text = "Вас убил SCP-049";
							} else {
								lang.end.text = "You were killed by SCP-049";
							}
						}
					}
				}

			} else {
				// No side chosen yet: time only moves here, so it pauses once a side is picked. At
				// 0.2 per step it reaches 55 after about 275 steps.
				if (time < 55) {
					time += 0.2f;
				} 
				// The automatic pick matches rnd, so letting the timer run out leads to the
				// 3-threshold branch rather than a win.
				if (time >= 55) {
					ShowStatusIcon ();
					GetComponent<AudioSource>().PlayOneShot (AlarmSound, 0.7f);
					if (rnd == 1) {
						isleft = true;
					}
					if (rnd == 2) {
						isright = true;
					}
					anims2.unblinck ();
				}
			}
			Panel1.SetActive (true);
			Panel2.SetActive (true);
			Panel3.SetActive (true);
			Panel4.SetActive (true);
			Panel5.SetActive (true);
			Panel6.SetActive (true);
			Panel7.SetActive (true);
			Panel8.SetActive (true);
			} else {
			Panel1.SetActive (false);
			Panel2.SetActive (false);
			Panel3.SetActive (false);
			Panel4.SetActive (false);
			Panel5.SetActive (false);
			Panel6.SetActive (false);
			Panel7.SetActive (false);
			Panel8.SetActive (false);
			}
	}
}
