/*
 * Seeds the starting PlayerPrefs for a new game and shows a banner ad. When "NewGame" reads 0 (a
 * missing key also reads 0), Start wipes every key and writes the starting stats and 1000 money,
 * then loads a smart banner at the bottom of the screen. Update writes the same starting values
 * again whenever "NewGG" is 0.
 */
using UnityEngine;
using GoogleMobileAds;
using GoogleMobileAds.Api;
public class Play : MonoBehaviour {
    private const string adUnitId = "YOUR_BANNER_AD_UNIT_ID";
    // Use this for initialization
    public int qwe;
    private InterstitialAd ad;
    void Start () {
        if (PlayerPrefs.GetInt("NewGame") == 0)
        {
            // DeleteAll runs before seeding, so keys from an earlier game, such as the PC and item
            // flags, do not survive.
            PlayerPrefs.DeleteAll();
            PlayerPrefs.SetInt("NewGame", 1);
            PlayerPrefs.SetInt("Sleep", 50);
            PlayerPrefs.SetInt("Eat", 50);
            PlayerPrefs.SetInt("Happy", 50);
            PlayerPrefs.SetInt("Money", 1000);
            PlayerPrefs.SetInt("Click", 4);
            PlayerPrefs.SetInt("Click1", 4);
            PlayerPrefs.SetInt("Click2", 4);
            PlayerPrefs.SetInt("HPOne", 0);
            PlayerPrefs.SetInt("NewGame", 1);
            PlayerPrefs.SetInt("Live", 1);
        }
   
        BannerView bannerView = new BannerView(adUnitId, AdSize.SmartBanner, AdPosition.Bottom);
        AdRequest request = new AdRequest.Builder().Build();
        bannerView.LoadAd(request);

    }
    /// <summary>
    /// This only deletes. NewGG then reads 0, so the next Update writes the starting values back
    /// and sets NewGG and NewGame to 1.
    /// </summary>
    public void NewGame()
    {
        PlayerPrefs.DeleteAll();
    }
    // Update is called once per frame
    void Update () {
        // qwe exposes the current NewGG value as a public field.
        qwe = PlayerPrefs.GetInt("NewGG");
        // Start never sets NewGG, so after a wipe in Start this block also runs in the first
        // Update, rewriting the values Start has just set.
        if (PlayerPrefs.GetInt("NewGG") == 0)
        {
            PlayerPrefs.SetInt("Sleep", 50);
            PlayerPrefs.SetInt("Eat", 50);
            PlayerPrefs.SetInt("Happy", 50);
            PlayerPrefs.SetInt("Money", 1000);
            PlayerPrefs.SetInt("Click", 4);
            PlayerPrefs.SetInt("Click1", 4);
            PlayerPrefs.SetInt("Click2", 4);
            PlayerPrefs.SetInt("HPOne", 0);
            PlayerPrefs.SetInt("NewGG", 1);
            PlayerPrefs.SetInt("NewGame", 1);
            PlayerPrefs.SetInt("Live", 1);
            

        }

    }
}
