/*
 * When the object carrying this script is clicked and that object is named "Shop", it shows the
 * shop panel and its item objects, fills the title from PlayerPrefs "ss", and hides menum.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShopMenu : MonoBehaviour {
    public GameObject shopmenu;
	public GameObject nameshop;
	public GameObject shop1;
	public GameObject shop11;
	public GameObject shop2;
	public GameObject shop3;
	public GameObject shop4;
	public GameObject shop5;
    public GameObject menum;
    public Text names;



	void OnMouseUpAsButton(){
		// The switch is on this object's own name, so a copy of this script attached to any other
		// object does nothing when clicked.
		switch (gameObject.name) {

		case "Shop":
        {
            names.text = PlayerPrefs.GetString("ss");
            shopmenu.SetActive(true);
			nameshop.SetActive (true);
			shop11.SetActive (true);
			shop1.SetActive (true);
			shop2.SetActive (true);
			shop3.SetActive (true);
			shop4.SetActive (true);
			shop5.SetActive (true);
      menum.SetActive(false);
			break;
}
		}

	}
void Update () {

    }
}
