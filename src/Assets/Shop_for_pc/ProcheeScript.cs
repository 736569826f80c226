/*
 * Runs the "прочее" shop: a first game for 500, a PS for 25000, and free Steam, Dota and CS
 * entries. Each is tracked by a PlayerPrefs flag: Game, PS, Steam, Dota or CS. Update reloads
 * Money and MoneySell every frame and sets each button from those flags, from the PC1 to PC6 flags
 * that PCScript writes, and from the In1 to In4 flags. Paid buys take money and add to MoneySell;
 * every buy sets its flag and requests an interstitial, which OnAdLoaded shows. Steam has to be
 * installed before Dota and CS unlock.
 */
using UnityEngine;
using UnityEngine.UI;
using GoogleMobileAds;
using GoogleMobileAds.Api;

public class ProcheeScript : MonoBehaviour
{
	/// <summary>
	/// Ad unit id for every interstitial the buy methods create.
	/// </summary>
	private const string adUnitId = "YOUR_OTHER_INTERSTITIAL_AD_UNIT_ID";
    public Text nameShop;
    /// <summary>
    /// Body text of the shared info popup. Each inf method replaces it with one item's description.
    /// </summary>
    public Text infHome;
    public Text p1;
    public Text p2;
    public Text p3;
    public Text p4;
    public Text p5;
    public Button p11;
    public Button p22;
    public Button p33;
    public Button p44;
    public Button p55;

    /// <summary>
    /// Item list panel. OpenP shows it; CloseP1 hides it and sets the nameShop title back.
    /// </summary>
    public GameObject PWindows;
    public GameObject Inforamtion;
    /// <summary>
    /// Cache of PlayerPrefs "Money", reloaded every Update and written back after a paid buy.
    /// </summary>
    public int MoneyP;
    public int LevelP;
    /// <summary>
    /// Running spend total kept in PlayerPrefs "MoneySell", the same key that PCScript adds to.
    /// </summary>
    public int mmin;
    /// <summary>
    /// Latest interstitial. Each buy replaces it before OnAdLoaded shows it.
    /// </summary>
    private InterstitialAd ad;

    /// <summary>
    /// Hides only the info popup; CloseP1 is the method that closes the shop panel.
    /// </summary>
    public void CloseP()
    {
        Inforamtion.SetActive(false);
    }


    public void OpenP()
    {
        nameShop.text = "прочее";
        PWindows.SetActive(true);
    }

