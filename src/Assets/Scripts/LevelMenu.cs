/*
 * Adds experience on each click to PlayerPrefs and shows the level, which Update rereads from the
 * saved keys every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelMenu : MonoBehaviour {
	public int Level;
	public int Exp;

	public Text levelText;

	// Use this for initialization
	void Start () {

	}

	public void click () {
		int exp = 10;

		if (PlayerPrefs.GetInt ("Mb4") == 1) {
			exp += 50;
		}

		if (PlayerPrefs.GetInt ("Skill6") == 1) {
			// Doubling follows the bonus, so with both keys set a click gives (10+50)*2 = 120.
			exp *= 2;
		}

		Exp += exp;
		PlayerPrefs.SetInt ("Exp", Exp);

		Level = Exp / 100;
		PlayerPrefs.SetInt ("Level", Level);
	}

	// Update is called once per frame
	void Update () {
		Exp = PlayerPrefs.GetInt ("Exp");
		Level = PlayerPrefs.GetInt ("Level");

		levelText.text = (Level).ToString ();
	}
}
