/*
 * Activates Google Play Games as Unity's Social provider at start, then each frame reports
 * leaderboard scores and achievements from PlayerPrefs. The two scores, "Moner" and "MoneySell",
 * are sent only when the saved value exceeds the highest value already sent this session, which
 * money and moneysell track. An achievement is reported at 100 percent on every frame its
 * condition holds, so it is sent again each frame while the condition stays true.
 */
using UnityEngine;
using GooglePlayGames;
using GooglePlayGames.BasicApi;

public class GPSPro : MonoBehaviour {
	private const string ach1 = "ACHIEVEMENT_ID_1";
	private const string ach2 = "ACHIEVEMENT_ID_2";
	private const string ach3 = "ACHIEVEMENT_ID_3";
	private const string ach4 = "ACHIEVEMENT_ID_4";
	private const string ach5 = "ACHIEVEMENT_ID_5";
	private const string ach6 = "ACHIEVEMENT_ID_6";
	private const string ach7 = "ACHIEVEMENT_ID_7";
	private const string scor1 = "LEADERBOARD_ID_1";
	private const string scor2 = "LEADERBOARD_ID_2";

	public int money;
	public int moneysell;
	// Use this for initialization
	void Start () {

		// This must run before any Social call in Update; Unity runs Start before this component's
		// first Update.
		PlayGamesPlatform.Activate();
	}

	void GetTheAch(string id) {
		
		// Progress of 100.0 marks the achievement as complete; the callback logs on success and
		// ignores failure.
		Social.ReportProgress(id, 100.0, (bool success) => {
			if (success) {
				
				print("Получено достижение: " + id);
			}
		});
	}

	void Update() {
		// money starts at 0, so the first positive Moner value is sent. For example, saved values
		// of 500 and then 800 send two scores, while a later drop to 300 sends nothing.
		if (money < PlayerPrefs.GetInt ("Moner")) {
			money = PlayerPrefs.GetInt ("Moner");

			Social.ReportScore(money, scor1, (bool success) => {
				if (success){
					print ("Удачно добавлен в таблицу рекордов");
				}
			});
		}

		if (moneysell < PlayerPrefs.GetInt ("MoneySell")) {
			moneysell = PlayerPrefs.GetInt ("MoneySell");
			
			Social.ReportScore(moneysell, scor2, (bool success) => {
				if (success){
					print ("Удачно добавлен в таблицу рекордов");
				}
			});
		}

		if (PlayerPrefs.GetInt ("mamka") >= 1) {
			GetTheAch (ach1);
		}

		// Any match reports ach2, so it fires when at least one of Mb1 through Mb7 is exactly 1. A
		// value of 2 or more does not count here, unlike Butt's check of at least 1.
		if (PlayerPrefs.GetInt ("Mb1") == 1) {
			GetTheAch (ach2);
		} else if (PlayerPrefs.GetInt ("Mb2") == 1) {
			GetTheAch (ach2);
		} else if (PlayerPrefs.GetInt ("Mb3") == 1) {
			GetTheAch (ach2);
		} else if (PlayerPrefs.GetInt ("Mb4") == 1) {
			GetTheAch (ach2);
		} else if (PlayerPrefs.GetInt ("Mb5") == 1) {
			GetTheAch (ach2);
		} else if (PlayerPrefs.GetInt ("Mb6") == 1) {
			GetTheAch (ach2);
		} else if (PlayerPrefs.GetInt ("Mb7") == 1) {
			GetTheAch (ach2);
		}

		if (PlayerPrefs.GetInt ("ho2") == 1) {
			GetTheAch (ach3);
		} else if (PlayerPrefs.GetInt ("ho3") == 1) {
			GetTheAch (ach3);
		} else if (PlayerPrefs.GetInt ("ho4") == 1) {
			GetTheAch (ach3);
		} else if (PlayerPrefs.GetInt ("ho5") == 1) {
			GetTheAch (ach3);
		} else if (PlayerPrefs.GetInt ("ho6") == 1) {
			GetTheAch (ach3);
		}

		if (PlayerPrefs.GetInt ("PC1") == 1) {
			GetTheAch (ach4);
		} else if (PlayerPrefs.GetInt ("PC2") == 1) {
			GetTheAch (ach4);
		} else if (PlayerPrefs.GetInt ("PC3") == 1) {
			GetTheAch (ach4);
		} else if (PlayerPrefs.GetInt ("PC4") == 1) {
			GetTheAch (ach4);
		} else if (PlayerPrefs.GetInt ("PC5") == 1) {
			GetTheAch (ach4);
		} else if (PlayerPrefs.GetInt ("PC6") == 1) {
			GetTheAch (ach4);
		}

		// The Skill keys count at 1 or more, while the ho, PC and In keys must be exactly 1.
		if (PlayerPrefs.GetInt ("Skill1") >= 1) {
			GetTheAch (ach5);
		} else if (PlayerPrefs.GetInt ("Skill2") >= 1) {
			GetTheAch (ach5);
		} else if (PlayerPrefs.GetInt ("Skill3") >= 1) {
			GetTheAch (ach5);
		} else if (PlayerPrefs.GetInt ("Skill4") >= 1) {
			GetTheAch (ach5);
		} else if (PlayerPrefs.GetInt ("Skill5") >= 1) {
			GetTheAch (ach5);
		} else if (PlayerPrefs.GetInt ("Skill6") >= 1) {
			GetTheAch (ach5);
		}

		if (PlayerPrefs.GetInt ("In1") == 1) {
			GetTheAch (ach6);
		} else if (PlayerPrefs.GetInt ("In2") == 1) {
			GetTheAch (ach6);
		} else if (PlayerPrefs.GetInt ("In3") == 1) {
			GetTheAch (ach6);
		} else if (PlayerPrefs.GetInt ("In4") == 1) {
			GetTheAch (ach6);
		}

		// This compares "Money", not the "Moner" value sent to the leaderboard.
		if (PlayerPrefs.GetInt ("Money") >= 1000000) {
			GetTheAch (ach7);
		}
	}
}
