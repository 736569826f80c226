/*
 * Runs the skills screen of the shop. The inf methods fill three description lines, the bb methods
 * open a purchase dialog for one of six skills and record its index in o1, and buy1 then charges
 * that skill's point cost and marks it owned. Points and ownership live in PlayerPrefs under
 * "Ochki" and "Skill1" to "Skill6", and Update reloads both every frame, so a change lasts only if
 * it is also written there. Purchases and kkk request an interstitial ad, which OnAdLoaded shows
 * once it arrives.
 */
using UnityEngine;
using UnityEngine.UI;
using GoogleMobileAds.Api;

public class SkillsScript : MonoBehaviour
{
    /// <summary>
    /// Ad unit identifier passed to every InterstitialAd created in this class.
    /// </summary>
    private const string adUnitId = "YOUR_AD_UNIT_ID";
    public Text nameShop;
    public Text infskill1, infskill2, infskill3;
    public Text s1, s2, s3, s4, s5, s6;
    public Text ochki1, och;
    /// <summary>
    /// Current skill points; overwritten from the "Ochki" key in every Update, so an assignment
    /// elsewhere lasts only if it is also saved.
    /// </summary>
    public int ochki;
    /// <summary>
    /// Index 1 to 6 of the skill whose purchase dialog is open, set by bb1 to bb6; 0 means none,
    /// and buy1 then matches no branch.
    /// </summary>
    public int o1;
    public Button m11, s22, s33, s44, s55, s66, buysk;
    public GameObject SWindows,Inforamtion,nooch,och1;
    /// <summary>
    /// Most recent interstitial; each new request replaces it, and OnAdLoaded shows whatever it
    /// holds.
    /// </summary>
    private InterstitialAd ad;
    public void CloseInf()
    {
        Inforamtion.SetActive(false);
    }
    /// <summary>
    /// Closes the not-enough-points panel and clears the selection, so a later buy1 call does
    /// nothing.
    /// </summary>
    public void NoOch()
    {
        nooch.SetActive(false);
        o1 = 0;
    }
    /// <summary>
    /// Closes the purchase dialog without buying; clearing o1 likewise disarms buy1.
    /// </summary>
    public void NoOch1()
    {
        och1.SetActive(false);
        o1 = 0;
    }
    /// <summary>
    /// Switches the header label to the skills title and shows the skills window; CloseS restores
    /// the shop title and hides it.
    /// </summary>
    public void OpenS()
    {
        nameShop.text = "скиллы";
        SWindows.SetActive(true);
    }
    public void CloseS()
    {
        nameShop.text = "магазин";
        SWindows.SetActive(false);
    }
    /// <summary>
    /// Each inf method opens the info panel and writes the level 1, 2 and 3 descriptions of one
    /// skill, with multipliers 2, 3 and 5 in that order.
    /// </summary>
    public void inf1()
    {
        Inforamtion.SetActive(true);
        infskill1.text = "Позволяет тащить у мамки в 2 раза больше денег";
        infskill2.text = "Позволяет тащить у мамки в 3 раза больше денег";
        infskill3.text = "Позволяет тащить у мамки в 5 раза больше денег";
    }
    public void inf2()
    {
        Inforamtion.SetActive(true);
        infskill1.text = "За раздачу листовок вы получаете в 2 раза больше денег";
        infskill2.text = "За раздачу листовок вы получаете в 3 раза больше денег";
        infskill3.text = "За раздачу листовок вы получаете в 5 раза больше денег";
    }
    public void inf3()
    {
        Inforamtion.SetActive(true);
        infskill1.text = "За установку винды вы получаете в 2 раза больше денег";
        infskill2.text = "За установку винды вы получаете в 3 раза больше денег";
        infskill3.text = "За установку винды вы получаете в 5 раза больше денег";
    }
    public void inf4()
    {
        Inforamtion.SetActive(true);
        infskill1.text = "За разработку сайтов вы получаете в 2 раза больше денег";
        infskill2.text = "За разработку сайтов вы получаете в 3 раза больше денег";
        infskill3.text = "За разработку сайтов вы получаете в 5 раза больше денег";
    }
    public void inf5()
    {
        Inforamtion.SetActive(true);
        infskill1.text = "За ремонт компов вы получаете в 2 раза больше денег";
        infskill2.text = "За ремонт компов вы получаете в 3 раза больше денег";
        infskill3.text = "За ремонт компов вы получаете в 5 раза больше денег";
    }
    public void inf6()
    {
        Inforamtion.SetActive(true);
        infskill1.text = "Получаемый опыт увеличен в 2 раза";
        infskill2.text = "Получаемый опыт увеличен в 3 раза";
        infskill3.text = "Получаемый опыт увеличен в 5 раза";
    }