    public void CloseP1()
    {
        nameShop.text = "магазин";
        PWindows.SetActive(false);

    }
    /// <summary>
    /// Every inf method opens the same popup, so only the text chosen last is visible.
    /// </summary>
    public void inf1()
    {
        Inforamtion.SetActive(true);
        infHome.text = "Тебе точно нужно купить первую игру. Цена: 500р.";
    }
    public void inf2()
    {
        Inforamtion.SetActive(true);
        infHome.text = "Пришло время скачать стим.";
    }
    public void inf3()
    {
        Inforamtion.SetActive(true);
        infHome.text = "Скачал стим? Ну тогда скорей устанавливай дотку.";
    }
    public void inf4()
    {
        Inforamtion.SetActive(true);
        infHome.text = "Скачал стим? Ну тогда скорей устанавливай CS.";
    }
    public void inf5()
    {
        Inforamtion.SetActive(true);
        infHome.text = "Плойка ни когда не помешает задроту.";
    }
    /// <summary>
    /// Checks money only; Update enforces the PC requirement and the unset Game flag through p11.
    /// Example: 600 money becomes 100, and MoneySell grows by 500.
    /// </summary>
    public void buy1()
    {
        if (MoneyP >= 500)
        {
            MoneyP = MoneyP - 500;
            mmin = mmin + 500;
              ad = new InterstitialAd(adUnitId);
              AdRequest request = new AdRequest.Builder().Build();
              ad.LoadAd(request);
              ad.OnAdLoaded += OnAdLoaded;
            PlayerPrefs.SetInt("MoneySell", mmin);
            PlayerPrefs.SetInt("Money", MoneyP);
            PlayerPrefs.SetInt("Game", 1);
        }
    }
    /// <summary>
    /// PS purchase for 25000. Unlike the game it needs no PC, which matches the money-only gate on
    /// p55.
    /// </summary>
    public void buy5()
    {
        if (MoneyP >= 25000)
        {
            MoneyP = MoneyP - 25000;
            mmin = mmin + 25000;
              ad = new InterstitialAd(adUnitId);
              AdRequest request = new AdRequest.Builder().Build();
              ad.LoadAd(request);
              ad.OnAdLoaded += OnAdLoaded;
            PlayerPrefs.SetInt("MoneySell", mmin);
            PlayerPrefs.SetInt("Money", MoneyP);
            PlayerPrefs.SetInt("PS", 1);
        }
    }
    /// <summary>
    /// Free: money does not change. It only sets Steam and requests an ad; Update gates this button
    /// on owning a PC and having an In flag set.
    /// </summary>
    public void buy2()
    {
      ad = new InterstitialAd(adUnitId);
      AdRequest request = new AdRequest.Builder().Build();
      ad.LoadAd(request);
      ad.OnAdLoaded += OnAdLoaded;
        PlayerPrefs.SetInt("Steam", 1);
    }
    /// <summary>
    /// Free CS install. p44 becomes interactable only once Steam is 1.
    /// </summary>
    public void buy4()
    {
      ad = new InterstitialAd(adUnitId);
      AdRequest request = new AdRequest.Builder().Build();
      ad.LoadAd(request);
      ad.OnAdLoaded += OnAdLoaded;
        PlayerPrefs.SetInt("CS", 1);
    }
    /// <summary>
    /// Free Dota install, gated on Steam in the same way as CS.
    /// </summary>
    public void buy3()
    {
      ad = new InterstitialAd(adUnitId);
      AdRequest request = new AdRequest.Builder().Build();
      ad.LoadAd(request);
      ad.OnAdLoaded += OnAdLoaded;
        PlayerPrefs.SetInt("Dota", 1);
    }
/// <summary>
/// Shows the interstitial held in ad, which is the one created by the latest buy.
/// </summary>
public void OnAdLoaded(object sender, System.EventArgs args){
      ad.Show();
    }
    void Update()
    {
        // Reloading from PlayerPrefs every frame picks up money and flags changed by PCScript or
        // by any other script.
        mmin = PlayerPrefs.GetInt("MoneySell");
        MoneyP = PlayerPrefs.GetInt("Money");
        LevelP = PlayerPrefs.GetInt("Level");
        // The PS gate depends on money only: 24999 disables p55 and 25000 enables it. The bought
        // case is handled further down.
        if (MoneyP < 25000)
        {
            p55.interactable = false;
        }
        else
        {
            p55.interactable = true;
        }
            //game
            if (PlayerPrefs.GetInt("PC1") == 1 && MoneyP >= 500 && PlayerPrefs.GetInt("Game") == 0)
        {
            p11.interactable = true;
        }
        else if (PlayerPrefs.GetInt("PC2") == 1 && MoneyP >= 500 && PlayerPrefs.GetInt("Game") == 0)
        {
            p11.interactable = true;
        }
        else if (PlayerPrefs.GetInt("PC3") == 1 && MoneyP >= 500 && PlayerPrefs.GetInt("Game") == 0)
        {
            p11.interactable = true;
        }
        else if (PlayerPrefs.GetInt("PC4") == 1 && MoneyP >= 500 && PlayerPrefs.GetInt("Game") == 0)
        {
            p11.interactable = true;
        }
        else if (PlayerPrefs.GetInt("PC5") == 1 && MoneyP >= 500 && PlayerPrefs.GetInt("Game") == 0)
        {
            p11.interactable = true;
        }
        else if (PlayerPrefs.GetInt("PC6") == 1 && MoneyP >= 500 && PlayerPrefs.GetInt("Game") == 0)
        {
            p11.interactable = true;
        }
        else
        {
            p11.interactable = false;
        }
      //steam
      if (PlayerPrefs.GetInt("PC1") == 1 && PlayerPrefs.GetInt("In1") == 1 && PlayerPrefs.GetInt("Steam") == 0)
        {
            p22.interactable = true;
        }
        else if (PlayerPrefs.GetInt("PC1") == 1 && PlayerPrefs.GetInt("In2") == 1 && PlayerPrefs.GetInt("Steam") == 0)
        {
            p22.interactable = true;
        }
        else if (PlayerPrefs.GetInt("PC1") == 1 && PlayerPrefs.GetInt("In3") == 1 && PlayerPrefs.GetInt("Steam") == 0)
        {
            p22.interactable = true;
        }
        else if (PlayerPrefs.GetInt("PC1") == 1 && PlayerPrefs.GetInt("In4") == 1 && PlayerPrefs.GetInt("Steam") == 0)
        {
            p22.interactable = true;
        }
        else if (PlayerPrefs.GetInt("PC2") == 1 && PlayerPrefs.GetInt("In1") == 1 && PlayerPrefs.GetInt("Steam") == 0)
        {
            p22.interactable = true;
        }
        else if (PlayerPrefs.GetInt("PC2") == 1 && PlayerPrefs.GetInt("In2") == 1 && PlayerPrefs.GetInt("Steam") == 0)
        {
            p22.interactable = true;
        }
        else if (PlayerPrefs.GetInt("PC2") == 1 && PlayerPrefs.GetInt("In3") == 1 && PlayerPrefs.GetInt("Steam") == 0)
        {
            p22.interactable = true;
        }
        else if (PlayerPrefs.GetInt("PC2") == 1 && PlayerPrefs.GetInt("In4") == 1 && PlayerPrefs.GetInt("Steam") == 0)
        {
            p22.interactable = true;
        }
        else if (PlayerPrefs.GetInt("PC3") == 1 && PlayerPrefs.GetInt("In1") == 1 && PlayerPrefs.GetInt("Steam") == 0)
        {
            p22.interactable = true;
        }
        else if (PlayerPrefs.GetInt("PC3") == 1 && PlayerPrefs.GetInt("In2") == 1 && PlayerPrefs.GetInt("Steam") == 0)
        {
            p22.interactable = true;
        }
        else if (PlayerPrefs.GetInt("PC3") == 1 && PlayerPrefs.GetInt("In3") == 1 && PlayerPrefs.GetInt("Steam") == 0)
        {
            p22.interactable = true;
        }
        else if (PlayerPrefs.GetInt("PC3") == 1 && PlayerPrefs.GetInt("In4") == 1 && PlayerPrefs.GetInt("Steam") == 0)
        {
            p22.interactable = true;
        }
        else if (PlayerPrefs.GetInt("PC4") == 1 && PlayerPrefs.GetInt("In1") == 1 && PlayerPrefs.GetInt("Steam") == 0)
        {
            p22.interactable = true;
        }
        else if (PlayerPrefs.GetInt("PC4") == 1 && PlayerPrefs.GetInt("In2") == 1 && PlayerPrefs.GetInt("Steam") == 0)
        {
            p22.interactable = true;
        }
        else if (PlayerPrefs.GetInt("PC4") == 1 && PlayerPrefs.GetInt("In3") == 1 && PlayerPrefs.GetInt("Steam") == 0)
        {
            p22.interactable = true;
        }
        else if (PlayerPrefs.GetInt("PC4") == 1 && PlayerPrefs.GetInt("In4") == 1 && PlayerPrefs.GetInt("Steam") == 0)
        {
            p22.interactable = true;
        }
        else if (PlayerPrefs.GetInt("PC5") == 1 && PlayerPrefs.GetInt("In1") == 1 && PlayerPrefs.GetInt("Steam") == 0)
        {
            p22.interactable = true;
        }
        else if (PlayerPrefs.GetInt("PC5") == 1 && PlayerPrefs.GetInt("In2") == 1 && PlayerPrefs.GetInt("Steam") == 0)
        {
            p22.interactable = true;
        }
        else if (PlayerPrefs.GetInt("PC5") == 1 && PlayerPrefs.GetInt("In3") == 1 && PlayerPrefs.GetInt("Steam") == 0)
        {
            p22.interactable = true;
        }
        else if (PlayerPrefs.GetInt("PC5") == 1 && PlayerPrefs.GetInt("In4") == 1 && PlayerPrefs.GetInt("Steam") == 0)
        {
            p22.interactable = true;
        }
        else if (PlayerPrefs.GetInt("PC6") == 1 && PlayerPrefs.GetInt("In1") == 1 && PlayerPrefs.GetInt("Steam") == 0)
        {
            p22.interactable = true;
        }
        else if (PlayerPrefs.GetInt("PC6") == 1 && PlayerPrefs.GetInt("In2") == 1 && PlayerPrefs.GetInt("Steam") == 0)
        {
            p22.interactable = true;
        }
        else if (PlayerPrefs.GetInt("PC6") == 1 && PlayerPrefs.GetInt("In3") == 1 && PlayerPrefs.GetInt("Steam") == 0)
        {
            p22.interactable = true;
        }
        else if (PlayerPrefs.GetInt("PC6") == 1 && PlayerPrefs.GetInt("In4") == 1 && PlayerPrefs.GetInt("Steam") == 0)
        {
            p22.interactable = true;
        }
        else
        {
            p22.interactable = false;
        }
        // Dota needs only Steam installed and its own flag unset; there is no money or PC check.
        // CS below works the same way.
        if (PlayerPrefs.GetInt("Steam") == 1 && PlayerPrefs.GetInt("Dota") == 0){
            p33.interactable = true;
        }
        else
        {
            p33.interactable = false;
        }
        if (PlayerPrefs.GetInt("Steam") == 1 && PlayerPrefs.GetInt("CS") == 0)
        {
            p44.interactable = true;
        }
        else
        {
            p44.interactable = false;
        }
        // These blocks run after the gates above, so they decide the final state for the frame.
        if (PlayerPrefs.GetInt("Game") == 1)
        {
            p1.text = "Игра куплена";
            p11.interactable = false;
        }
          // This is what keeps p55 disabled after the PS is bought, since the gate above enables
          // it on money alone.
          if (PlayerPrefs.GetInt("PS") == 1)
        {
            p5.text = "PS куплена";
            p55.interactable = false;
        }
        // When Steam is 1 the chain above has already left p22 off; this block adds the label.
        if (PlayerPrefs.GetInt("Steam") == 1)
        {
            p2.text = "Приложение СТИМ скачено";
            p22.interactable = false;
        }
        // Dota and CS only change labels here. Once their flag is 1, their own gates have already
        // disabled p33 and p44.
        if (PlayerPrefs.GetInt("Dota") == 1)
        {
            p3.text = "Дотка установлена";
        }
        if (PlayerPrefs.GetInt("CS") == 1)
        {
            p4.text = "CS установлена";
        }

    }
   

}
