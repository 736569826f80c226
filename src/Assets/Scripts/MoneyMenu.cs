/*
 * Keeps the player's balance in PlayerPrefs and pays out from five income actions. Each action
 * rolls a random amount, doubles it when the matching Skill key is 1, and adds flat bonuses for
 * owned phones and PC items. Every payout adds to both Money and the earnings total Moner and
 * saves them at once. Three spend actions deduct fixed prices. Update reloads Money each frame and
 * formats it for two labels, switching to thousands or millions notation from 100000 upward.
 */
using System;
using UnityEngine;
using UnityEngine.UI;


public class MoneyMenu : MonoBehaviour {

    public int Money;
    /// <summary>
    /// Total earned across all income actions, stored under Moner.
    /// </summary>
    public int moner;
    /// <summary>
    /// Amount paid by the most recent income action.
    /// </summary>
    public int moner1;
	/// <summary>
	/// Count of but clicks, stored under mamka.
	/// </summary>
	public int mamka;
	/// <summary>
	/// Count of successful Dosh purchases, stored under dosh.
	/// </summary>
	public int dos;
    public Text moneyText;
    public Text moneyText1;
    public int m;
    public int m1;
    /// <summary>
    /// Scaled balance shown in the к or кк notation.
    /// </summary>
    public double m2;
   


    void Start () 
	{

            if(PlayerPrefs.HasKey("Money"))
            {
                Money = PlayerPrefs.GetInt("Money");
                
            }
            if(PlayerPrefs.HasKey("Moner"))
            {
                moner = PlayerPrefs.GetInt("Moner");
                
            }
            // These are read without a HasKey check; GetInt returns 0 for a missing key, so a
            // missing counter starts at 0.
            dos = PlayerPrefs.GetInt("dosh");
            mamka = PlayerPrefs.GetInt("mamka");

            

            moneyText.text = Money.ToString();
        
    }
    public void Dosh()
    {
        // When money is short nothing is bought and the counter stays the same, but the unchanged
        // balance is still saved.
        if (Money >= 22)
        {
            Money = Money - 22;
			dos = dos + 1;
			PlayerPrefs.SetInt ("dosh", dos);
        }
        PlayerPrefs.SetInt("Money", Money);
    }
    /// <summary>
    /// Pel and Kafe deduct 110 and 500 when affordable and record no item or counter.
    /// </summary>
    public void Pel()
    {
        if (Money >= 110)
        {
            Money = Money - 110;
        }
        PlayerPrefs.SetInt("Money", Money);
        
    }
    public void Kafe()
    {
        if (Money >= 500)
        {
            Money = Money - 500;
        }
        PlayerPrefs.SetInt("Money", Money);
       
    }

    public void but()
    {
        if (PlayerPrefs.GetInt("Skill1") == 1)
        {
            moner1 = 0;
            // Random.Range with int arguments excludes the upper bound, so the roll is 45 to 74,
            // and the doubled payout with Skill1 is 90 to 148.
            moner1 = moner1 + 2 * UnityEngine.Random.Range(45, 75);
            moner = moner + moner1;
            Money = Money + moner1;
            PlayerPrefs.SetInt("Moner", moner);
            PlayerPrefs.SetInt("Money", Money);
			mamka = mamka + 1;
			PlayerPrefs.SetInt ("mamka", mamka);
        }
        else
        {
            moner1 = 0;
            moner1 = moner1 + UnityEngine.Random.Range(45, 75);
            moner = moner + moner1;
            Money = Money + moner1;
            PlayerPrefs.SetInt("Moner", moner);
            PlayerPrefs.SetInt("Money", Money);
			mamka = mamka + 1;
			PlayerPrefs.SetInt ("mamka", mamka);
		}
    }

