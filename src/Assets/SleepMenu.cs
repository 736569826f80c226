/*
 * Tracks a sleep meter from 0 to 100 stored under "Sleep". The two sleep actions raise it by a
 * random amount and add their hours to a running total in "Slep", while each activity method
 * lowers it by a random amount. Every change is clamped and saved at once, and Update reloads the
 * meter from PlayerPrefs each frame for the label.
 */
using UnityEngine;
using UnityEngine.UI;

public class SleepMenu : MonoBehaviour
{
    /// <summary>
    /// Sleep mirrors the stored meter; slep is the cumulative hours slept, loaded once in Start.
    /// </summary>
    public int Sleep, slep;
    public Text sleepText;
    //Сон
    void Start()
    {
        slep = PlayerPrefs.GetInt("Slep");
    }
    public void sleep4h()
    {
        // Random.Range with ints excludes the upper bound, so this adds 8 to 24; starting from 90,
        // any result over 100 is clamped to 100.
        Sleep = Sleep + Random.Range(8,25);
        if (Sleep > 100)
        {
            Sleep = 100;
        }
        PlayerPrefs.SetInt("Sleep", Sleep);
        slep=slep+4;
        PlayerPrefs.SetInt("Slep",slep);
    }
    public void sleep8h()
    {
        Sleep = Sleep + Random.Range(40,60);
        if (Sleep > 100)
        {
            Sleep = 100;
        }
        PlayerPrefs.SetInt("Sleep", Sleep);
        slep = slep + 8;
        PlayerPrefs.SetInt("Slep", slep);
    }
    public void tel()
    {
        // The remaining methods differ only in their drain range, 2 to 5 here, and the meter never
        // drops below 0.
        Sleep = Sleep - Random.Range(2, 6);
        if (Sleep < 0)
        {
            Sleep = 0;
        }
        PlayerPrefs.SetInt("Sleep", Sleep);
    }
    public void game()
    {
        Sleep = Sleep - Random.Range(5, 14);
        if (Sleep < 0)
        {
            Sleep = 0;
        }
        PlayerPrefs.SetInt("Sleep", Sleep);
    }
    public void rpg()
    {
        Sleep = Sleep - Random.Range(20, 34);
        if (Sleep < 0)
        {
            Sleep = 0;
        }
        PlayerPrefs.SetInt("Sleep", Sleep);
    }
    public void pab()
    {
        Sleep = Sleep - Random.Range(30, 46);
        if (Sleep < 0)
        {
            Sleep = 0;
        }
        PlayerPrefs.SetInt("Sleep", Sleep);
    }
    public void but()
    {
        Sleep = Sleep - Random.Range(1, 3);
        if (Sleep < 0)
        {
            Sleep = 0;
        }
        PlayerPrefs.SetInt("Sleep", Sleep);
    }
    public void list()
    {
        Sleep = Sleep - Random.Range(7, 14);
        if (Sleep < 0)
        {
            Sleep = 0;
        }
        PlayerPrefs.SetInt("Sleep", Sleep);
    }
    public void off()
    {
        Sleep = Sleep - Random.Range(20, 29);
        if (Sleep < 0)
        {
            Sleep = 0;
        }
        PlayerPrefs.SetInt("Sleep", Sleep);
    }
    public void web()
    {
        Sleep = Sleep - Random.Range(25, 36);
        if (Sleep < 0)
        {
            Sleep = 0;
        }
        PlayerPrefs.SetInt("Sleep", Sleep);
    }
    public void bir()
    {
        Sleep = Sleep - Random.Range(33, 43);
        if (Sleep < 0)
        {
            Sleep = 0;
        }
        PlayerPrefs.SetInt("Sleep", Sleep);
    }


    void Update()
    {
        // Reloading here picks up changes that other scripts make to the key.
        Sleep = PlayerPrefs.GetInt("Sleep");

        sleepText.text = Sleep.ToString();
    }
}
