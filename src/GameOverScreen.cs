/*
 * Drives the game-over screen: Update counts frames while end is active and copies round.score and
 * round.bestScore into the two labels every frame. ResetGame only acts once that count reaches 40.
 * It then swaps finish for menu, hides all 22 icons, clears score and the round flags, zeroes the
 * candy bowl counters and restarts the count.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameOverScreen : MonoBehaviour {

	public GameObject end;
	public int time;
	public scpicon icon1;
	public scpicon icon2;
	public scpicon icon3;
	public scpicon icon4;
	public scpicon icon5;
	public scpicon icon6;
	public scpicon icon7;
	public scpicon icon8;
	public scpicon icon9;
	public scpicon icon10;
	public scpicon icon11;
	public scpicon icon12;
	public scpicon icon13;
	public scpicon icon14;
	public scpicon icon15;
	public scpicon icon16;
	public scpicon icon17;
	public scpicon icon18;
	public scpicon icon19;
	public scpicon icon20;
	public scpicon icon21;
	public scpicon icon22;
	public scp330 CandyBowl;
	public Text score;
	public Text bestScore;
	public GameObject finish;
	public GameObject menu;
	public round round;

	public void ResetGame(){
		// Calls that arrive within the first 40 frames of end being shown do nothing. time is not
		// reset anywhere else here, so it keeps rising until a reset goes through.
		if (time >= 40) {
			finish.SetActive (false);
			menu.SetActive (true);
			icon1.isView = 0;
			icon2.isView = 0;
			icon3.isView = 0;
			icon4.isView = 0;
			icon5.isView = 0;
			icon6.isView = 0;
			icon7.isView = 0;
			icon8.isView = 0;
			icon9.isView = 0;
			icon10.isView = 0;
			icon11.isView = 0;
			icon12.isView = 0;
			icon13.isView = 0;
			icon14.isView = 0;
			icon15.isView = 0;
			icon16.isView = 0;
			icon17.isView = 0;
			icon18.isView = 0;
			icon19.isView = 0;
			icon20.isView = 0;
			icon21.isView = 0;
			icon22.isView = 0;
			round.score = 0;
			round.doorControll = true;
			round.scp079 = false;
			round.scp860 = false;
			round.key5 = false;
			round.apt = false;
			CandyBowl.typ1 = 0;
			CandyBowl.typ = 0;
			time = 0;
		}
	}

	void Start () {
		
	}
	
	void Update () {
		if (end.activeInHierarchy) {
			time += 1;
		}
		score.text = round.score + "";
		bestScore.text = round.bestScore + "";
	}
}
