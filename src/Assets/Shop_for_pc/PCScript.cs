/*
 * Runs the PC shop: six PCs, each with a price, a level requirement and a PlayerPrefs ownership
 * flag, PC1 to PC6. Update reloads Money, MoneySell and Level from PlayerPrefs every frame. It
 * then enables a buy button only when money, level and an unset flag allow it, and marks the PCs
 * already bought. Each buy method takes the price from money, adds it to the MoneySell total,
 * saves both keys and the flag, and requests an interstitial ad, which OnAdLoaded shows.
 * PlayerPrefs holds the shared state; the int fields are caches that are overwritten every frame.
 */
using UnityEngine;
using UnityEngine.UI;
using GoogleMobileAds;
using GoogleMobileAds.Api;

public class PCScript : MonoBehaviour {
 	
	/// <summary>
	/// Ad unit id passed to every InterstitialAd that the buy methods create.
	/// </summary>
	private const string adUnitId = "YOUR_PC_INTERSTITIAL_AD_UNIT_ID";
    public Text nameShop;
	public Text m1;
    public Text m2;
    public Text m3;
    public Text m4;
    public Text m5;
    public Text m6;
	public Text model;
	public Text procc;
	public Text oppam;
	public Text videopam;
	public Text bonus;
	public Text jdisk;
    public Button m11;
    public Button m22;
    public Button m33;
    public Button m44;
    public Button m55;
    public Button m66;
    /// <summary>
    /// Panel holding the PC list. OpenPC shows it and ClosePC hides it, and each of them also sets
    /// the shared nameShop title.
    /// </summary>
    public GameObject PCWindows;
    /// <summary>
    /// Shared spec popup. Each inf method fills the same six text fields and shows the popup;
    /// CloseInf hides it.
    /// </summary>
    public GameObject Inforamtion;
    /// <summary>
    /// Cache of PlayerPrefs "Money". Update reloads it every frame, and a buy writes the reduced
    /// value straight back, so the next reload finds the same number.
    /// </summary>
    public int MoneyPC;
    public int LevelPC;
    /// <summary>
    /// Running total of money spent, read from and saved to PlayerPrefs "MoneySell".
    /// </summary>
    public int mmin;
    /// <summary>
    /// l1 to l6 are shown while the matching PC is not bought and hidden once its flag is 1.
    /// </summary>
    public GameObject l1;
	public GameObject l2;
	public GameObject l3;
	public GameObject l4;
	public GameObject l5;
    public GameObject l6;
    /// <summary>
    /// The interstitial most recently created. Each buy replaces it, and OnAdLoaded shows whichever
    /// one is stored here.
    /// </summary>
    private InterstitialAd ad;

    public void CloseInf()
    {
        Inforamtion.SetActive(false);
    }


	public void OpenPC()
	{	
        nameShop.text = "компы";
        PCWindows.SetActive(true);
	}

