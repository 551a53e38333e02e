/*
 * Controls the shop screen: ext() hides end and shop and shows menu, the three Select methods set
 * tog to 1, 2 or 3, and Update shows the matching pair of panels while hiding the other two pairs.
 * It also writes the localized exit hint and the current bestScore each frame.
 */
using UnityEngine.UI;
using UnityEngine;

public class shopen : MonoBehaviour {

	public round stats;
	public Text score, shp, shp1;
	public language lng;
	public int tog;

	public GameObject end;
	public GameObject menu;
	public GameObject shop;
	public GameObject scp096, scp096v, scp173, scp173v, cd, cdv;

	public void ext(){
		this.end.SetActive(false);
		menu.SetActive(true);
		shop.SetActive(false);
	}

	public void SelectCdTab(){
		tog = 1;
	}

	public void SelectScp173Tab(){
		tog = 2;
	}

	public void SelectScp096Tab(){
		tog = 3;
	}

	void Start () {
		
	}
	
	void Update () {
		// Only lang values 1 and 2 set the hint, and only tog 1 to 3 switch panels; other values
		// leave them unchanged.
		if(lng.lang == 1){
			shp.text = "Нажмите чтобы выйти";
		}
		if(lng.lang == 2){
			shp.text = "Click to exit"; 
		}

		if(tog == 1){
			cd.SetActive(true);
			cdv.SetActive(true);
			scp173.SetActive(false);
			scp173v.SetActive(false);
			scp096.SetActive(false);
			scp096v.SetActive(false);
		}

		if(tog == 2){
			cd.SetActive(false);
			cdv.SetActive(false);
			scp173.SetActive(true);
			scp173v.SetActive(true);
			scp096.SetActive(false);
			scp096v.SetActive(false);
		}

		if(tog == 3){
			cd.SetActive(false);
			cdv.SetActive(false);
			scp173.SetActive(false);
			scp173v.SetActive(false);
			scp096.SetActive(true);
			scp096v.SetActive(true);
		}

		score.text = "" + stats.bestScore;
	}
}
