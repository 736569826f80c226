/*
 * Runs a seven-phone shop panel backed by PlayerPrefs, with a detail popup and an interstitial ad
 * after each purchase. Update reloads money, spent total and level every frame and enables each
 * buy button only while money and level meet its threshold and its Mb flag is 0; it also marks
 * bought items. The inf methods fill the popup with a phone's specs and bonus text. The buy
 * methods deduct the price, add it to MoneySell, set the Mb flag and request an ad that OnAdLoaded
 * shows. MoneyMenu reads the Mb5, Mb6 and Mb7 flags to add bonus income.
 */
using GoogleMobileAds.Api;
using System;
using UnityEngine;
using UnityEngine.UI;

public class MobScript : MonoBehaviour
{
    /// <summary>
    /// Ad unit used for every interstitial request made by the buy methods.
    /// </summary>
    const string adUnitId = "YOUR_AD_UNIT_ID";

    public Text nameShop;
    public Text m1;
    public Text m2;
    public Text m3;
    public Text m4;
    public Text m5;
    public Text m6;
    public Text m7;

    public Text model;
    public Text diagonal;
    public Text opsys;
    public Text oppam;
    public Text bonus;

    public Button m11;
    public Button m22;
    public Button m33;
    public Button m44;
    public Button m55;
    public Button m66;
    public Button m77;
    
    public GameObject MobWindows;
    public GameObject Inforamtion;

    public int MoneyMob;
	public int LevelMob;
	/// <summary>
	/// Spent total mirrored from the MoneySell key, which InternetScript also updates, so both
	/// shops add to one sum.
	/// </summary>
	public int mmin;

	public GameObject l1;
	public GameObject l2;
	public GameObject l3;
	public GameObject l4;
	public GameObject l5;
	public GameObject l6;
	public GameObject l7;

    /// <summary>
    /// Replaced on every purchase; OnAdLoaded shows whichever ad this field holds when the event
    /// fires, not necessarily the one that raised it.
    /// </summary>
    private InterstitialAd ad;


    /// <summary>
    /// Hides the detail popup opened by any of the inf methods.
    /// </summary>
    public void CloseInf()
    {
        Inforamtion.SetActive(false);
    }

    public void OpenMob()
	{
        nameShop.text = "Мобилы";
        MobWindows.SetActive(true);
	}
	public void CloseMob()
	{
        nameShop.text = "магазин";
        MobWindows.SetActive(false);
	}
    /// <summary>
    /// Each inf method opens the shared popup and overwrites all five fields, so a previously
    /// viewed phone leaves no stale text.
    /// </summary>
    public void inf1()
    {
        Inforamtion.SetActive (true);
        model.text = "Nex";
        diagonal.text = "320x480";
        opsys.text = "android 3.9";
        oppam.text = "256mb";
        bonus.text = "нету";
    }
    public void inf2()
    {
        Inforamtion.SetActive (true);
        model.text = "Idron";
        diagonal.text = "320x480";
        opsys.text = "android 4";
        oppam.text = "512mb";
        bonus.text = "нету";
    }
    public void inf3()
    {
        Inforamtion.SetActive (true);
        model.text = "Toshu";
        diagonal.text = "400x800";
        opsys.text = "android 4.1";
        oppam.text = "1gb";
        bonus.text = "нету";
    }
    public void inf4()
    {
        Inforamtion.SetActive (true);
        model.text = "Vivo";
        diagonal.text = "400x854";
        opsys.text = "android 4.4";
        oppam.text = "2gb";
        bonus.text = "+50 Опыта за каждый клик";
    }
    public void inf5()
    {
        Inforamtion.SetActive (true);
        model.text = "Acra";
        diagonal.text = "600x1024";
        opsys.text = "android 5";
        oppam.text = "3gb";
        // The bonuses described for inf5 to inf7 match the flat amounts MoneyMenu adds when Mb5,
        // Mb6 and Mb7 are set: 120 to list, 600 to off and 2000 to bir.
        bonus.text = "+120р за раздачу листовок";
    }
    public void inf6()
    {
        Inforamtion.SetActive (true);
        model.text = "Astari";
        diagonal.text = "800x1280";
        opsys.text = "android 6";
        oppam.text = "4gb";
        bonus.text = "+600р за установку винды";
    }
    public void inf7()
    {
        Inforamtion.SetActive (true);
        model.text = "HdayMob";
        diagonal.text = "1080x1920";
        opsys.text = "android 7";
        oppam.text = "8gb";
        bonus.text = "+2000р за ремонт компов";
    }

