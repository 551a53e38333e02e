using UnityEngine;

/// <summary>
/// The run: score, best score and the flags the encounters share. changeRound starts one encounter
/// drawn at random.
/// </summary>
public class round : MonoBehaviour {

	public int score;
	public int bestScore;
	public int toadd;
	public bool wSnd;
	public bool doorControll;
	public bool scp079;
	public bool scp860;
	public bool key5;
	public bool apt;

	public blink blink;
	public BlinkTrap BlinkTrap;
	public second second;
	public crystal crystal;
	public crystal card;
	public crystal door;
	public controllroom controllroom;
	public TerminalHazard TerminalHazard;
	public gatea gatea;
	public gateb gateb;
	public MaskHazard MaskHazard;
	public PlagueDoctorHazard PlagueDoctorHazard;
	public Scp049Trap Scp049Trap;
	public scp330 scp330;
	public scp895 scp895;
	public spass spass;
	public DesertEnding DesertEnding;

	public void changeRound(){
		int r = Random.Range (1, 18);
		if (r == 1) {
			blink.isAct = true;
		}
		if (r == 2) {
			BlinkTrap.isAct = true;
		}
		if (r == 3) {
			second.isAct = true;
		}
		if (r == 4) {
			crystal.isAct = true;
		}
		if (r == 5) {
			card.isAct = true;
		}
		if (r == 6) {
			door.isAct = true;
		}
		if (r == 7) {
			controllroom.isAct = true;
		}
		if (r == 8) {
			TerminalHazard.isAct = true;
		}
		if (r == 9) {
			gatea.isAct = true;
		}
		if (r == 10) {
			gateb.isAct = true;
		}
		if (r == 11) {
			MaskHazard.isAct = true;
		}
		// Both door choices read rnd 1 or 2 for the side that is right.
		if (r == 12) {
			PlagueDoctorHazard.rnd = Random.Range (1, 3);
			PlagueDoctorHazard.isAct = true;
		}
		if (r == 13) {
			Scp049Trap.rnd = Random.Range (1, 3);
			Scp049Trap.isAct = true;
		}
		if (r == 14) {
			scp330.isAct = true;
		}
		if (r == 15) {
			scp895.isAct = true;
		}
		if (r == 16) {
			spass.isAct = true;
		}
		if (r == 17) {
			DesertEnding.isAct = true;
		}
	}

	void Start () {
		bestScore = PlayerPrefs.GetInt ("best");
	}

	// Update is called once per frame
	void Update () {
		if (score > bestScore) {
			bestScore = score;
		}
		PlayerPrefs.SetInt ("best", bestScore);
	}
}
