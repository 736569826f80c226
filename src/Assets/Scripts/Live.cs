/*
 * Spends one life stored in PlayerPrefs, and each frame shows the life count and lets the button
 * be pressed only while at least one life remains.
 */
using UnityEngine;
using UnityEngine.UI;

public class Live : MonoBehaviour {

    public Text Jizni;
    public Text clt;
    public Button cl;

    public void EzLive()
    {
        PlayerPrefs.SetInt("Live", PlayerPrefs.GetInt("Live") - 1);
        PlayerPrefs.SetInt("HPOne", 0);
        PlayerPrefs.SetInt("Click", 4);
        PlayerPrefs.SetInt("Click1", 4);
        PlayerPrefs.SetInt("Click2", 4);
    }

    private void Update()
    {
        Jizni.text = "Ваши жизни: " + PlayerPrefs.GetInt("Live");

        // Checking for less than 1 covers both zero and negative counts, so the button stays
        // locked until the count is 1 or more.
        if (PlayerPrefs.GetInt("Live") < 1)
        {
            
            cl.interactable = false;
            clt.text = "У вас нет жизней";
        }
        else
        {
            cl.interactable = true;
            clt.text = "Использовать жизнь";
        }
       
    }
}
