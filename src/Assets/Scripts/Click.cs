/*
 * Keeps three counters, saved as "Click", "Click1" and "Click2", that follow the "Eat", "Sleep"
 * and "Happy" stats, and shows end-of-game panels from them. click1 lowers each counter by 1 while
 * its stat is 0, raises it by 3 otherwise, and saves all three. Every frame, Update reloads the
 * counters, pins a counter to 4 while its stat is above 0, and sets "HPOne" to 1 once any counter
 * reaches 0. It also shows the two money totals and hides job overlays as "Level" rises.
 */
using UnityEngine;
using UnityEngine.UI;

public class Click : MonoBehaviour {
	public Text moneyBuy;
	public Text moneySell;

	public GameObject click;
	public GameObject test;
	public GameObject endgame;
	public GameObject endone;

	public int clicks;
	public int clicks1;
	public int clicks2;

	public int moneyStat1;
	public int moneyStat2;

	public int hp;

	public GameObject list;
	public GameObject off; 
	public GameObject web;
	public GameObject bir; 

	// Use this for initialization
	void Start () {
		// The fields start from the saved counters so click1 continues from the last session;
		// missing keys start at 0.
		clicks = PlayerPrefs.GetInt ("Click");
		clicks1 = PlayerPrefs.GetInt ("Click1");
		clicks2 = PlayerPrefs.GetInt ("Click2");
	}

	public void click1() {
		// Example: with Eat 0, Sleep 50, Happy 0 and counters at 5, 5, 5, one call leaves them at
		// 4, 8, 4.
		if (PlayerPrefs.GetInt ("Eat") == 0) {
			clicks --;
		}
		else {
			clicks += 3;
		}


		if (PlayerPrefs.GetInt ("Sleep") == 0) {
			clicks1 --;
		}
		else {
			clicks1 += 3;
		}


		if (PlayerPrefs.GetInt ("Happy") == 0) {
			clicks2 --;
		}
		else {
			clicks2 += 3;
		}

		PlayerPrefs.SetInt ("Click", clicks);
		PlayerPrefs.SetInt ("Click1", clicks1);
		PlayerPrefs.SetInt ("Click2", clicks2);
	}

	public void click2() {
		// The three checks are independent, and each shows endgame only when its saved counter is
		// exactly 3.
		if (PlayerPrefs.GetInt ("Click") == 3) {
			endgame.SetActive(true);
		}

		if (PlayerPrefs.GetInt ("Click1") == 3) {
			endgame.SetActive(true);
		}

		if (PlayerPrefs.GetInt ("Click2") == 3) {
			endgame.SetActive(true);
		}
	}

	public void ends () {
		endgame.SetActive (false);
	}

	public void end1 () {
		// Wipes every PlayerPrefs key, which resets all stats, money and ownership flags, then
		// reloads the first scene in build order.
		PlayerPrefs.DeleteAll ();
		Application.LoadLevel (0);
	}

	// Update is called once per frame
	void Update () {
		if (PlayerPrefs.GetInt ("HPOne") == 1 && PlayerPrefs.GetInt ("NewGame") == 1) {
			endone.SetActive(true);
		} else {
			endone.SetActive(false);
		}

		hp = PlayerPrefs.GetInt ("HPOne");

		moneyStat1 = PlayerPrefs.GetInt ("MoneySell");
		moneyStat2 = PlayerPrefs.GetInt ("Moner");

		moneyBuy.text = (moneyStat2).ToString ();
		moneySell.text = (moneyStat1).ToString ();

		// In this class HPOne is set only to 1, and only end1's DeleteAll clears it. From the next
		// frame, endone shows while NewGame is also 1.
		if (PlayerPrefs.GetInt ("Click") == 0) {
			PlayerPrefs.SetInt ("HPOne", 1);
		}

		if (PlayerPrefs.GetInt ("Click1") == 0) {
			PlayerPrefs.SetInt ("HPOne", 1);
		}

		if (PlayerPrefs.GetInt ("Click2") == 0) {
			PlayerPrefs.SetInt ("HPOne", 1);
		}

		clicks = PlayerPrefs.GetInt ("Click");
		clicks1 = PlayerPrefs.GetInt ("Click1");
		clicks2 = PlayerPrefs.GetInt ("Click2");

		// These writes come after the fields are reloaded, so a pinned value of 4 reaches the
		// fields on the next frame.
		if (PlayerPrefs.GetInt ("Sleep") > 0) {
			PlayerPrefs.SetInt ("Click1", 4);
		}

		if (PlayerPrefs.GetInt ("Eat") > 0) {
			PlayerPrefs.SetInt ("Click", 4);
		}

		if (PlayerPrefs.GetInt ("Happy") > 0) {
			PlayerPrefs.SetInt ("Click2", 4);
		}

		// Each overlay is hidden at the same level at which Butt enables the matching button.
		if (PlayerPrefs.GetInt ("Level") >= 5) {
			list.SetActive(false);
		} else {
			list.SetActive(true);
		}
		if (PlayerPrefs.GetInt ("Level") >= 10) {
			off.SetActive(false);
		} else {
			off.SetActive(true);
		}
		
		if (PlayerPrefs.GetInt ("Level") >= 20) {
			web.SetActive(false);
		} else {
			web.SetActive(true);
		}
		if (PlayerPrefs.GetInt ("Level") >= 30) {
			bir.SetActive(false);
		} else {
			bir.SetActive(true);
		}
	}
}
