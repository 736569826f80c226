/*
 * Drives two reward cooldowns, one for money and one for skill points, each counting down from
 * 5:59. Update renders both as mm:ss, and when a timer reaches 0:00 it enables that reward button
 * and sets the "timemon" or "timeoch" flag. While a flag is 0, Update advances that timer through
 * one-second Invoke calls. Opening a reward panel requests an interstitial ad that is shown once
 * loaded, and claiming the reward restarts the timer, clears its flag and adds 2000 money or 2
 * points in PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;
using GoogleMobileAds.Api;

public class TimeMoneyOch : MonoBehaviour
{
    private const string moneyAdUnitId = "YOUR_MONEY_AD_UNIT_ID";
    private const string pointsAdUnitId = "YOUR_POINTS_AD_UNIT_ID";
    public GameObject Mon, Och;
    public Button m, o;
    public Text mm, ss;
    public int Money;
    public int ochki;
    /// <summary>
    /// s1 and m1 are the money timer's seconds and minutes; s2 and m2 are the points timer's.
    /// </summary>
    public int s1, s2, m1, m2;
    bool isDone;

    private InterstitialAd ad;
    private InterstitialAd ad1;


    public void mon()
    {
        Mon.SetActive(true);
        ad = new InterstitialAd(moneyAdUnitId);
        AdRequest request = new AdRequest.Builder().Build();
        ad.LoadAd(request);
        ad.OnAdLoaded += OnAdLoaded;
    }
    /// <summary>
    /// Restarts the money timer at 5:59 and clears its flag so Update counts down again, then adds
    /// 2000 to the stored Money.
    /// </summary>
    public void mon1()
    {
        s1 = 59;
        m1 = 5;
        PlayerPrefs.SetInt("timemon", 0);
        Money = PlayerPrefs.GetInt("Money");
        Money = Money + 2000;
        PlayerPrefs.SetInt("Money", Money);
    }

    public void monclose()
    {
        Mon.SetActive(false);

    }

    public void och()
    {
        Och.SetActive(true);
        ad1 = new InterstitialAd(pointsAdUnitId);
        AdRequest request = new AdRequest.Builder().Build();
        ad1.LoadAd(request);
        ad1.OnAdLoaded += OnAd1Loaded;

    }
    public void och1()
    {
        s2 = 59;
        m2 = 5;
        PlayerPrefs.SetInt("timeoch", 0);
        // Reads the stored points before adding, so the save builds on the latest value.
        ochki = PlayerPrefs.GetInt("Ochki");
        ochki = ochki + 2;
        PlayerPrefs.SetInt("Ochki", ochki);
    }

    public void ochclose()
    {
        Och.SetActive(false);
    }
    public void OnAdLoaded(object sender, System.EventArgs args)
    {
        ad.Show();
    }
    private void OnAd1Loaded(object sender, System.EventArgs args)
    {
        ad1.Show();
    }


    /// <summary>
    /// Scheduled by Update through Invoke; each call removes one second from the money timer.
    /// </summary>
    void Sec11()
    {
        s1--;
    }
    void Sec22()
    {
        s2--;
    }
    void Done()
    {
        isDone = true;
    }

    // Use this for initialization
    void Start()
    {
        // Both flags start at 0, so both cooldowns run from 5:59 each time this component starts.
        PlayerPrefs.SetInt("timemon", 0);
        PlayerPrefs.SetInt("timeoch", 0);
        s1 = 59;
        s2 = 59;
        m1 = 5;
        m2 = 5;
    }

    // Update is called once per frame
    void Update()
    {
        // Minutes never exceed 5, so the leading 0 is fixed; seconds get one only below 10, e.g.
        // m1 3 and s1 7 show 03:07.
        if (s1 < 10)
        {
            mm.text = "0" + m1.ToString() + ":" + "0" + s1;
        }
        else
        {
            mm.text = "0" + m1.ToString() + ":" + s1;
        }

        if (s2 < 10)
        {
            ss.text = "0" + m2.ToString() + ":" + "0" + s2;
        }
        else
        {
            ss.text = "0" + m2.ToString() + ":" + s2;
        }

        // At 0:00 the flag is set to 1, which stops the countdown block below until a reward
        // resets it.
        if (s1 == 0 && m1 == 0)
        {
            m.interactable = true;
            PlayerPrefs.SetInt("timemon", 1);
        }
        else
        {
            m.interactable = false;
        }
        if (s2 == 0 && m2 == 0)
        {
            o.interactable = true;
            PlayerPrefs.SetInt("timeoch", 1);
        }
        else
        {
            o.interactable = false;
        }

        if (PlayerPrefs.GetInt("timemon") == 0)
        {

            // When seconds run out with minutes left, seconds roll over to 59 and a minute is
            // dropped; otherwise one Sec11 tick is scheduled unless one is already pending, so the
            // timer loses one second per second whatever the frame rate.
            if (s1 <= 0 && m1 > 0)
            {
                s1 = 59;
                m1--;
                PlayerPrefs.SetInt("sec1", s1);
                PlayerPrefs.SetInt("min1", m1);
                if (m1 < 0)
                {
                    m1 = 5;
                }
            }
            else if (s1 > 0 && !IsInvoking("Sec11"))
            {
                Invoke("Sec11", 1.0f);
            }
        }
        if (PlayerPrefs.GetInt("timeoch") == 0)
        {
            if (s2 <= 0 && m2 > 0)
            {
                s2 = 59;
                m2--;
                PlayerPrefs.SetInt("sec2", s2);
                PlayerPrefs.SetInt("min2", m2);
                if (m2 < 0)
                {
                    m2 = 5;
                }
            }
            else if (s2 > 0 && !IsInvoking("Sec22"))
            {
                Invoke("Sec22", 1.0f);
            }
        }

    }
}