    public void list()
    {
        if (PlayerPrefs.GetInt("Skill2") == 1)
        {
            moner1 = 0;
            // Base roll is 120 to 199, doubled with Skill2. Phone Mb5 adds 120 after doubling, so
            // the bonus itself is not doubled: a roll of 150 with both gives 420.
            moner1 = moner1 + 2 * UnityEngine.Random.Range(120, 200);
            if (PlayerPrefs.GetInt("Mb5") == 1)
            {
                moner1 = moner1 + 120;
            }
            moner = moner + moner1;
            Money = Money + moner1;
            PlayerPrefs.SetInt("Moner", moner);
            PlayerPrefs.SetInt("Money", Money);
        }
        else
        {
            moner1 = 0;
            moner1 = moner1  + UnityEngine.Random.Range(120, 200);
            if (PlayerPrefs.GetInt("Mb5") == 1)
            {
                moner1 = moner1 + 120;
            }
            moner = moner + moner1;
            Money = Money + moner1;
            PlayerPrefs.SetInt("Moner", moner);
            PlayerPrefs.SetInt("Money", Money);
        }
    }
    public void off()
    {
        if (PlayerPrefs.GetInt("Skill3") == 1)
        {
            moner1 = 0;
            // Base roll is 350 to 499, doubled with Skill3, then plus 600 for Mb6 and plus 5000
            // for PC4. A roll of 400 with all three gives 800 + 600 + 5000 = 6400.
            moner1 = moner1 + 2 * UnityEngine.Random.Range(350, 500);
            if (PlayerPrefs.GetInt("Mb6") == 1)
            {
                moner1 = moner1 + 600;
            }
            if (PlayerPrefs.GetInt("PC4") == 1)
            {
                moner1 = moner1 + 5000;
            }
            moner = moner + moner1;
            Money = Money + moner1;
            PlayerPrefs.SetInt("Moner", moner);
            PlayerPrefs.SetInt("Money", Money);
        }
        else
        {
            moner1 = 0;
            moner1 = moner1 + UnityEngine.Random.Range(350, 500);
            if (PlayerPrefs.GetInt("Mb6") == 1)
            {
                moner1 = moner1 + 600;
            }
            if (PlayerPrefs.GetInt("PC4") == 1)
            {
                moner1 = moner1 + 5000;
            }
            moner = moner + moner1;
            Money = Money + moner1;
            PlayerPrefs.SetInt("Moner", moner);
            PlayerPrefs.SetInt("Money", Money);
        }
    }
    public void web()
    {
        if (PlayerPrefs.GetInt("Skill4") == 1)
        {
            moner1 = 0;
            // Base roll is 1000 to 1499, doubled with Skill4, plus 15000 for PC5.
            moner1 = moner1 + 2 * UnityEngine.Random.Range(1000, 1500);
            if (PlayerPrefs.GetInt("PC5") == 1)
            {
                moner1 = moner1 + 15000;
            }
            moner = moner + moner1;
            Money = Money + moner1;
            PlayerPrefs.SetInt("Moner", moner);
            PlayerPrefs.SetInt("Money", Money);
        }
        else
        {
            moner1 = 0;
            moner1 = moner1 + UnityEngine.Random.Range(1000, 1500);
            if (PlayerPrefs.GetInt("PC5") == 1)
            {
                moner1 = moner1 + 15000;
            }
            moner = moner + moner1;
            Money = Money + moner1;
            PlayerPrefs.SetInt("Moner", moner);
            PlayerPrefs.SetInt("Money", Money);
        }
    }
    public void bir()
    {
        if (PlayerPrefs.GetInt("Skill5") == 1)
        {
            moner1 = 0;
            // Base roll is 2000 to 2999, doubled with Skill5, plus 2000 for Mb7 and 30000 for PC6.
            moner1 = moner1 + 2 * UnityEngine.Random.Range(2000, 3000);
            if (PlayerPrefs.GetInt("Mb7") == 1)
            {
                moner1 = moner1 + 2000;
            }
            if (PlayerPrefs.GetInt("PC6") == 1)
            {
                moner1 = moner1 + 30000;
            }
            moner = moner + moner1;
            Money = Money + moner1;
            PlayerPrefs.SetInt("Moner", moner);
            PlayerPrefs.SetInt("Money", Money);
        }
        else
        {
            moner1 = 0;
            moner1 = moner1 + UnityEngine.Random.Range(2000, 3000);
            if (PlayerPrefs.GetInt("Mb7") == 1)
            {
                moner1 = moner1 + 2000;
            }
            if (PlayerPrefs.GetInt("PC6") == 1)
            {
                moner1 = moner1 + 30000;
            }
            moner = moner + moner1;
            Money = Money + moner1;
            PlayerPrefs.SetInt("Moner", moner);
            PlayerPrefs.SetInt("Money", Money);
        }
    }

    void Update()
    {

        // Money is re-read every frame, so values written by the shop scripts show here on the
        // next frame.
        Money = PlayerPrefs.GetInt("Money");
        if (Money >= 100000)
        {
            // Integer division happens before the conversion to double, so fractions are dropped:
            // 123456 becomes 123 and shows as 123к.
            m2 = Money / 1000;
            if (m2 >= 1000)
            {
                // From 1000 thousand upward it divides again as a double and keeps up to three
                // decimals: 1234567 gives 1234, then 1.234, shown as 1.234кк.
                m2 = m2 / 1000;
            }
        }
        
        moner = PlayerPrefs.GetInt("Moner");
        if (Money < 100000)
        {
            moneyText.text = Money.ToString();
            moneyText1.text = Money.ToString();
        }
        else if (Money >= 100000)
        {
            if (Money < 1000000)
            {
                moneyText.text = m2.ToString("###.###") + "к";
                moneyText1.text = m2.ToString("###.###") + "к";
            }
            else
            {
                moneyText.text = m2.ToString("###.###") + "кк";
                moneyText1.text = m2.ToString("###.###") + "кк";
            }
        }
    
        

        
    }
}
