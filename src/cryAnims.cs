/*
 * Wraps this object's Animator so other scripts can set or clear its isClk bool and restart the
 * Roll state from its start; blinck does both.
 */
using UnityEngine;

public class cryAnims : MonoBehaviour {
	public void blinck(){
		GetComponent<Animator> ().SetBool("isClk", false);
		GetComponent<Animator> ().Play ("Roll", -1, 0f);
	}
	public void blinck1(){
		GetComponent<Animator> ().SetBool("isClk", false);
	}
	public void unblinck(){
		GetComponent<Animator> ().SetBool("isClk", true);
	}
	public void PlayRoll(){
		GetComponent<Animator> ().Play ("Roll", -1, 0f);
	}


	void Start () {
		
	}
	
	void Update () {
		
	}
}
