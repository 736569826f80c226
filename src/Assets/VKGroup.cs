/*
 * Opens the group page on the VK social network in the system browser when VKInvite is called.
 */
using UnityEngine;

public class VKGroup : MonoBehaviour
{
    public GameObject vk;
    public void VKInvite()
    {
        Application.OpenURL("https://vk.com/examplegroup");
    }


    void Update()
    {

    }

}