	public void ClosePC()
	{	
        nameShop.text = "магазин";
        PCWindows.SetActive(false);

    }
    /// <summary>
    /// inf1 to inf6 differ only in their spec strings. Because the popup is shared, opening one
    /// replaces the text of the one opened before it.
    /// </summary>
    public void inf1()
    {
        Inforamtion.SetActive(true);
        model.text = "Strog";
        procc.text = "intel i3";
        videopam.text = "512mb";
        oppam.text = "1gb";
        jdisk.text = "128g";
        bonus.text = "нету";
    }
    public void inf2()
    {
        Inforamtion.SetActive(true);
        model.text = "Merlod";
        procc.text = "intel i3";
        videopam.text = "1gb";
        oppam.text = "4gb";
        jdisk.text = "512gb";
        bonus.text = "нету";
    }
    public void inf3()
    {
        Inforamtion.SetActive(true);
        model.text = "Laxo";
        procc.text = "intel i5";
        videopam.text = "2gb";
        oppam.text = "8gb";
        jdisk.text = "512gb";
        bonus.text = "нету";
    }
    public void inf4()
    {
        Inforamtion.SetActive(true);
        model.text = "Zicro";
        procc.text = "intel i7";
        videopam.text = "4gb";
        oppam.text = "16gb";
        jdisk.text = "1t";
        bonus.text = "+5к за установку винды";
    }
    public void inf5()
    {
        Inforamtion.SetActive(true);
        model.text = "Parcon";
        procc.text = "intel i7";
        videopam.text = "8gb";
        oppam.text = "32gb";
        jdisk.text = "2t";
        bonus.text = "+15к за создание сайтов";
    }
    public void inf6()
    {
        Inforamtion.SetActive(true);
        model.text = "HdayPC";
        procc.text = "intel i7";
        videopam.text = "16gb";
        oppam.text = "64gb";
        jdisk.text = "2t";
        bonus.text = "+30к за ремонт компов";
    }
    /// <summary>
    /// Checks money only, not level or the PC1 flag; Update enforces those by keeping m11
    /// non-interactable. Example: 15000 money becomes 3000, and MoneySell grows by 12000.
    /// </summary>
    public void buy1()
    {
        if (MoneyPC >= 12000)
        {
            MoneyPC = MoneyPC - 12000;
            mmin = mmin + 12000;
              // Saving does not wait for the ad. The interstitial is shown later, from OnAdLoaded,
              // once loading finishes.
              ad = new InterstitialAd(adUnitId);
              AdRequest request = new AdRequest.Builder().Build();
              ad.LoadAd(request);
              ad.OnAdLoaded += OnAdLoaded;
            // Writing these keys makes the purchase visible to Update here and to ProcheeScript,
            // which reads PC1 and Money.
            PlayerPrefs.SetInt("MoneySell", mmin);
            PlayerPrefs.SetInt("Money", MoneyPC);
            PlayerPrefs.SetInt("PC1", 1);
        }
    }
    /// <summary>
    /// Same steps as buy1, with price 68000 and flag PC2. buy3 to buy6 repeat the pattern with
    /// their own price and flag.
    /// </summary>
    public void buy2()
    {
        if (MoneyPC >= 68000)
        {
            MoneyPC = MoneyPC - 68000;
            mmin = mmin + 68000;
              ad = new InterstitialAd(adUnitId);
              AdRequest request = new AdRequest.Builder().Build();
              ad.LoadAd(request);
              ad.OnAdLoaded += OnAdLoaded;
            PlayerPrefs.SetInt("MoneySell", mmin);
            PlayerPrefs.SetInt("Money", MoneyPC);
            PlayerPrefs.SetInt("PC2", 1);
        }
    }
    public void buy3()
    {
        if (MoneyPC >= 124000)
        {
            MoneyPC = MoneyPC - 124000;
            mmin = mmin + 124000;
              ad = new InterstitialAd(adUnitId);
              AdRequest request = new AdRequest.Builder().Build();
              ad.LoadAd(request);
              ad.OnAdLoaded += OnAdLoaded;
            PlayerPrefs.SetInt("MoneySell", mmin);
            PlayerPrefs.SetInt("Money", MoneyPC);
            PlayerPrefs.SetInt("PC3", 1);
        }
    }
    public void buy4()
    {
        if (MoneyPC >= 279000)
        {
            MoneyPC = MoneyPC - 279000;
            mmin = mmin + 279000;
              ad = new InterstitialAd(adUnitId);
              AdRequest request = new AdRequest.Builder().Build();
              ad.LoadAd(request);
              ad.OnAdLoaded += OnAdLoaded;
            PlayerPrefs.SetInt("MoneySell", mmin);
            PlayerPrefs.SetInt("Money", MoneyPC);
            PlayerPrefs.SetInt("PC4", 1);
        }
    }
    public void buy5()
    {
        if (MoneyPC >= 680000)
        {
            MoneyPC = MoneyPC - 680000;
            mmin = mmin + 680000;
              ad = new InterstitialAd(adUnitId);
              AdRequest request = new AdRequest.Builder().Build();
              ad.LoadAd(request);
              ad.OnAdLoaded += OnAdLoaded;
            PlayerPrefs.SetInt("MoneySell", mmin);
            PlayerPrefs.SetInt("Money", MoneyPC);
            PlayerPrefs.SetInt("PC5", 1);
        }
    }
    public void buy6()
    {
        if (MoneyPC >= 990000)
        {
            MoneyPC = MoneyPC - 990000;
            mmin = mmin + 990000;
              ad = new InterstitialAd(adUnitId);
              AdRequest request = new AdRequest.Builder().Build();
              ad.LoadAd(request);
              ad.OnAdLoaded += OnAdLoaded;
            PlayerPrefs.SetInt("MoneySell", mmin);
            PlayerPrefs.SetInt("Money", MoneyPC);
            PlayerPrefs.SetInt("PC6", 1);
        }
    }

/// <summary>
/// Shows the interstitial held in ad, which is the one created by the latest buy.
/// </summary>
public void OnAdLoaded(object sender, System.EventArgs args){
      ad.Show();
    }
    /// <summary>
    /// Polling PlayerPrefs every frame keeps the buttons and labels in step with money, level and
    /// flags changed by any script, by the next frame at the latest.
    /// </summary>
    void Update() {
        mmin = PlayerPrefs.GetInt("MoneySell");
        MoneyPC = PlayerPrefs.GetInt("Money");
        LevelPC = PlayerPrefs.GetInt("Level");
        // A missing PC1 key reads as 0, so a PC never bought counts as available. Example: Money
        // 70000 with Level 8 enables m11 but not m22, which needs Level 10.
        if (MoneyPC >= 12000 && LevelPC >= 5 && PlayerPrefs.GetInt("PC1")==0){
            m11.interactable = true;
        }
        else
        {
            m11.interactable = false;
        }
        if (MoneyPC >= 68000 && LevelPC >= 10 && PlayerPrefs.GetInt("PC2")==0)
        {
            m22.interactable = true;
        }
        else
        {
            m22.interactable = false;
        }
        if (MoneyPC >= 124000 && LevelPC >= 15 && PlayerPrefs.GetInt("PC3") == 0)
        {
            m33.interactable = true;
        }
        else
        {
            m33.interactable = false;
        }
        // The money and level gates are 12000/5, 68000/10, 124000/15, 279000/20, 680000/30 and
        // 990000/50.
        if (MoneyPC >= 279000 && LevelPC >= 20 && PlayerPrefs.GetInt("PC4") == 0)
        {
            m44.interactable = true;
        }
        else
        {
            m44.interactable = false;
        }

        if (MoneyPC >= 680000 && LevelPC >= 30 && PlayerPrefs.GetInt("PC5") == 0)
        {
            m55.interactable = true;
        }
        else
        {
            m55.interactable = false;
        }

        if (MoneyPC >= 990000 && LevelPC >= 50 && PlayerPrefs.GetInt("PC6") == 0)
        {
            m66.interactable = true;
        }
        else
        {
            m66.interactable = false;
        }
        // A bought PC gets the "Куплено" label and its l object is hidden. If the flag returns to
        // 0, only the l object is shown again; the label text is not reset here.
        if (PlayerPrefs.GetInt("PC1") == 1)
        {
            m1.text = "Куплено";
            l1.SetActive(false);
        }
        else
        {
            l1.SetActive(true);
        }
        if (PlayerPrefs.GetInt("PC2") == 1)
        {
            m2.text = "Куплено";
            l2.SetActive(false);
        }
        else
        {
            l2.SetActive(true);
        }
        if (PlayerPrefs.GetInt("PC3") == 1)
        {
            m3.text = "Куплено";
            l3.SetActive(false);
        }
        else
        {
            l3.SetActive(true);
        }
        if (PlayerPrefs.GetInt("PC4") == 1)
        {
            m4.text = "Куплено";
            l4.SetActive(false);
        }
        else
        {
            l4.SetActive(true);
        }

        if (PlayerPrefs.GetInt("PC5") == 1)
        {
            m5.text = "Куплено";
            l5.SetActive(false);
        }
        else
        {
            l5.SetActive(true);
        }
        if (PlayerPrefs.GetInt("PC6") == 1)
        {
            m6.text = "Куплено";
            l6.SetActive(false);
        }
        else
        {
            l6.SetActive(true);
        }
    }
}
