using UnityEngine;

/// <summary>
/// The pause between encounters: an ending encounter sets one of the flags, and 50 frames later the
/// flags are cleared and what comes next starts.
/// </summary>
public class pause : MonoBehaviour {

	public bool ch, ch1, ch6, ch8, ch9, ch10, ch11, ch13;
	public round round;
	public Scp106Trap Scp106Trap;
	public EscapeEnding EscapeEnding;
	public RescueEnding RescueEnding;
	public Scp895Interaction Scp895Interaction;
	public int time;

	// Update is called once per frame
	void Update () {
		if (ch || ch1 || ch6 || ch8 || ch9 || ch10 || ch11 || ch13) {
			if (time < 50) {
				time += 1;
			} else if (time >= 50) {
				time = 0;
				// Alarm or shock in the door choices
				if (ch1) {
					Scp106Trap.isAct = true;
				}
				// Gate B exit
				if (ch6) {
					EscapeEnding.isAct = true;
				}
				// Gate A exit
				if (ch11) {
					RescueEnding.isAct = true;
				}
				// Walked up to SCP-895
				if (ch9) {
					Scp895Interaction.isAct = true;
				}
				// The keypad code matched: the card for gate A
				if (ch10) {
					round.key5 = true;
				}
				if (ch || ch8 || ch10 || ch13) {
					round.changeRound ();
				}
				ch = false;
				ch1 = false;
				ch6 = false;
				ch8 = false;
				ch9 = false;
				ch10 = false;
				ch11 = false;
				ch13 = false;
			}
		}
	}
}
