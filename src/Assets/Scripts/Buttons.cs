/*
 * Toggles two panel sets when this object's collider is clicked: the name "Menu" shows mw and me
 * and hides the rest, "Menu1" reverses that, and any other name does nothing.
 */
using UnityEngine;

public class Buttons : MonoBehaviour {
	public GameObject mq;

	public GameObject mw;
	public GameObject me;
	public GameObject menu1;
	public GameObject next;
	
	private void OnMouseUpAsButton() {
		switch (gameObject.name) {
		case "Menu":
			menu1.SetActive(false); next.SetActive(false); mq.SetActive(false); mw.SetActive(true); me.SetActive(true);
			break;

		case "Menu1":
			menu1.SetActive(true); next.SetActive(true); mq.SetActive(true); mw.SetActive(false); me.SetActive(false); 
			break;
		}
	}
}
