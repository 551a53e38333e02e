using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// lang 1 is Russian, 2 English, from the system language. end is the game-over text that the
/// encounters write their death line into.
/// </summary>
public class language : MonoBehaviour {

	public int lang;
	public Text end;

	void Start () {
		if (Application.systemLanguage == SystemLanguage.Russian) {
			lang = 1;
		} else {
			lang = 2;
		}
	}
}
