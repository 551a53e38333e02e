/*
 * Persists the scp096shop selection read by hat096 under the "typed096" key, loading at Start and
 * saving every frame.
 */
using UnityEngine;

public class scp096num : MonoBehaviour {

    public int type;

    void Start()
    {
        type = PlayerPrefs.GetInt("typed096");
    }

    void Update()
    {
        PlayerPrefs.SetInt("typed096", type);
        PlayerPrefs.Save();
    }
}
