/*
 * Runs a four-item purchase panel whose state lives entirely in PlayerPrefs. Each frame Update
 * reloads money, the spent total and level, and enables a buy button only when money and level
 * reach that item's threshold and its In flag is still 0; bought items get the purchased label.
 * The buy methods are wired to those buttons: they deduct from the money read in the last frame,
 * add the same amount to MoneySell and set the item's flag, so the next Update shows the purchase.
 */
using UnityEngine;
using UnityEngine.UI;



public class InternetScript : MonoBehaviour 
{

    public Text nameShop;
	public Text i1;
	public Text i2;
	public Text i3;
	public Text i4;
	public Button i11;
	public Button i22;
	public Button i33;
	public Button i44;
	public GameObject IWindows;

	public int MoneyI;
	public int LevelI;
	/// <summary>
	/// Running total of money spent on purchases, stored under MoneySell; MobScript writes the same
	/// key, so both shops add to one sum.
	/// </summary>
	public int mmin;

	public GameObject l1;
	public GameObject l2;
	public GameObject l3;
	public GameObject l4;

	public void OpenI()
	{
        nameShop.text = "Инет";
		IWindows.SetActive(true);
	}
	public void CloseI()
	{
        nameShop.text = "магазин";
		IWindows.SetActive(false);
	}
	public void buy1()
	{
		// Only the price is checked here. The level requirement and the one-time rule are enforced
		// by Update disabling the button.
		if (MoneyI >= 2000) 
		{
			MoneyI = MoneyI - 2000;
			mmin = mmin + 2000;
			PlayerPrefs.SetInt ("MoneySell", mmin);
			PlayerPrefs.SetInt ("Money", MoneyI);
			PlayerPrefs.SetInt ("In1", 1);
		}
	}
	public void buy2()
	{
		if (MoneyI >= 4000) 
		{
			MoneyI = MoneyI - 4000;
			mmin = mmin + 4000;
			PlayerPrefs.SetInt ("MoneySell", mmin);
			PlayerPrefs.SetInt ("Money", MoneyI);
			PlayerPrefs.SetInt ("In2", 1);
		}
	}
	public void buy3()
	{
		if (MoneyI >= 7000) 
		{
			MoneyI = MoneyI - 7000;
			mmin = mmin + 7000;
			PlayerPrefs.SetInt ("MoneySell", mmin);
			PlayerPrefs.SetInt ("Money", MoneyI);
			PlayerPrefs.SetInt ("In3", 1);
		}
	}
	public void buy4()
	{
		if (MoneyI >= 15000) 
		{
			MoneyI = MoneyI - 15000;
			mmin = mmin + 15000;
			PlayerPrefs.SetInt ("MoneySell", mmin);
			PlayerPrefs.SetInt ("Money", MoneyI);
			PlayerPrefs.SetInt ("In4", 1);
		}
	}
	// Update is called once per frame
	void Update () 
	{
		mmin = PlayerPrefs.GetInt ("MoneySell");
		MoneyI = PlayerPrefs.GetInt ("Money");
		LevelI = PlayerPrefs.GetInt ("Level");
		// Level thresholds are 5, 10, 15 and 20 for items one to four. For example, 5000 money at
		// level 12 enables only the first two unbought items.
		if (MoneyI >=  2000 && LevelI >= 5 && PlayerPrefs.GetInt ("In1") == 0) 
		{
			i11.interactable = true;
		}
		else
		{
			i11.interactable = false;
		}
		if (MoneyI >= 4000 && LevelI >= 10 && PlayerPrefs.GetInt ("In2") == 0) 
		{
			i22.interactable = true;
		}
		else
		{
			i22.interactable = false;
		}
		if (MoneyI >= 7000 && LevelI >= 15 && PlayerPrefs.GetInt ("In3") == 0) 
		{
			i33.interactable = true;
		}
		else
		{
			i33.interactable = false;
		}
		if (MoneyI >= 15000 && LevelI >= 20 && PlayerPrefs.GetInt ("In4") == 0) 
		{
			i44.interactable = true;
		}
		else
		{
			i44.interactable = false;
		}
		if (PlayerPrefs.GetInt ("In1") == 1) 
		{
			i1.text = "Куплено";
			l1.SetActive (false);
		} else {
			l1.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("In2") == 1) 
		{
			i2.text = "Куплено";
			l2.SetActive (false);
		} else {
			l2.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("In3") == 1) 
		{
			i3.text = "Куплено";
			l3.SetActive (false);
		} else {
			l3.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("In4") == 1) 
		{
			i4.text = "Куплено";
			l4.SetActive (false);
		} else {
			l4.SetActive (true);
		}
	}
}