    //Покупка скиллов
    public void bb1()
    {
        // If "Skill1" is already 1, the buy button is disabled and the text says that levels 2 and
        // 3 are currently PRO-only; otherwise the text shows the 3-point cost. bb2 to bb6 repeat
        // this with costs 5, 7, 10, 15 and 6.
        if (PlayerPrefs.GetInt("Skill1") == 1)
        {
            buysk.interactable = false;
            och.text = "2 и 3 LVL доступны на данный момент в PRO версии";
        }
        else
        {
            buysk.interactable = true;
            och.text = "Нужно 3 очка, чтобы купить этот скилл";
        }
        och1.SetActive(true);
        // Remembers which skill the dialog belongs to; buy1 reads this to pick the cost and the
        // key.
        o1 = 1;
    }
    public void bb2()
    {
        if (PlayerPrefs.GetInt("Skill2") == 1)
        {
            buysk.interactable = false;
            och.text = "2 и 3 LVL доступны на данный момент в PRO версии";
        }
        else
        {
            buysk.interactable = true;
            och.text = "Нужно 5 очков, чтобы купить этот скилл";
        }
        och1.SetActive(true);
        o1 = 2;
    }
    public void bb3()
    {
        if (PlayerPrefs.GetInt("Skill3") == 1)
        {
            buysk.interactable = false;
            och.text = "2 и 3 LVL доступны на данный момент в PRO версии";
        }
        else
        {
            buysk.interactable = true;
            och.text = "Нужно 7 очков, чтобы купить этот скилл";
        }
        och1.SetActive(true);
        o1 = 3;
    }
    public void bb4()
    {
        if (PlayerPrefs.GetInt("Skill4") == 1)
        {
            buysk.interactable = false;
            och.text = "2 и 3 LVL доступны на данный момент в PRO версии";
        }
        else
        {
            buysk.interactable = true;
            och.text = "Нужно 10 очков, чтобы купить этот скилл";
        }
        och1.SetActive(true);
        o1 = 4;
    }
    public void bb5()
    {
        if (PlayerPrefs.GetInt("Skill5") == 1)
        {
            buysk.interactable = false;
            och.text = "2 и 3 LVL доступны на данный момент в PRO версии";
        }
        else
        {
            buysk.interactable = true;
            och.text = "Нужно 15 очков, чтобы купить этот скилл";
        }
        och1.SetActive(true);
        o1 = 5;
    }
    public void bb6()
    {
        if (PlayerPrefs.GetInt("Skill6") == 1)
        {
            buysk.interactable = false;
            och.text = "2 и 3 LVL доступны на данный момент в PRO версии";
        }
        else
        {
            buysk.interactable = true;
            och.text = "Нужно 6 очков, чтобы купить этот скилл";
        }
        och1.SetActive(true);
        o1 = 6;
    }

