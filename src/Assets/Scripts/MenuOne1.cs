/*
 * Switches between two menu pages when an object named Next1 or Next2 is clicked. On Escape it
 * sets VK to 1, saves and loads scene 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class MenuOne1 : MonoBehaviour {

	public GameObject next;
	public GameObject next1;
	public GameObject menuu1;
	public GameObject menuu2;

    

	// Use this for initialization
	void Start () 
	{
        
    }



	void OnMouseUpAsButton () 
	{
		
		// The same script sits on both buttons, so the object's own name picks the direction; any
		// other name does nothing.
		switch (gameObject.name) 
		{
		case "Next1":
			next.SetActive(false);
			next1.SetActive(true);
			menuu1.SetActive(false);
			menuu2.SetActive(true);
            break;
		case "Next2":
			next.SetActive (true);
			next1.SetActive (false);
			menuu1.SetActive (true);
			menuu2.SetActive (false);
			break;
		}
	}

	// Update is called once per frame
	void Update () 
	{
		if (Input.GetKeyUp (KeyCode.Escape)) 
		{
			PlayerPrefs.SetInt ("VK", 1);
			PlayerPrefs.Save ();
			Application.LoadLevel (0);
		}
	}


}
