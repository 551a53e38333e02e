/*
 * Keeps the selection index that classDshop writes and hatD reads: type is loaded from the "typed"
 * PlayerPrefs key at Start and written back and saved every frame.
 */
using UnityEngine;

public class classDnum : MonoBehaviour {

    public int type;

	void Start () {
        type = PlayerPrefs.GetInt("typed");
    }
	
	void Update () {
        PlayerPrefs.SetInt("typed", type);
        PlayerPrefs.Save();
    }
}
