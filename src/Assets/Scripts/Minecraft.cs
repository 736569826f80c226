/*
 * Shows a panel on start only when the minecraft field is 0. Each button handler hides the panel,
 * may open an external page, and sets the flag.
 */
using UnityEngine;

public class Minecraft : MonoBehaviour {

    public int minecraft;

    public GameObject Mine;

    void Start()
    {
        if (minecraft == 0)
        {
            Mine.SetActive(true);
        }
        else
        {
            Mine.SetActive(false);
        }
    }

    public void MineClose()
    {
        Mine.SetActive(false);
        // Setting the field to 1 affects only this instance and is not saved, so reloading the
        // scene brings back the serialized value.
        minecraft = 1;

    }

    public void VKInvite1()
    {
        Mine.SetActive(false);
        Application.OpenURL("https://vk.com/examplestudio");
        minecraft = 1;
    }

    public void VKInvite()
    {
        Mine.SetActive(false);
        Application.OpenURL("https://play.google.com/store/apps/developer?id=ExampleStudio");
        minecraft = 1;
    }
}
