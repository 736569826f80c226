/*
 * Keeps the "Eat" stat between 0 and 100 in PlayerPrefs. Dosh, Pel and Kafe add a random amount
 * only when "Money" meets their threshold, capped at 100. Every other method subtracts a random
 * amount, floored at 0, and each one saves the result. Update reloads Eat from PlayerPrefs and
 * shows it each frame, so changes written by other scripts are picked up before the next call.
 */
using UnityEngine;
using UnityEngine.UI;

public class EatMenu : MonoBehaviour {
	public int Eat;

	public Text eatText;

	public GameObject ends;
	// Use this for initialization
	void Start () {

	}

	public void Dosh () {
		if (PlayerPrefs.GetInt ("Money") >= 22) {
			// Random.Range with int arguments excludes the upper bound, so this adds 3 to 6.
			Eat+= Random.Range(3,7);
		}

		// Example: Eat 98 plus 5 gives 103, which is clamped to 100 before saving.
		if (Eat > 100) {
			Eat = 100;
		}

		PlayerPrefs.SetInt ("Eat", Eat);
	}

	public void Pel () {
		if (PlayerPrefs.GetInt ("Money") >= 110) {
			Eat+= Random.Range(25,45);
		}
		
		if (Eat > 100) {
			Eat = 100;
		}

		PlayerPrefs.SetInt ("Eat", Eat);
	}

	public void Kafe () {
		if (PlayerPrefs.GetInt ("Money") >= 500) {
			Eat+= Random.Range(50,80);
		}
		
		if (Eat > 100) {
			Eat = 100;
		}

		PlayerPrefs.SetInt ("Eat", Eat);
	}

	public void sleep4h () {
		// This subtracts 12 to 19. For example, Eat 10 minus 15 gives -5, which is stored as 0.
		Eat-= Random.Range(12,20);
		
		if (Eat <= 0) {
			Eat = 0;
		}

		PlayerPrefs.SetInt ("Eat", Eat);
	}

	public void sleep8h () {
		Eat-= Random.Range(28,45);

		if (Eat <= 0) {
			Eat = 0;
		}

		PlayerPrefs.SetInt ("Eat", Eat);
	}

	public void tel () {
		Eat-= Random.Range(2,5);

		if (Eat <= 0) {
			Eat = 0;
		}

		PlayerPrefs.SetInt ("Eat", Eat);
	}

	public void game () {
		Eat-= Random.Range(6,18);

		if (Eat <= 0) {
			Eat = 0;
		}

		PlayerPrefs.SetInt ("Eat", Eat);
	}

	public void rpg () {
		Eat-= Random.Range(22,35);

		if (Eat <= 0) {
			Eat = 0;
		}

		PlayerPrefs.SetInt ("Eat", Eat);
	}

	public void pab () {
		Eat-= Random.Range(35,45);

		if (Eat <= 0) {
			Eat = 0;
		}

		PlayerPrefs.SetInt ("Eat", Eat);
	}

	public void but () {
		Eat-= Random.Range(4,7);

		if (Eat <= 0) {
			Eat = 0;
		}

		PlayerPrefs.SetInt ("Eat", Eat);
	}

	public void list () {
		Eat-= Random.Range(9,14);

		if (Eat <= 0) {
			Eat = 0;
		}

		PlayerPrefs.SetInt ("Eat", Eat);
	}

	public void off () {
		Eat-= Random.Range(18,28);

		if (Eat <= 0) {
			Eat = 0;
		}
		PlayerPrefs.SetInt ("Eat", Eat);
	}

	public void web () {
		Eat-= Random.Range(29,36);

		if (Eat <= 0) {
			Eat = 0;
		}
		PlayerPrefs.SetInt ("Eat", Eat);
	}

	public void bir () {
		Eat-= Random.Range(39,45);

		if (Eat <= 0) {
			Eat = 0;
		}
		PlayerPrefs.SetInt ("Eat", Eat);
	}

	// Update is called once per frame
	void Update () {
		Eat = PlayerPrefs.GetInt ("Eat");

		eatText.text = (Eat).ToString ();
	}
}
