/*
 * Raises or lowers the "Happy" stat in PlayerPrefs by a random amount for each activity and shows
 * it. Gains are saved without a cap and losses stop at 0. Update reloads the value each frame and
 * clamps only the local copy to 100, so a saved value above 100 stays until the next method writes
 * the clamped copy back.
 */
using UnityEngine;
using UnityEngine.UI;

public class HappyMenu : MonoBehaviour {
	public int Happy;
	public int mmr;

	public Text happyText;

	// Use this for initialization
	void Start () {
		mmr = PlayerPrefs.GetInt ("mmr");
	}

	public void tel () {
		Happy += Random.Range(3,8);

		PlayerPrefs.SetInt ("Happy", Happy);
	}

	public void game () {
		Happy += Random.Range(7,20);

		PlayerPrefs.SetInt ("Happy", Happy);
	}

	public void rpg () {
		Happy += Random.Range(30,45);

		PlayerPrefs.SetInt ("Happy", Happy);
	}

	public void pab () {
		Happy += Random.Range(50,68);

		PlayerPrefs.SetInt ("Happy", Happy);

		// pab also counts its uses in "mmr", which Start loads so the count carries over between
		// sessions.
		mmr ++;

		PlayerPrefs.SetInt ("mmr", mmr);
	}

	public void but () {
		Happy -= Random.Range(2,5);

		if (Happy < 0) {
			Happy = 0;
		}

		PlayerPrefs.SetInt ("Happy", Happy);
	}

	public void list () {
		Happy -= Random.Range(8,13);

		if (Happy < 0) {
			Happy = 0;
		}

		PlayerPrefs.SetInt ("Happy", Happy);
	}

	public void off () {
		Happy -= Random.Range(18,25);

		if (Happy < 0) {
			Happy = 0;
		}

		PlayerPrefs.SetInt ("Happy", Happy);
	}

	public void web () {
		Happy -= Random.Range(27,34);

		if (Happy < 0) {
			Happy = 0;
		}

		PlayerPrefs.SetInt ("Happy", Happy);
	}

	public void bir () {
		Happy -= Random.Range(36,44);

		if (Happy < 0) {
			Happy = 0;
		}

		PlayerPrefs.SetInt ("Happy", Happy);
	}

	// Update is called once per frame
	void Update () {
		Happy = PlayerPrefs.GetInt ("Happy");
		
		if (Happy > 100) {
			Happy = 100;
		}

		happyText.text = (Happy).ToString ();
	}
}
