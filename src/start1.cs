using UnityEngine;

public class start1 : MonoBehaviour {

	public GameObject obj;

	// Use this for initialization
	void Start () {

	}

	// Update is called once per frame
	void Update () {
		// obj must carry an Animator with a controller assigned, or Update throws every frame.
		Animator animator = obj.GetComponent<Animator> ();
		float time;
		RuntimeAnimatorController ac = animator.runtimeAnimatorController;
		for (int i = 0; i < ac.animationClips.Length; i++) {             
			time = ac.animationClips [i].length;
		}
	}
}