    /// <summary>
    /// Completes the purchase for the skill in o1. o1 does not change during the method, so only
    /// the block whose o1 test matches can run. With too few points it swaps the dialog for the
    /// nooch panel; otherwise it deducts the cost, saves the points and the skill flag, closes the
    /// dialog and requests an ad. Example: ochki 8 and o1 3 pass 8 &gt;= 7, so ochki becomes 1 and
    /// "Skill3" becomes 1.
    /// </summary>
    public void buy1()
    {
        if (ochki<3 && o1==1)
        {
            nooch.SetActive(true);
            och1.SetActive(false);
        }
        else if (ochki>=3 && o1 == 1)
        {
            ochki -= 3;
            // Saved at once because Update reloads ochki from this key on the next frame.
            PlayerPrefs.SetInt("Ochki", ochki);
            PlayerPrefs.SetInt("Skill1", 1);
            // Only skill 1 sets its label here; Update rewrites all six labels from PlayerPrefs
            // each frame.
            s1.text = "Скрытность (1 LVL)";
            och1.SetActive(false);
            ad = new InterstitialAd(adUnitId);
            AdRequest request = new AdRequest.Builder().Build();
            ad.LoadAd(request);
            ad.OnAdLoaded += OnAdLoaded;
        }

        if (ochki < 5 && o1 == 2)
        {
            nooch.SetActive(true);
            och1.SetActive(false);
        }
        else if (ochki >= 5 && o1 == 2)
        {
            ochki -= 5;
            PlayerPrefs.SetInt("Ochki", ochki);
            PlayerPrefs.SetInt("Skill2", 1);
            och1.SetActive(false);
            ad = new InterstitialAd(adUnitId);
            AdRequest request = new AdRequest.Builder().Build();
            ad.LoadAd(request);
            ad.OnAdLoaded += OnAdLoaded;
        }

        if (ochki < 7 && o1 == 3)
        {
            nooch.SetActive(true);
            och1.SetActive(false);
        }
        else if (ochki >= 7 && o1 == 3)
        {
            ochki -= 7;
            PlayerPrefs.SetInt("Ochki", ochki);
            PlayerPrefs.SetInt("Skill3", 1);
            och1.SetActive(false);
            ad = new InterstitialAd(adUnitId);
            AdRequest request = new AdRequest.Builder().Build();
            ad.LoadAd(request);
            ad.OnAdLoaded += OnAdLoaded;
        }

        if (ochki < 10 && o1 == 4)
        {
            nooch.SetActive(true);
            och1.SetActive(false);
        }
        else if (ochki >= 10 && o1 == 4)
        {
            ochki -= 10;
            PlayerPrefs.SetInt("Ochki", ochki);
            PlayerPrefs.SetInt("Skill4", 1);
            och1.SetActive(false);
            ad = new InterstitialAd(adUnitId);
            AdRequest request = new AdRequest.Builder().Build();
            ad.LoadAd(request);
            ad.OnAdLoaded += OnAdLoaded;
        }

        if (ochki < 15 && o1 == 5)
        {
            nooch.SetActive(true);
            och1.SetActive(false);
        }
        else if (ochki >= 15 && o1 == 5)
        {
            ochki -= 15;
            PlayerPrefs.SetInt("Ochki", ochki);
            PlayerPrefs.SetInt("Skill5", 1);
            och1.SetActive(false);
            ad = new InterstitialAd(adUnitId);
            AdRequest request = new AdRequest.Builder().Build();
            ad.LoadAd(request);
            ad.OnAdLoaded += OnAdLoaded;
        }

        // Skill 6 costs 6 points.
        if (ochki < 6 && o1 == 6)
        {
            nooch.SetActive(true);
            och1.SetActive(false);
        }
        else if (ochki >= 6 && o1 == 6)
        {
            ochki -= 6;
            PlayerPrefs.SetInt("Ochki", ochki);
            PlayerPrefs.SetInt("Skill6", 1);
            och1.SetActive(false);
            ad = new InterstitialAd(adUnitId);
            AdRequest request = new AdRequest.Builder().Build();
            ad.LoadAd(request);
            ad.OnAdLoaded += OnAdLoaded;
        }

    }

    /// <summary>
    /// Requests an ad with no purchase attached; besides showing it on load, it grants points
    /// through OnAdClicked when the ad takes the user out of the app.
    /// </summary>
    public void kkk()
    {
        ad = new InterstitialAd(adUnitId);
        AdRequest request = new AdRequest.Builder().Build();
        ad.LoadAd(request);
        ad.OnAdLoaded += OnAdLoaded;
        ad.OnAdLeavingApplication += OnAdClicked;
    }
    public void OnAdLoaded(object sender, System.EventArgs args)
    {
        ad.Show();
    }
    /// <summary>
    /// Adds 2 points and saves them at once, since Update reloads ochki from the stored value every
    /// frame.
    /// </summary>
    public void OnAdClicked(object sender, System.EventArgs args)
    {
        ochki = ochki + 2;
        PlayerPrefs.SetInt("Ochki", ochki);
    }

    void Update()
    {
        // PlayerPrefs holds the authoritative point count; GetInt yields 0 when the key has never
        // been set.
        ochki = PlayerPrefs.GetInt("Ochki");
        ochki1.text = ochki.ToString();

        // Each label shows level 1 only when its flag is exactly 1; a missing key reads as 0 and
        // shows level 0.
        if (PlayerPrefs.GetInt("Skill1") == 1)
        {
            s1.text = "Скрытность (1 LVL)";
        }
        else
        {
            s1.text = "Скрытность (0 LVL)";
        }

        if (PlayerPrefs.GetInt("Skill2") == 1)
        {
            s2.text = "Ловкость рук (1 LVL)";
        }
        else
        {
            s2.text = "Ловкость рук (0 LVL)";
        }

        if (PlayerPrefs.GetInt("Skill3") == 1)
        {
            s3.text = "Пиратство (1 LVL)";
        }
        else
        {
            s3.text = "Пиратство (0 LVL)";
        }

        if (PlayerPrefs.GetInt("Skill4") == 1)
        {
            s4.text = "Программирование (1 LVL)";
        }
        else
        {
            s4.text = "Программирование (0 LVL)";
        }

        if (PlayerPrefs.GetInt("Skill5") == 1)
        {
            s5.text = "Инженерия (1 LVL)";
        }
        else
        {
            s5.text = "Инженерия (0 LVL)";
        }

        if (PlayerPrefs.GetInt("Skill6") == 1)
        {
            s6.text = "Опытность (1 LVL)";
        }
        else
        {
            s6.text = "Опытность (0 LVL)";
        }

    }
}
