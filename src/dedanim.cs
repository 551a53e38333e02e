/*
 * Wraps this object's Animator with two bools, isClk for the left side and isCl for the right.
 * Each reset clears its bool and restarts Roll from its start. Scp049Trap drives one instance for
 * the player's pick and one posed from rnd.
 */
using UnityEngine;

public class dedanim : MonoBehaviour {
	public void blinck(){
		GetComponent<Animator> ().SetBool("isClk", false);
		GetComponent<Animator> ().Play ("Roll", -1, 0f);
	}
	public void unblinck(){
		GetComponent<Animator> ().SetBool("isClk", true);
	}
	public void PlayLeft(){
		GetComponent<Animator> ().SetBool("isClk", true);
	}
	public void ResetLeft(){
		GetComponent<Animator> ().SetBool("isClk", false);
		GetComponent<Animator> ().Play ("Roll", -1, 0f);
	}
	public void PlayRight(){
		GetComponent<Animator> ().SetBool("isCl", true);
	}
	public void ResetRight(){
		GetComponent<Animator> ().SetBool("isCl", false);
		GetComponent<Animator> ().Play ("Roll", -1, 0f);
	}


	void Start () {
		
	}
	
	void Update () {
		
	}
}
