/*
 * Switches between two menu pages by toggling four objects. One page shows together with its
 * forward arrow, and the other page shows together with its back arrow. Clicks on objects named
 * Next1 or Next2 make the same two swaps as opmen and opmen1. Escape saves PlayerPrefs and loads
 * scene 0.
 */
using System.Collections.Generic;
using UnityEngine;

public class MenuOne : MonoBehaviour
{
    public GameObject next1;
    public GameObject next2;
    public GameObject menuu1;
    public GameObject menuu2;
    static Dictionary<string, int> mc;
    void OnMouseUpAsButton()
    {
        // The branch depends on the GameObject's own name, so an object with any other name does
        // nothing on click.
        switch (name)
        {
            case "Next1":
                next1.SetActive(false);
                next2.SetActive(true);
                menuu1.SetActive(false);
                menuu2.SetActive(true);
                break;
            case "Next2":
                menuu1.SetActive(true);
                menuu2.SetActive(false);
                next1.SetActive(true);
                next2.SetActive(false);
                break;
        }
    }
    public void opmen()
    {
        next1.SetActive(false);
        next2.SetActive(true);
        menuu1.SetActive(false);
        menuu2.SetActive(true);
    }
    public void opmen1()
    {
        menuu2.SetActive(false);
        menuu1.SetActive(true);
        next1.SetActive(true);
        next2.SetActive(false);
    }
    private void Update()
    {
        if (Input.GetKeyUp("escape"))
        {
            PlayerPrefs.Save();
            Application.LoadLevel(0);
        }
    }
}
