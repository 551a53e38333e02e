/*
 * Persists the scp173shop selection read by hat173 under the "type173" key, loading it at Start
 * and saving every frame.
 */
using UnityEngine;

public class scp173num : MonoBehaviour {

    public int type;

	void Start () {
        type = PlayerPrefs.GetInt("type173");
    }
	
	void Update () {
        PlayerPrefs.SetInt("type173", type);
        PlayerPrefs.Save();
    }
}
