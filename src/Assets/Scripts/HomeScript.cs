/*
 * Runs a six-tier housing shop. In Update each tier's button is enabled by a "Money" threshold, a
 * "Level" threshold and its own "ho1" to "ho6" flag still being 0. buy2 to buy6 recheck the
 * balance, subtract their price, save "Money" and set their flag to 1; buy1 saves the balance
 * unchanged and sets ho1. Each purchase also starts loading an interstitial ad that is shown once
 * it loads. MoneyMob is refreshed every frame, so the buy methods act on the balance read in the
 * latest Update. The remaining methods change the shop title, open or close the home window, and
 * fill the information panel.
 */
using UnityEngine;
using UnityEngine.UI;
using GoogleMobileAds.Api;

public class HomeScript : MonoBehaviour {
	private const string adUnitId = "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX";
	/// <summary>
	/// Holds the most recent interstitial. Each purchase replaces it, and OnAdLoaded shows whatever
	/// ad this field holds when the event fires.
	/// </summary>
	private InterstitialAd ad; 

	public Text nameShop;

	public Text infHome;

	public Text h1;
	public Text h2;
	public Text h3;
	public Text h4;
	public Text h5;
	public Text h6;

	public Button h11;
	public Button h22;
	public Button h33;
	public Button h44;
	public Button h55;
	public Button h66;

	public GameObject HomeWindows;
	public GameObject Inforamtion;
	public int MoneyMob;
	public int LevelMob;

	public GameObject l1;
	public GameObject l2;
	public GameObject l3;
	public GameObject l4;
	public GameObject l5;

	public void CloseInf() {
		Inforamtion.SetActive (false);
	}

	public void OpenHome() {
		nameShop.text = "жилье";
		HomeWindows.SetActive (true);
	}

	public void CloseHome() {
		nameShop.text = "магазин";
		HomeWindows.SetActive (false);
	}

	public void inf1 () {
		Inforamtion.SetActive (true);
		infHome.text = "Наверное каждый задрот живет с мамой пока не купит себе хату.";
	}

	public void inf2 () {
		Inforamtion.SetActive (true);
		infHome.text = "Пора уже съехать от мамы и снять себе комнату. Запомни, что за каждые 750 кликов, у тебя будет отниматься 10 тыс. р.";
	}

	public void inf3 () {
		Inforamtion.SetActive (true);
		infHome.text = "Не вечно же снимать комнату. Ты можешь купить себе однокомнатную квартиру. Цена: 1лям 200тыс. р.";
	}

	public void inf4 () {
		Inforamtion.SetActive (true);
		infHome.text = "Однушки тебе не хватает? Тогда ты можешь купить двухкомнатную кваритру. Цена: 2ляма 500тыс. р.";
	}

	public void inf5 () {
		Inforamtion.SetActive (true);
		infHome.text = "Некуда девать деньги? Хочешь большой дом? Ну тогда пора покупать пентхаус. Цена: 125лямов.";
	}

	public void inf6 () {
		Inforamtion.SetActive (true);
		infHome.text = "Я уверен, что ты хочешь себе остров. Но, чтобы его купить, тебе нужно накопить 900лямов.";
	}

	public void buy1 () {
		if (MoneyMob >= 0) {
			ad = new InterstitialAd(adUnitId);
			AdRequest request = new AdRequest.Builder()
				.Build();
			
			ad.LoadAd(request);
			ad.OnAdLoaded += OnAdLoaded;
			
			// With MoneyMob at least 0 this writes the balance back unchanged, so buy1 only
			// records ho1.
			PlayerPrefs.SetInt ("Money", MoneyMob);
			PlayerPrefs.SetInt ("ho1", 1);
		}
	}

	public void buy2 () {
		if (MoneyMob >= 10000) {
			// Example: a balance of 15000 leaves 5000, which is saved to "Money" along with ho2
			// set to 1. Update then disables h22 because ho2 is no longer 0.
			MoneyMob -= 10000;
			ad = new InterstitialAd(adUnitId);
			AdRequest request = new AdRequest.Builder()
				.Build();
			
			ad.LoadAd(request);
			ad.OnAdLoaded += OnAdLoaded;
			
			PlayerPrefs.SetInt ("Money", MoneyMob);
			PlayerPrefs.SetInt ("ho2", 1);
		}
	}

	public void buy3 () {
		if (MoneyMob >= 1200000) {
			MoneyMob -= 1200000;
			ad = new InterstitialAd(adUnitId);
			AdRequest request = new AdRequest.Builder()
				.Build();
			
			ad.LoadAd(request);
			ad.OnAdLoaded += OnAdLoaded;
			
			PlayerPrefs.SetInt ("Money", MoneyMob);
			PlayerPrefs.SetInt ("ho3", 1);
		}
	}

