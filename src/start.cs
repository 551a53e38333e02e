/*
 * Holds the target digits that spass.check compares against and rolls them when Play is clicked.
 * Two flags are saved to PlayerPrefs every frame. "ng" hides RatePanel once ngClose sets it to 1.
 * "sss" records that the saved panel has been seen, so later plays call round.changeRound
 * directly.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class start : MonoBehaviour {

	public GameObject RatePanel;
	public int ngAct;

	public GameObject RateButton;
	public GameObject SavedPanel;
	public GameObject ssAct;
	public bool ssActive;
	public int ssSave;
	public GameObject menu;
	public GameObject shop;
	public round round;
	public pause pause;

	public int TargetDigit1;
	public int TargetDigit2;
	public int TargetDigit3;
	public int TargetDigit4;

	// Use this for initialization
	void Start () {
		// A missing key reads as 0, so a first run shows the rate panel and, on Play, the saved
		// panel.
		ssSave = PlayerPrefs.GetInt ("sss");
		ngAct = PlayerPrefs.GetInt ("ng");
	}

	public void ShowSavedPanel(){
		ssActive = true;
	}
	public void OpenRateLink(){
		Application.OpenURL("market://details?id=com.CalreNix.SCP2D&hl");
	}
	public void ngClose(){
		ngAct = 1;
	}
	public void OpenShop(){
		menu.SetActive (false);
		shop.SetActive (true);
	}
	public void OnPlayClicked(){
		TargetDigit1 = UnityEngine.Random.Range (1, 10);
		TargetDigit2 = UnityEngine.Random.Range (1, 10);
		TargetDigit3 = UnityEngine.Random.Range (1, 10);
		TargetDigit4 = UnityEngine.Random.Range (1, 10);
		menu.SetActive (false);
		if (ssSave == 1) {
			round.changeRound ();
		} else if(ssSave == 0) {
			ShowSavedPanel ();
		}
	}

	// Update is called once per frame
	void Update () {
		PlayerPrefs.SetInt ("sss", ssSave);
		PlayerPrefs.SetInt ("ng", ngAct);
		if (ngAct == 0) {
			RatePanel.SetActive (true);
		} else {
			RatePanel.SetActive (false);
		}

		if (ssActive == true) {
			SavedPanel.SetActive (true);
		} else {
			SavedPanel.SetActive (false);
		}
		// The saved panel stays up until ssAct becomes inactive; then it closes, sets pause.ch13
		// and stores ssSave as 1.
		if (ssActive == true) {
			if (ssAct.activeSelf == true) {
				
			} else {
				ssActive = false;
				pause.ch13 = true;
				ssSave = 1;
			}
		}
	}
}