    public void buy1()
	{
		// Only the price is checked; the level and one-time rules come from Update disabling the
		// button. MoneyMob here is the value Update read on the last frame.
		if (MoneyMob >= 1200) 
		{
            MoneyMob = MoneyMob - 1200;
            mmin = mmin + 1200;
            // Builds and requests a fresh interstitial; once it loads, OnAdLoaded displays it.
            ad = new InterstitialAd(adUnitId);
            AdRequest request = new AdRequest.Builder().Build();
            ad.LoadAd(request);
            ad.OnAdLoaded += OnAdLoaded;
            // Saving the spent total, balance and Mb1 flag lets the next Update disable the button
            // and show the bought label.
            PlayerPrefs.SetInt ("MoneySell", mmin);
			PlayerPrefs.SetInt ("Money", MoneyMob);
			PlayerPrefs.SetInt ("Mb1", 1);
		}
	}
	public void buy2()
	{
		if (MoneyMob >= 5000) 
		{
            MoneyMob = MoneyMob - 5000;
            mmin = mmin + 5000;
            ad = new InterstitialAd(adUnitId);
            AdRequest request = new AdRequest.Builder().Build();
            ad.LoadAd(request);
            ad.OnAdLoaded += OnAdLoaded;
            PlayerPrefs.SetInt ("MoneySell", mmin);
			PlayerPrefs.SetInt ("Money", MoneyMob);
			PlayerPrefs.SetInt ("Mb2", 1);
		}
	}
	public void buy3()
	{
		if (MoneyMob >= 9900) 
		{
            MoneyMob = MoneyMob - 9900;
            mmin = mmin + 9900;
            ad = new InterstitialAd(adUnitId);
            AdRequest request = new AdRequest.Builder().Build();
            ad.LoadAd(request);
            ad.OnAdLoaded += OnAdLoaded;
            PlayerPrefs.SetInt ("MoneySell", mmin);
			PlayerPrefs.SetInt ("Money", MoneyMob);
			PlayerPrefs.SetInt ("Mb3", 1);
		}
	}
	public void buy4()
	{
		if (MoneyMob >= 18500) 
		{
            MoneyMob = MoneyMob - 18500;
            mmin = mmin + 18500;
            ad = new InterstitialAd(adUnitId);
            AdRequest request = new AdRequest.Builder().Build();
            ad.LoadAd(request);
            ad.OnAdLoaded += OnAdLoaded;
            PlayerPrefs.SetInt ("MoneySell", mmin);
			PlayerPrefs.SetInt ("Money", MoneyMob);
			PlayerPrefs.SetInt ("Mb4", 1);
		}
	}
	public void buy5()
	{
		if (MoneyMob >= 31900) 
		{
            MoneyMob = MoneyMob - 31900;
            mmin = mmin + 31900;
            ad = new InterstitialAd(adUnitId);
            AdRequest request = new AdRequest.Builder().Build();
            ad.LoadAd(request);
            ad.OnAdLoaded += OnAdLoaded;
            PlayerPrefs.SetInt ("MoneySell", mmin);
			PlayerPrefs.SetInt ("Money", MoneyMob);
			PlayerPrefs.SetInt ("Mb5", 1);
		}
	}
	public void buy6()
	{
		if (MoneyMob >= 57000) 
		{
            MoneyMob = MoneyMob - 57000;
            mmin = mmin + 57000;
            ad = new InterstitialAd(adUnitId);
            AdRequest request = new AdRequest.Builder().Build();
            ad.LoadAd(request);
            ad.OnAdLoaded += OnAdLoaded;
            PlayerPrefs.SetInt ("MoneySell", mmin);
			PlayerPrefs.SetInt ("Money", MoneyMob);
			PlayerPrefs.SetInt ("Mb6", 1);
		}
	}
	public void buy7()
	{
		if (MoneyMob >= 120000) 
		{
            MoneyMob = MoneyMob - 120000;
            mmin = mmin + 120000;
            ad = new InterstitialAd(adUnitId);
            AdRequest request = new AdRequest.Builder().Build();
            ad.LoadAd(request);
            ad.OnAdLoaded += OnAdLoaded;
            PlayerPrefs.SetInt ("MoneySell", mmin);
			PlayerPrefs.SetInt ("Money", MoneyMob);
			PlayerPrefs.SetInt ("Mb7", 1);
		}
	}

