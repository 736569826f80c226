/*
 * Presses menu buttons and checks which objects are active. A second word after the call renames
 * the script's object before the call, and the menu scripts act on that name, so one method serves
 * several buttons, such as Menu1 and Menu. "key escape" reloads the scene and puts the menus back
 * as they start.
 */
using UnityEngine;

// The menu switches, escape, and the links popup.
public class MenuTests : GameTest
{
    void AssertActive(bool active, params string[] names)
    {
        foreach (var name in names)
            Assert.Equal(active, Active(name));
    }

    [Fact]
    public void MenuButtonsSwitchTheMenusAndShopOpensTheShop()
    {
        // Named Menu1, the press opens the first menu; named Menu, it switches back.
        Run("Buttons.OnMouseUpAsButton Menu1");
        AssertActive(true, "Buttons.menu1", "Buttons.next", "Buttons.mq");
        AssertActive(false, "Buttons.mw", "Buttons.me");
        Run("Buttons.OnMouseUpAsButton Menu");
        AssertActive(false, "Buttons.menu1", "Buttons.next", "Buttons.mq");
        AssertActive(true, "Buttons.mw", "Buttons.me");

        // Shop opens the shop pages and hides the main menu object.
        Run("ShopMenu.OnMouseUpAsButton Shop");
        AssertActive(true, "ShopMenu.shopmenu", "ShopMenu.nameshop", "ShopMenu.shop1", "ShopMenu.shop5");
        AssertActive(false, "ShopMenu.menum");
    }

    [Fact]
    public void NextPagesSwitchBothMenuPages()
    {
        Run("MenuOne.OnMouseUpAsButton Next1");
        AssertActive(false, "MenuOne.next1", "MenuOne.menuu1");
        AssertActive(true, "MenuOne.next2", "MenuOne.menuu2");
        // opmen1 goes back to the first page with no rename.
        Run("MenuOne.opmen1");
        AssertActive(true, "MenuOne.next1", "MenuOne.menuu1");
        AssertActive(false, "MenuOne.next2", "MenuOne.menuu2");

        Run("MenuOne1.OnMouseUpAsButton Next1");
        AssertActive(false, "MenuOne1.next", "MenuOne1.menuu1");
        AssertActive(true, "MenuOne1.next1", "MenuOne1.menuu2");
        Run("MenuOne1.OnMouseUpAsButton Next2");
        AssertActive(true, "MenuOne1.next", "MenuOne1.menuu1");
        AssertActive(false, "MenuOne1.next1", "MenuOne1.menuu2");
    }

    [Fact]
    public void EscapeSavesAndReloads()
    {
        Run("Buttons.OnMouseUpAsButton Menu");
        // The reload shows menu1 again even though the press above hid it; VK is saved as 1 and
        // the save file is written.
        Run("key escape");
        Assert.True(Active("Buttons.menu1"));
        Assert.Equal(1, Pref("VK"));
        Assert.True(File.Exists(Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt")));
    }

    [Fact]
    public void LinksPopupIsShownAtStartAndClosedByEachChoice()
    {
        // Each choice except MineClose opens a link, printed as an OpenURL line.
        var choices = new[] { ("MineClose", ""), ("VKInvite1", "https://vk.com/examplestudio"), ("VKInvite", "https://play.google.com/store/apps/developer?id=ExampleStudio") };
        foreach (var (choice, url) in choices)
        {
            Assert.True(Active("Minecraft.Mine"));
            Run("Minecraft." + choice);
            Assert.False(Active("Minecraft.Mine"));
            Assert.Contains(url, output.ToString());
            // Escape reloads the scene, so the popup is shown again for the next choice.
            Run("key escape");
        }
        // VKGroup opens a link of its own.
        Run("VKGroup.VKInvite");
        Assert.Contains("OpenURL https://vk.com/examplegroup", output.ToString());
    }
}
