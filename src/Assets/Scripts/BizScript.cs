/*
 * Runs an idle-income panel for five businesses whose levels (0 to 3) are stored in PlayerPrefs
 * under "Rab1" to "Rab5". Buttons call bb1 to bb5 to put a business number into o1 and open a
 * confirmation panel that states its requirement. buy1 then raises that business one level if its
 * conditions hold: business 1 needs owned items, and businesses 2 to 5 need money. Every frame,
 * Update reloads money and the running totals from PlayerPrefs and refreshes the labels. For each
 * owned business it also counts a timer down once per second through Invoke and pays a random
 * income when the timer reaches zero, writing every change straight back to PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;
public class BizScript : MonoBehaviour
{
    public Text nameShop;
    /// <summary>
    /// Business name labels; Update rewrites each one with the current level, and leaves it
    /// untouched while that business is at level 0.
    /// </summary>
    public Text b1, b2, b3, b4, b5;
    /// <summary>
    /// Message text inside the confirmation panel och1; set by the bb methods and by some failing
    /// buy1 branches.
    /// </summary>
    public Text och;
    /// <summary>
    /// Info panel cells filled by inf1 to inf5: t1 to t3 hold the payout interval for levels 1 to
    /// 3, and d1 to d3 hold the matching income ranges.
    /// </summary>
    public Text t1, t2, t3,d1, d2, d3;
    /// <summary>
    /// o1 is the business (1 to 5) chosen by the last bb call, and buy1 acts only on that business.
    /// After NoOch1 it is 0, so buy1 matches no branch.
    /// </summary>
    public int ochki; public int o1;
    /// <summary>
    /// Mirror of the "Money" key, reloaded at the start of every Update, so any change here is lost
    /// on the next frame unless it is also saved with SetInt.
    /// </summary>
    public int money;
    /// <summary>
    /// mmin mirrors "MoneySell" and grows by each purchase price in buy1. monmax mirrors "Moner"
    /// and grows by each payout in Update. Both are reloaded every frame.
    /// </summary>
    public int mmin; public int monmax;
    /// <summary>
    /// Scratch value for a single payout of the matching business: it receives the random amount,
    /// which is added to money and monmax, and is reset to 0 in the same step.
    /// </summary>
    public int money1,money2,money3,money4,money5;
    public void CloseInf()
    {
        Inforamtion.SetActive(false);
    }
    public Button b11, b22, b33, b44, b55;
    public GameObject SWindows,Inforamtion,och1;
    /// <summary>
    /// Show the seconds left on timer1 to timer5; refreshed every frame.
    /// </summary>
    public Text ti1, ti2, ti3, ti4, ti5;
    /// <summary>
    /// Seconds until the next payout of each business. Sec1 to Sec5 lower them by one, and a payout
    /// resets them to the interval of the current level. They are plain fields and are not written
    /// to PlayerPrefs.
    /// </summary>
    public int timer1,timer2,timer3,timer4,timer5;
    bool isDone;
    /// <summary>
    /// OpenS shows SWindows and changes the title text, and CloseS hides it and restores the other
    /// title; the two always touch the same pair of objects.
    /// </summary>
    public void OpenS()
    {
        nameShop.text = "бизнес";
        SWindows.SetActive(true);
    }
    public void CloseS()
    {
        nameShop.text = "магазин";
        SWindows.SetActive(false);
    }
    /// <summary>
    /// Closes the confirmation panel and clears the selection, so a later buy1 call changes
    /// nothing.
    /// </summary>
    public void NoOch1()
    {
        och1.SetActive(false);
        o1 = 0;
    }
    /// <summary>
    /// inf1 to inf5 each open the info panel with three intervals and three income ranges for one
    /// business. The intervals (here 15, 10 and 5 seconds) are the values Update resets that
    /// business's timer to at levels 1, 2 and 3.
    /// </summary>
    public void inf1()
    {
        Inforamtion.SetActive(true);
        t1.text = "15c";
        t2.text = "10c";
        t3.text = "5c";
        d1.text = "50-75р";
        d2.text = "100-150р";
        d3.text = "200-300р";
    }
    public void inf2()
    {
        Inforamtion.SetActive(true);
        t1.text = "30c";
        t2.text = "20c";
        t3.text = "10c";
        d1.text = "300-400р";
        d2.text = "500-750р";
        d3.text = "600-900р";
    }
    public void inf3()
    {
        Inforamtion.SetActive(true);
        t1.text = "45c";
        t2.text = "30c";
        t3.text = "15c";
        d1.text = "1000-1150р";
        d2.text = "1200-1300р";
        d3.text = "1500-1750р";
    }
    public void inf4()
    {
        Inforamtion.SetActive(true);
        t1.text = "50c";
        t2.text = "30c";
        t3.text = "20c";
        d1.text = "10-15к";
        d2.text = "20-30к";
        d3.text = "25-40к";
    }
    public void inf5()
    {
        Inforamtion.SetActive(true);
        t1.text = "90c";
        t2.text = "60c";
        t3.text = "30c";
        d1.text = "50-75к";
        d2.text = "90-150к";
        d3.text = "200-300к";
    }
    /// <summary>
    /// Picks the message by checking "Rab11" equal to 2 first, then the level in "Rab1" (1, then
    /// 0). If none match, for example at level 2 or 3 without "Rab11" being 2, the panel is not
    /// opened and och keeps its old text.
    /// </summary>
    public void bb1()
    {
        if (PlayerPrefs.GetInt("Rab11") == 2)
        {
            och.text = "Нужен любой мобильный телефон и интернет, чтобы купить 3 LVL бизнеса";
            och1.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("Rab1") == 1)
        {
            och.text = "Нужна PRO версия, чтобы открыть 2 и 3 lvl";
            och1.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("Rab1") == 0)
        {
            och.text = "Нужен любой мобильный телефон и интернет, чтобы купить 1 LVL бизнеса";
            och1.SetActive(true);
        }
        // Set on every path, so buy1 targets business 1 even when no message was shown.
        o1 = 1;
    }
    /// <summary>
    /// bb2 to bb5 follow the same order as bb1, with keys "Rab22" and "Rab2" and so on. The prices
    /// in their messages are the level 1 and level 3 costs that buy1 charges for that business.
    /// </summary>
    public void bb2()
    {
        if (PlayerPrefs.GetInt("Rab22") == 2)
        {
            och.text = "Нужно 20000р, чтобы купить 3 LVL бизнеса";
            och1.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("Rab2") == 1)
        {
            och.text = "Нужна PRO версия, чтобы открыть 2 и 3 lvl";
            och1.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("Rab2") == 0)
        {
            och.text = "Нужно 5000р, чтобы купить 1 LVL бизнеса";
            och1.SetActive(true);
        }
        o1 = 2;
    }
    public void bb3()
    {
        if (PlayerPrefs.GetInt("Rab33") == 2)
        {
            och.text = "Нужно 25000р, чтобы купить 3 LVL бизнеса";
            och1.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("Rab3") == 1)
        {
            och.text = "Нужна PRO версия, чтобы открыть 2 и 3 lvl";
            och1.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("Rab3") == 0)
        {
            och.text = "Нужно 15000р, чтобы купить 1 LVL бизнеса";
            och1.SetActive(true);
        }
        o1 = 3;
    }
    public void bb4()
    {
        if (PlayerPrefs.GetInt("Rab44") == 2)
        {
            och.text = "Нужно 1кк, чтобы купить 3 LVL бизнеса";
            och1.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("Rab4") == 1)
        {
            och.text = "Нужна PRO версия, чтобы открыть 2 и 3 lvl";
            och1.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("Rab4") == 0)
        {
            och.text = "Нужно 500к, чтобы купить 1 LVL бизнеса";
            och1.SetActive(true);
        }
        o1 = 4;
    }
    public void bb5()
    {
        if (PlayerPrefs.GetInt("Rab55") == 2)
        {
            och.text = "Нужно 3кк, чтобы купить 3 LVL бизнеса";
            och1.SetActive(true);
        }
        else if(PlayerPrefs.GetInt("Rab5") == 1)
        {
            och.text = "Нужна PRO версия, чтобы открыть 2 и 3 lvl";
            och1.SetActive(true);
        }
        else if(PlayerPrefs.GetInt("Rab5") == 0)
        {
            och.text = "Нужно 2кк, чтобы купить 1 LVL бизнеса";
            och1.SetActive(true);
        }
        o1 = 5;
    }
    /// <summary>
    /// Upgrades the business in o1 by at most one level per call. For each business the branches
    /// form one else-if chain, so only one step can run. Each of the five blocks also tests o1, so
    /// only the selected business's block can act. On success the confirmation panel closes. When
    /// no branch matches, nothing changes and the panel stays open.
    /// </summary>
    public void buy1()
    {
        // Business 1 costs no money: it needs any one of "Mb1" to "Mb3" and any one of "In1" to
        // "In3" set to 1, which gives nine combinations for each level step. This group moves
        // level 2 to 3.
        if (o1 == 1 && PlayerPrefs.GetInt("Mb1") == 1 && PlayerPrefs.GetInt("In1") == 1 && PlayerPrefs.GetInt("Rab1") == 2)
        {
            PlayerPrefs.SetInt("Rab1", 3);
            och1.SetActive(false);
        }
        else if (o1 == 1 && PlayerPrefs.GetInt("Mb1") == 1 && PlayerPrefs.GetInt("In2") == 1 && PlayerPrefs.GetInt("Rab1") == 2)
        {
            PlayerPrefs.SetInt("Rab1", 3);
            och1.SetActive(false);
        }
        else if (o1 == 1 && PlayerPrefs.GetInt("Mb1") == 1 && PlayerPrefs.GetInt("In3") == 1 && PlayerPrefs.GetInt("Rab1") == 2)
        {
            PlayerPrefs.SetInt("Rab1", 3);
            och1.SetActive(false);
        }     
        else if (o1 == 1 && PlayerPrefs.GetInt("Mb2") == 1 && PlayerPrefs.GetInt("In1") == 1 && PlayerPrefs.GetInt("Rab1") == 2)
        {
            PlayerPrefs.SetInt("Rab1", 3);
            och1.SetActive(false);
        }        
        else if (o1 == 1 && PlayerPrefs.GetInt("Mb2") == 1 && PlayerPrefs.GetInt("In2") == 1 && PlayerPrefs.GetInt("Rab1") == 2)
        {
            PlayerPrefs.SetInt("Rab1", 3);
            och1.SetActive(false);
        }        
        else if (o1 == 1 && PlayerPrefs.GetInt("Mb2") == 1 && PlayerPrefs.GetInt("In3") == 1 && PlayerPrefs.GetInt("Rab1") == 2)
        {
            PlayerPrefs.SetInt("Rab1", 3);
            och1.SetActive(false);
        }        
        else if (o1 == 1 && PlayerPrefs.GetInt("Mb3") == 1 && PlayerPrefs.GetInt("In1") == 1 && PlayerPrefs.GetInt("Rab1") == 2)
        {
            PlayerPrefs.SetInt("Rab1", 3);
            och1.SetActive(false);
        }        
        else if (o1 == 1 && PlayerPrefs.GetInt("Mb3") == 1 && PlayerPrefs.GetInt("In2") == 1 && PlayerPrefs.GetInt("Rab1") == 2)
        {
            PlayerPrefs.SetInt("Rab1", 3);
            och1.SetActive(false);
        }        
        else if (o1 == 1 && PlayerPrefs.GetInt("Mb3") == 1 && PlayerPrefs.GetInt("In3") == 1 && PlayerPrefs.GetInt("Rab1") == 2)
        {
            PlayerPrefs.SetInt("Rab1", 3);
            och1.SetActive(false);
        }
        else if (o1 == 1 && PlayerPrefs.GetInt("Mb1") == 1 && PlayerPrefs.GetInt("In1") == 1 && PlayerPrefs.GetInt("Rab11") == 1 && PlayerPrefs.GetInt("Rab1") == 1)
        {
            PlayerPrefs.SetInt("Rab1", 2);
            och1.SetActive(false);
        }
        else if (o1 == 1 && PlayerPrefs.GetInt("Mb1") == 1 && PlayerPrefs.GetInt("In2") == 1 && PlayerPrefs.GetInt("Rab11") == 1 && PlayerPrefs.GetInt("Rab1") == 1)
        {
            PlayerPrefs.SetInt("Rab1", 2);
            och1.SetActive(false);
        }
        else if (o1 == 1 && PlayerPrefs.GetInt("Mb1") == 1 && PlayerPrefs.GetInt("In3") == 1 && PlayerPrefs.GetInt("Rab11") == 1 && PlayerPrefs.GetInt("Rab1") == 1)
        {
            PlayerPrefs.SetInt("Rab1", 2);
            och1.SetActive(false);
        }
        else if (o1 == 1 && PlayerPrefs.GetInt("Mb2") == 1 && PlayerPrefs.GetInt("In1") == 1 && PlayerPrefs.GetInt("Rab11") == 1 && PlayerPrefs.GetInt("Rab1") == 1)
        {
            PlayerPrefs.SetInt("Rab1", 2);
            och1.SetActive(false);
        }
        else if (o1 == 1 && PlayerPrefs.GetInt("Mb2") == 1 && PlayerPrefs.GetInt("In2") == 1 && PlayerPrefs.GetInt("Rab11") == 1 && PlayerPrefs.GetInt("Rab1") == 1)
        {
            PlayerPrefs.SetInt("Rab1", 2);
            och1.SetActive(false);
        }
        else if (o1 == 1 && PlayerPrefs.GetInt("Mb2") == 1 && PlayerPrefs.GetInt("In3") == 1 && PlayerPrefs.GetInt("Rab11") == 1 && PlayerPrefs.GetInt("Rab1") == 1)
        {
            PlayerPrefs.SetInt("Rab1", 2);
            och1.SetActive(false);
        }
        else if (o1 == 1 && PlayerPrefs.GetInt("Mb3") == 1 && PlayerPrefs.GetInt("In1") == 1 && PlayerPrefs.GetInt("Rab11") == 1 && PlayerPrefs.GetInt("Rab1") == 1)
        {
            PlayerPrefs.SetInt("Rab1", 2);
            och1.SetActive(false);
        }
        else if (o1 == 1 && PlayerPrefs.GetInt("Mb3") == 1 && PlayerPrefs.GetInt("In2") == 1 && PlayerPrefs.GetInt("Rab11") == 1 && PlayerPrefs.GetInt("Rab1") == 1)
        {
            PlayerPrefs.SetInt("Rab1", 2);
            och1.SetActive(false);
        }
        else if (o1 == 1 && PlayerPrefs.GetInt("Mb3") == 1 && PlayerPrefs.GetInt("In3") == 1 && PlayerPrefs.GetInt("Rab11") == 1 && PlayerPrefs.GetInt("Rab1") == 1)
        {
            PlayerPrefs.SetInt("Rab1", 2);
            och1.SetActive(false);
        }
        else if (o1 == 1 && PlayerPrefs.GetInt("Mb1") == 1 && PlayerPrefs.GetInt("In1") == 1 && PlayerPrefs.GetInt("Rab1") == 0)
        {
            PlayerPrefs.SetInt("Rab1", 1);
            och1.SetActive(false);
        }
        else if (o1 == 1 && PlayerPrefs.GetInt("Mb1") == 1 && PlayerPrefs.GetInt("In2") == 1 && PlayerPrefs.GetInt("Rab1") == 0)
        {
            PlayerPrefs.SetInt("Rab1", 1);
            och1.SetActive(false);
        }
        else if (o1 == 1 && PlayerPrefs.GetInt("Mb1") == 1 && PlayerPrefs.GetInt("In3") == 1 && PlayerPrefs.GetInt("Rab1") == 0)
        {
            PlayerPrefs.SetInt("Rab1", 1);
            och1.SetActive(false);
        }        
        else if (o1 == 1 && PlayerPrefs.GetInt("Mb2") == 1 && PlayerPrefs.GetInt("In1") == 1 && PlayerPrefs.GetInt("Rab1") == 0)
        {
            PlayerPrefs.SetInt("Rab1", 1);
            och1.SetActive(false);
        }        
        else if (o1 == 1 && PlayerPrefs.GetInt("Mb2") == 1 && PlayerPrefs.GetInt("In2") == 1 && PlayerPrefs.GetInt("Rab1") == 0)
        {
            PlayerPrefs.SetInt("Rab1", 1);
            och1.SetActive(false);
        }        
        else if (o1 == 1 && PlayerPrefs.GetInt("Mb2") == 1 && PlayerPrefs.GetInt("In3") == 1 && PlayerPrefs.GetInt("Rab1") == 0)
        {
            PlayerPrefs.SetInt("Rab1", 1);
            och1.SetActive(false);
        }        
        else if (o1 == 1 && PlayerPrefs.GetInt("Mb3") == 1 && PlayerPrefs.GetInt("In1") == 1 && PlayerPrefs.GetInt("Rab1") == 0)
        {
            PlayerPrefs.SetInt("Rab1", 1);
            och1.SetActive(false);
        }        
        else if (o1 == 1 && PlayerPrefs.GetInt("Mb3") == 1 && PlayerPrefs.GetInt("In2") == 1 && PlayerPrefs.GetInt("Rab1") == 0)
        {
            PlayerPrefs.SetInt("Rab1", 1);
            och1.SetActive(false);
        }
        else if (o1 == 1 && PlayerPrefs.GetInt("Mb3") == 1 && PlayerPrefs.GetInt("In3") == 1 && PlayerPrefs.GetInt("Rab1") == 0)
        {
            PlayerPrefs.SetInt("Rab1", 1);
            och1.SetActive(false);
        }
        else if (o1 == 1 && PlayerPrefs.GetInt("Rab1") == 0)
        {
                och.text = "Не хватает нужных предметов";
            }
        // The highest step is tested first. For example, with money 13000, "Rab2" = 1 and "Rab22"
        // = 1, the first test fails on the level, and the second passes. That leaves money at 500,
        // raises mmin by 12500 and sets "Rab2" to 2.
        if (money >= 20000 && o1 == 2 && PlayerPrefs.GetInt("Rab2") == 2)
        {
            money -= 20000;
            mmin += 20000;
            // Both values are saved at once because Update reloads money and mmin from PlayerPrefs
            // on the next frame and would otherwise undo the purchase.
            PlayerPrefs.SetInt("MoneySell", mmin);
            PlayerPrefs.SetInt("Money", money);
            PlayerPrefs.SetInt("Rab2", 3);
            och1.SetActive(false);
        }
        else if (money >= 12500 && o1 == 2 && PlayerPrefs.GetInt("Rab22") == 1 && PlayerPrefs.GetInt("Rab2") == 1)
        {
            money -= 12500;
            mmin += 12500;
            PlayerPrefs.SetInt("MoneySell", mmin);
            PlayerPrefs.SetInt("Money", money);
            PlayerPrefs.SetInt("Rab2", 2);
            och1.SetActive(false);
        }
        else if (money >= 5000 && o1 == 2 && PlayerPrefs.GetInt("Rab2") == 0)
        {
            money -= 5000;
            mmin += 5000;
            PlayerPrefs.SetInt("MoneySell", mmin);
            PlayerPrefs.SetInt("Money", money);
            PlayerPrefs.SetInt("Rab2", 1);
            och1.SetActive(false);
        }
        else if (o1 == 2 && PlayerPrefs.GetInt("Rab2") == 1)
        {
            och.text = "Нужна PRO версия, чтобы открыть 2 и 3 lvl";
        }
        // Business 3 uses the same chain with costs of 15000, 20000 and 25000 for levels 1, 2 and
        // 3, and "Rab33" gates level 2.
        if (money >= 25000 && o1 == 3 && PlayerPrefs.GetInt("Rab3") == 2)
        {
            money -= 25000;
            mmin += 25000;
            PlayerPrefs.SetInt("MoneySell", mmin);
            PlayerPrefs.SetInt("Money", money);
            PlayerPrefs.SetInt("Rab3", 3);
            och1.SetActive(false);
        }
        else if(money >= 20000 && o1 == 3 && PlayerPrefs.GetInt("Rab33") == 1 && PlayerPrefs.GetInt("Rab3") == 1)
        {
            money -= 20000;
            mmin += 20000;
            PlayerPrefs.SetInt("MoneySell", mmin);
            PlayerPrefs.SetInt("Money", money);
            PlayerPrefs.SetInt("Rab3", 2);
            och1.SetActive(false);
        }
        else if (money >= 15000 && o1 == 3 && PlayerPrefs.GetInt("Rab3") == 0)
        {
            money -= 15000;
            mmin += 15000;
            PlayerPrefs.SetInt("MoneySell", mmin);
            PlayerPrefs.SetInt("Money", money);
            PlayerPrefs.SetInt("Rab3", 1);
            och1.SetActive(false);
        }
        else if (o1 == 3 && PlayerPrefs.GetInt("Rab3") == 1)
        {
            och.text = "Нужна PRO версия, чтобы открыть 2 и 3 lvl";
        }
        // Business 4 uses the same chain with costs of 500000, 750000 and 1000000, and "Rab44"
        // gates level 2.
        if (money >= 1000000 && o1 == 4 && PlayerPrefs.GetInt("Rab4") == 2)
        {
            money -= 1000000;
            mmin += 1000000;
            PlayerPrefs.SetInt("MoneySell", mmin);
            PlayerPrefs.SetInt("Money", money);
            PlayerPrefs.SetInt("Rab4", 3);
            och1.SetActive(false);
        }
        else if (money >= 750000 && o1 == 4 && PlayerPrefs.GetInt("Rab44") == 1 && PlayerPrefs.GetInt("Rab4") == 1)
        {
            money -= 750000;
            mmin += 750000;
            PlayerPrefs.SetInt("MoneySell", mmin);
            PlayerPrefs.SetInt("Money", money);
            PlayerPrefs.SetInt("Rab4", 2);
            och1.SetActive(false);
        }
        else if (money >= 500000 && o1 == 4 && PlayerPrefs.GetInt("Rab4") == 0)
        {
            money -= 500000;
            mmin += 500000;
            PlayerPrefs.SetInt("MoneySell", mmin);
            PlayerPrefs.SetInt("Money", money);
            PlayerPrefs.SetInt("Rab4", 1);
            och1.SetActive(false);
        }
        else if (o1 == 4 && PlayerPrefs.GetInt("Rab4") == 1)
        {
            och.text = "Нужна PRO версия, чтобы открыть 2 и 3 lvl";
        }
        // Business 5 uses the same chain with costs of 2000000, 2500000 and 3000000, and "Rab55"
        // gates level 2.
        if (money >= 3000000 && o1 == 5 && PlayerPrefs.GetInt("Rab5") == 2)
        {
            money -= 3000000;
            mmin += 3000000;
            PlayerPrefs.SetInt("MoneySell", mmin);
            PlayerPrefs.SetInt("Money", money);
            PlayerPrefs.SetInt("Rab5", 3);
            och1.SetActive(false);
        }
        else if (money >= 2500000 && o1 == 5 && PlayerPrefs.GetInt("Rab55") == 1 && PlayerPrefs.GetInt("Rab5") == 1)
        {
            money -= 2500000;
            mmin += 2500000;
            PlayerPrefs.SetInt("MoneySell", mmin);
            PlayerPrefs.SetInt("Money", money);
            PlayerPrefs.SetInt("Rab5", 2);
            och1.SetActive(false);
        }
        else if (money >= 2000000 && o1 == 5 && PlayerPrefs.GetInt("Rab5") == 0)
        {
            money -= 2000000;
            mmin += 2000000;
            PlayerPrefs.SetInt("MoneySell", mmin);
            PlayerPrefs.SetInt("Money", money);
            PlayerPrefs.SetInt("Rab5", 1);
            och1.SetActive(false);
        }
        else if (o1 == 5 && PlayerPrefs.GetInt("Rab5") == 1)
        {
            och.text = "Нужна PRO версия, чтобы открыть 2 и 3 lvl";
        }
    }
    /// <summary>
    /// Sec1 to Sec5 each lower one timer by one. Update schedules them by name one second ahead,
    /// and only when no call is already pending, so each timer falls by about one per second.
    /// </summary>
    void Sec1()
    {
        timer1--;
    }
    void Sec2()
    {
        timer2--;
    }
    void Sec3()
    {
        timer3--;
    }
    void Sec4()
    {
        timer4--;
    }
    void Sec5()
    {
        timer5--;
    }
    void Done()
    {
        isDone = true;
    }
    // Update is called once per frame
    void Update()
    {
        // Reloaded every frame so changes that other code saves to PlayerPrefs show up here, and
        // so the payouts below start from the saved balance.
        money = PlayerPrefs.GetInt("Money");
        mmin = PlayerPrefs.GetInt("MoneySell");
        // The displayed countdown can drop to 0 or below for one frame before the payout block
        // resets it.
        ti1.text = timer1.ToString();
        ti2.text = timer2.ToString();
        ti3.text = timer3.ToString();
        ti4.text = timer4.ToString();
        ti5.text = timer5.ToString();
        monmax = PlayerPrefs.GetInt("Moner");
        // Only values 1, 2 and 3 change a label; any other stored value leaves the previous text.
        if (PlayerPrefs.GetInt("Rab1") == 1)
        {
            b1.text = "Пиар (1 lvl)";
        }
        else if (PlayerPrefs.GetInt("Rab1") == 2)
        {
            b1.text = "Пиар (2 lvl)";
        }
        else if (PlayerPrefs.GetInt("Rab1") == 3)
        {
            b1.text = "Пиар (3 lvl)";
        }
        if (PlayerPrefs.GetInt("Rab2") == 1)
        {
            b2.text = "Сервер (1 lvl)";
        }
        else if (PlayerPrefs.GetInt("Rab2") == 2)
        {
            b2.text = "Сервер (2 lvl)";
        }
        else if (PlayerPrefs.GetInt("Rab2") == 3)
        {
            b2.text = "Сервер (3 lvl)";
        }
        if (PlayerPrefs.GetInt("Rab3") == 1)
        {
            b3.text = "Хайп (1 lvl)";
        }
        else if (PlayerPrefs.GetInt("Rab3") == 2)
        {
            b3.text = "Хайп (2 lvl)";
        }
        else if (PlayerPrefs.GetInt("Rab3") == 3)
        {
            b3.text = "Хайп (3 lvl)";
        }
        if (PlayerPrefs.GetInt("Rab4") == 1)
        {
            b4.text = "Свой магазин (1 lvl)";
        }
        else if (PlayerPrefs.GetInt("Rab4") == 2)
        {
            b4.text = "Свой магазин (2 lvl)";
        }
        else if (PlayerPrefs.GetInt("Rab4") == 3)
        {
            b4.text = "Свой магазин (3 lvl)";
        }
        if (PlayerPrefs.GetInt("Rab5") == 1)
        {
            b5.text = "Разработка игр (1 lvl)";
        }
        else if (PlayerPrefs.GetInt("Rab5") == 2)
        {
            b5.text = "Разработка игр (2 lvl)";
        }
        else if (PlayerPrefs.GetInt("Rab5") == 3)
        {
            b5.text = "Разработка игр (3 lvl)";
        }
        // Each business runs the same cycle while its level is 1 to 3. If the timer is 0 or below,
        // it pays and resets; otherwise it makes sure one Sec call is pending. A timer still at 0
        // when a business first gets a level pays on the very next frame.
        if (PlayerPrefs.GetInt("Rab1") == 1)
        {
            if (timer1 <= 0)
            {
                timer1 = 15;
                // The int overload of Random.Range excludes its upper bound, so this pays 50 to
                // 74.
                money1 += Random.Range(50, 75);
                money = money + money1;
                monmax = monmax + money1;
                money1 = 0;
                // Written immediately, because the next frame reloads both values. For example,
                // money 1000 plus a payout of 60 is saved as 1060.
                PlayerPrefs.SetInt("Moner", monmax);
                PlayerPrefs.SetInt("Money", money);
            }
            else if (timer1 > 0)
            {
                // Without this guard, a new Invoke would be queued every frame and the timer would
                // fall far faster than once per second.
                if (!IsInvoking("Sec1"))
                {
                    Invoke("Sec1", 1);
                }
            }
        }
        else if (PlayerPrefs.GetInt("Rab1") == 2)
        {
            // After an upgrade the running countdown continues, so the new 10-second interval and
            // 100 to 149 income apply only from the next payout onward.
            if (timer1 <= 0)
            {
                timer1 = 10;
                money1 += Random.Range(100, 150);
                money = money+ money1;
                monmax +=money1;
                money1 = 0;
                PlayerPrefs.SetInt("Moner", monmax);
                PlayerPrefs.SetInt("Money", money);
            }
            else if (timer1 > 0)
            {
                if (!IsInvoking("Sec1"))
                {
                    Invoke("Sec1", 1);
                }
            }
        }
        else if (PlayerPrefs.GetInt("Rab1") == 3)
        {
            // Level 3 pays 200 to 299 every 5 seconds.
            if (timer1 <= 0)
            {
                timer1 = 5;
                money1 += Random.Range(200, 300);
                money = money+ money1;
                monmax += money1;
                money1 = 0;
                PlayerPrefs.SetInt("Moner", monmax);
                PlayerPrefs.SetInt("Money", money);
            }
            else if (timer1 > 0)
            {
                if (!IsInvoking("Sec1"))
                {
                    Invoke("Sec1", 1);
                }
            }
        }

        // Blocks for different businesses run one after another in the same frame. If two timers
        // expire together, the second payout adds to the balance already raised by the first, and
        // both are saved.
        if (PlayerPrefs.GetInt("Rab2") == 1)
        {
            if (timer2 <= 0)
            {
                timer2 = 30;
                money2 += Random.Range(300, 400);
                money = money+ money2;
                monmax += money2;
                money2 = 0;
                PlayerPrefs.SetInt("Moner", monmax);
                PlayerPrefs.SetInt("Money", money);
            }
            else if (timer2 > 0)
            {
                if (!IsInvoking("Sec2"))
                {
                    Invoke("Sec2", 1);
                }
            }
        }
        else if (PlayerPrefs.GetInt("Rab2") == 2)
        {
            if (timer2 <= 0)
            {
                timer2 = 20;
                money2 += Random.Range(500, 750);
                money = money+ money2;
                monmax += money2;
                money2 = 0;
                PlayerPrefs.SetInt("Moner", monmax);
                PlayerPrefs.SetInt("Money", money);
            }
            else if (timer2 > 0)
            {
                if (!IsInvoking("Sec2"))
                {
                    Invoke("Sec2", 1);
                }
            }
        }
        else if (PlayerPrefs.GetInt("Rab2") == 3)
        {
            if (timer2 <= 0)
            {
                timer2 = 10;
                money2 += Random.Range(600, 900);
                money = money+ money2;
                monmax += money2;
                money2 = 0;
                PlayerPrefs.SetInt("Moner", monmax);
                PlayerPrefs.SetInt("Money", money);
            }
            else if (timer2 > 0)
            {
                if (!IsInvoking("Sec2"))
                {
                    Invoke("Sec2", 1);
                }
            }
        }
        // Business 3 pays 1100 to 1149 every 45 seconds at level 1, 1200 to 1299 every 30 seconds
        // at level 2, and 1500 to 1749 every 15 seconds at level 3.
        if (PlayerPrefs.GetInt("Rab3") == 1)
        {
            if (timer3 <= 0)
            {
                timer3 = 45;
                money3 += Random.Range(1100, 1150);
                money = money+ money3;
                monmax += money3;
                money3 = 0;
                PlayerPrefs.SetInt("Moner", monmax);
                PlayerPrefs.SetInt("Money", money);
            }
            else if (timer3 > 0)
            {
                if (!IsInvoking("Sec3"))
                {
                    Invoke("Sec3", 1);
                }
            }
        }
        else if (PlayerPrefs.GetInt("Rab3") == 2)
        {
            if (timer3 <= 0)
            {
                timer3 = 30;
                money3 += Random.Range(1200, 1300);
                money = money+ money3;
                monmax += money3;
                money3 = 0;
                PlayerPrefs.SetInt("Moner", monmax);
                PlayerPrefs.SetInt("Money", money);
            }
            else if (timer3 > 0)
            {
                if (!IsInvoking("Sec3"))
                {
                    Invoke("Sec3", 1);
                }
            }
        }
        else if (PlayerPrefs.GetInt("Rab3") == 3)
        {
            if (timer3 <= 0)
            {
                timer3 = 15;
                money3 += Random.Range(1500, 1750);
                money = money + money3;
                monmax += money3;
                money3 = 0;
                PlayerPrefs.SetInt("Moner", monmax);
                PlayerPrefs.SetInt("Money", money);
            }
            else if (timer3 > 0)
            {
                if (!IsInvoking("Sec3"))
                {
                    Invoke("Sec3", 1);
                }
            }
        }
        // Business 4 pays 10000 to 14999 every 50 seconds at level 1, 20000 to 29999 every 30
        // seconds at level 2, and 25000 to 39999 every 20 seconds at level 3.
        if (PlayerPrefs.GetInt("Rab4") == 1)
        {
            if (timer4 <= 0)
            {
                timer4 = 50;
                money4 += Random.Range(10000, 15000);
                money = money+ money4;
                monmax += money4;
                money4 = 0;
                PlayerPrefs.SetInt("Moner", monmax);
                PlayerPrefs.SetInt("Money", money);
            }
            else if (timer4 > 0)
            {
                if (!IsInvoking("Sec4"))
                {
                    Invoke("Sec4", 1);
                }
            }
        }
        else if (PlayerPrefs.GetInt("Rab4") == 2)
        {
            if (timer4 <= 0)
            {
                timer4 = 30;
                money4 += Random.Range(20000, 30000);
                money = money + money4;
                monmax += money4;
                money4 = 0;
                PlayerPrefs.SetInt("Moner", monmax);
                PlayerPrefs.SetInt("Money", money);
            }
            else if (timer4 > 0)
            {
                if (!IsInvoking("Sec4"))
                {
                    Invoke("Sec4", 1);
                }
            }
        }
        else if (PlayerPrefs.GetInt("Rab4") == 3)
        {
            if (timer4 <= 0)
            {
                timer4 = 20;
                money4 += Random.Range(25000, 40000);
                money = money + money4;
                monmax += money4;
                money4 = 0;
                PlayerPrefs.SetInt("Moner", monmax);
                PlayerPrefs.SetInt("Money", money);
            }
            else if (timer4 > 0)
            {
                if (!IsInvoking("Sec4"))
                {
                    Invoke("Sec4", 1);
                }
            }
        }
        // Business 5 pays 50000 to 74999 every 90 seconds at level 1, 90000 to 149999 every 60
        // seconds at level 2, and 200000 to 299999 every 30 seconds at level 3.
        if (PlayerPrefs.GetInt("Rab5") == 1)
        {
            if (timer5 <= 0)
            {
                timer5 = 90;
                money5 += Random.Range(50000, 75000);
                money = money + money5;
                monmax += money5;
                money5 = 0;
                PlayerPrefs.SetInt("Moner", monmax);
                PlayerPrefs.SetInt("Money", money);
            }
            else if (timer5 > 0)
            {
                if (!IsInvoking("Sec5"))
                {
                    Invoke("Sec5", 1);
                }
            }
        }
        else if (PlayerPrefs.GetInt("Rab5") == 2)
        {
            if (timer5 <= 0)
            {
                timer5 = 60;
                money5 += Random.Range(90000, 150000);
                money = money + money5;
                monmax += money5;
                money5 = 0;
                PlayerPrefs.SetInt("Moner", monmax);
                PlayerPrefs.SetInt("Money", money);
            }
            else if (timer5 > 0)
            {
                if (!IsInvoking("Sec5"))
                {
                    Invoke("Sec5", 1);
                }
            }
        }
        else if (PlayerPrefs.GetInt("Rab5") == 3)
        {
            if (timer5 <= 0)
            {
                timer5 = 30;
                // As in every block, the income is added to both the spendable balance "Money" and
                // the earned total "Moner", and each is saved right after.
                money5 += Random.Range(200000, 300000);
                money = money + money5;
                monmax += money5;
                money5 = 0;
                PlayerPrefs.SetInt("Moner", monmax);
                PlayerPrefs.SetInt("Money", money);
            }
            else if (timer5 > 0)
            {
                if (!IsInvoking("Sec5"))
                {
                    Invoke("Sec5", 1);
                }
            }
        }
    }
}
