/*
 * Keeps a running total under "MoneySell" that Dosh, Pel and Kafe raise by 22, 110 or 500 per
 * sale, saving each time; Update reloads it from PlayerPrefs every frame.
 */
using UnityEngine;

public class Stat : MonoBehaviour
{
    public int moneySellOne;
    void Start()
    {
        if (PlayerPrefs.HasKey("MoneySell"))
        {
            moneySellOne = PlayerPrefs.GetInt("MoneySell");
        }
    }

    public void Dosh()
    {
        moneySellOne = moneySellOne + 22;
        PlayerPrefs.SetInt("MoneySell", moneySellOne);
    }
    public void Pel()
    {
        moneySellOne = moneySellOne + 110;
        PlayerPrefs.SetInt("MoneySell", moneySellOne);
    }
    public void Kafe()
    {
        moneySellOne = moneySellOne + 500;
        PlayerPrefs.SetInt("MoneySell", moneySellOne);
    }


    void Update()
    {
        moneySellOne = PlayerPrefs.GetInt("MoneySell");
    }
}