	public void buy4 () {
		if (MoneyMob >= 2500000) {
			MoneyMob -= 2500000;
			ad = new InterstitialAd(adUnitId);
			AdRequest request = new AdRequest.Builder()
				.Build();
			
			ad.LoadAd(request);
			ad.OnAdLoaded += OnAdLoaded;
			
			PlayerPrefs.SetInt ("Money", MoneyMob);
			PlayerPrefs.SetInt ("ho4", 1);
		}
	}

	public void buy5 () {
		if (MoneyMob >= 125000000) {
			MoneyMob -= 125000000;
			ad = new InterstitialAd(adUnitId);
			AdRequest request = new AdRequest.Builder()
				.Build();
			
			ad.LoadAd(request);
			ad.OnAdLoaded += OnAdLoaded;
			
			PlayerPrefs.SetInt ("Money", MoneyMob);
			PlayerPrefs.SetInt ("ho5", 1);
		}
	}

	public void buy6 () {
		// 900000000 and every other price here fit in an int, whose maximum is 2147483647.
		if (MoneyMob >= 900000000) {
			MoneyMob -= 900000000;
			ad = new InterstitialAd(adUnitId);
			AdRequest request = new AdRequest.Builder()
				.Build();
			
			ad.LoadAd(request);
			ad.OnAdLoaded += OnAdLoaded;
			
			PlayerPrefs.SetInt ("Money", MoneyMob);
			PlayerPrefs.SetInt ("ho6", 1);
		}
	}

	/// <summary>
	/// Each buy method subscribes this handler; it shows the ad held in the field, which is the
	/// latest one created.
	/// </summary>
	public void OnAdLoaded(object sender, System.EventArgs args) {
		ad.Show ();
	}

	// Update is called once per frame
	void Update () {
		// Reading these every frame keeps MoneyMob in step with other scripts, and the buy methods
		// use it instead of reading PlayerPrefs themselves.
		MoneyMob = PlayerPrefs.GetInt ("Money");
		LevelMob = PlayerPrefs.GetInt ("Level");

		//Inter - Moment
		if (MoneyMob >= 0 && LevelMob >= 0 && PlayerPrefs.GetInt("ho1") == 0) {
			// Each button needs the money, the level and an unset flag. For example, h33 needs
			// Money 1200000, Level 10 and ho3 still 0, and it stays disabled while ho3 is 1.
			h11.interactable = true;
		} else {
			h11.interactable = false;
		}

		if (MoneyMob >= 10000 && LevelMob >= 5 && PlayerPrefs.GetInt("ho2") == 0) {
			h22.interactable = true;
		} else {
			h22.interactable = false;
		}

		if (MoneyMob >= 1200000 && LevelMob >= 10 && PlayerPrefs.GetInt("ho3") == 0) {
			h33.interactable = true;
		} else {
			h33.interactable = false;
		}

		if (MoneyMob >= 2500000 && LevelMob >= 15 && PlayerPrefs.GetInt("ho4") == 0) {
			h44.interactable = true;
		} else {
			h44.interactable = false;
		}

		if (MoneyMob >= 125000000 && LevelMob >= 25 && PlayerPrefs.GetInt("ho5") == 0) {
			h55.interactable = true;
		} else {
			h55.interactable = false;
		}

		if (MoneyMob >= 900000000 && LevelMob >= 50 && PlayerPrefs.GetInt("ho6") == 0) {
			h66.interactable = true;
		} else {
			h66.interactable = false;
		}

		// h1's text changes only when ho1 is 1 and is not reset here. ho2 to ho6 also hide l1 to
		// l5, which stay visible while their flag is unset.
		if (PlayerPrefs.GetInt ("ho1") == 1) {
			h1.text = "Ты живешь с мамой";
		}

		if (PlayerPrefs.GetInt ("ho2") == 1) {
			h2.text = "Ты снимаешь комнату";
			l1.SetActive(false);
		} else {
			l1.SetActive(true);
		}

		if (PlayerPrefs.GetInt ("ho3") == 1) {
			h3.text = "Однушка куплена";
			l2.SetActive(false);
		} else {
			l2.SetActive(true);
		}

		if (PlayerPrefs.GetInt ("ho4") == 1) {
			h4.text = "Двушка куплена";
			l3.SetActive(false);
		} else {
			l3.SetActive(true);
		}

		if (PlayerPrefs.GetInt ("ho5") == 1) {
			h5.text = "Пентхаус в твоём распоряжении";
			l4.SetActive(false);
		} else {
			l4.SetActive(true);
		}

		if (PlayerPrefs.GetInt ("ho6") == 1) {
			h6.text = "У тебя есть свой остров";
			l5.SetActive(false);
		} else {
			l5.SetActive(true);
		}
	}
}