    /// <summary>
    /// Load handler attached by every buy method; shows the ad currently held in the field.
    /// </summary>
    public void OnAdLoaded(object sender, System.EventArgs args)
    {
        ad.Show();
    }

	// Update is called once per frame
	void Update ()
    {
        // All state is re-read from PlayerPrefs each frame, so changes made by other scripts or by
        // the buy methods appear on the next frame.
        mmin = PlayerPrefs.GetInt("MoneySell");
        MoneyMob = PlayerPrefs.GetInt ("Money");
		LevelMob = PlayerPrefs.GetInt ("Level");
		// Button gating checks price, minimum level and that the phone is not yet bought. Minimum
		// levels are 3, 7, 10, 15, 15, 20 and 30 for phones one to seven. For example, 6000 money
		// at level 8 enables only the first two, and only if they are unbought.
		if (MoneyMob >=  1200 && LevelMob >= 3 && PlayerPrefs.GetInt ("Mb1") == 0) 
		{
			m11.interactable = true;
		}
		else
		{
			m11.interactable = false;
		}
		if (MoneyMob >= 5000 && LevelMob >= 7 && PlayerPrefs.GetInt ("Mb2") == 0) 
		{
			m22.interactable = true;
		}
		else
		{
			m22.interactable = false;
		}
		if (MoneyMob >= 9900 && LevelMob >= 10 && PlayerPrefs.GetInt ("Mb3") == 0) 
		{
			m33.interactable = true;
		}
		else
		{
			m33.interactable = false;
		}
		if (MoneyMob >= 18500 && LevelMob >= 15 && PlayerPrefs.GetInt ("Mb4") == 0) 
		{
			m44.interactable = true;
		}
		else
		{
			m44.interactable = false;
		}
		if (MoneyMob >= 31900 && LevelMob >= 15 && PlayerPrefs.GetInt ("Mb5") == 0) 
		{
			m55.interactable = true;
		}
		else
		{
			m55.interactable = false;
		}
		if (MoneyMob >= 57000 && LevelMob >= 20 && PlayerPrefs.GetInt ("Mb6") == 0) 
		{
			m66.interactable = true;
		}
		else
		{
			m66.interactable = false;
		}
		if (MoneyMob >= 120000 && LevelMob >= 30 && PlayerPrefs.GetInt ("Mb7") == 0) 
		{
			m77.interactable = true;
		}
		else
		{
			m77.interactable = false;
		}
		// Once a phone's flag is 1, its label reads as bought and its l object is hidden;
		// otherwise the l object is shown.
		if (PlayerPrefs.GetInt ("Mb1") == 1) 
		{
			m1.text = "Куплено";
			l1.SetActive (false);
		} else {
			l1.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("Mb2") == 1) 
		{
			m2.text = "Куплено";
			l2.SetActive (false);
		} else {
			l2.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("Mb3") == 1) 
		{
			m3.text = "Куплено";
			l3.SetActive (false);
		} else {
			l3.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("Mb4") == 1) 
		{
			m4.text = "Куплено";
			l4.SetActive (false);
		} else {
			l4.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("Mb5") == 1) 
		{
			m5.text = "Куплено";
			l5.SetActive (false);
		} else {
			l5.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("Mb6") == 1) 
		{
			m6.text = "Куплено";
			l6.SetActive (false);
		} else {
			l6.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("Mb7") == 1) 
		{
			m7.text = "Куплено";
			l7.SetActive (false);
		} else {
			l7.SetActive (true);
		}

    }



}
