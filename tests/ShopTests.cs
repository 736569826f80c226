/*
 * Checks how each shop item is locked by price, level, owned items, points or PRO flags, and what
 * a purchase writes to preferences, screen text and the spent total. Most single items go through
 * AssertSoldAt, which runs a fixed sequence of states against one button. Later tests chain
 * purchases, so each step relies on the prerequisites that earlier steps set.
 */
using UnityEngine;

// Homes, phones, PCs, internet, other goods, skills and businesses.
public class ShopTests : GameTest
{
    // Locked below the price or the level, where a press does nothing; bought at both, for all the money, and locked again.
    void AssertSoldAt(string button, string buy, string key, int price, int level)
    {
        // With the phone at 1200 and level 3, this tries 1199 at level 3, then 1200 at level 2
        // (both locked), then 1200 at level 3, which buys it and leaves 0.
        Set(("Money", price - 1), ("Level", level));
        Assert.False(Interactable(button));
        Set(("Money", price), ("Level", level - 1));
        Assert.False(Interactable(button));
        // A press while the button is locked only logs it as off and must leave the item key and
        // Money unchanged.
        Run(buy);
        Assert.Contains(button + " is off", output.ToString());
        Assert.Equal(0, Pref(key));
        Assert.Equal(price, Pref("Money"));
        // Raising only the level unlocks the button, so both the price and the level are met at
        // equality.
        Set(("Level", level));
        Assert.True(Interactable(button));
        Run(buy);
        Assert.Equal(1, Pref(key));
        // Money reaches 0 because it was exactly the price, and owning the item locks the button
        // again.
        Assert.Equal(0, Pref("Money"));
        Assert.False(Interactable(button));
    }

    [Fact]
    public void RoomIsRentedAtTenThousandAndLevelFive()
    {
        AssertSoldAt("HomeScript.h22", "HomeScript.buy2", "ho2", 10000, 5);
        Assert.Equal("Ты снимаешь комнату", Screen("HomeScript.h2"));
        Assert.False(Active("HomeScript.l1"));
        Assert.Contains("ad ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX", output.ToString());
    }

    [Fact]
    public void PhoneIsBoughtAtItsPriceAndLevel()
    {
        AssertSoldAt("MobScript.m11", "MobScript.buy1", "Mb1", 1200, 3);
        Assert.Equal("Куплено", Screen("MobScript.m1"));
        Assert.False(Active("MobScript.l1"));
        // moneySell shows the total spent, here just the phone.
        Assert.Equal("1200", Screen("Click.moneySell"));
        Assert.Contains("ad YOUR_AD_UNIT_ID", output.ToString());
    }

    [Fact]
    public void PCIsBoughtAtItsPriceAndLevel()
    {
        AssertSoldAt("PCScript.m11", "PCScript.buy1", "PC1", 12000, 5);
        Assert.Equal("Куплено", Screen("PCScript.m1"));
        Assert.False(Active("PCScript.l1"));
        Assert.Equal("12000", Screen("Click.moneySell"));
    }

    [Fact]
    public void InternetBoughtAfterAPhoneAddsToItsSpentTotal()
    {
        // The phone is bought first so the 2000 internet price adds to it: 1200 + 2000 = 3200.
        Set(("Money", 1200), ("Level", 3));
        Run("MobScript.buy1");
        AssertSoldAt("InternetScript.i11", "InternetScript.buy1", "In1", 2000, 5);
        Assert.Equal("Куплено", Screen("InternetScript.i1"));
        Assert.False(Active("InternetScript.l1"));
        Assert.Equal("3200", Screen("Click.moneySell"));
    }

    [Fact]
    public void GameNeedsAPCSteamAPCAndInternetDotaAndCSSteam()
    {
        // 25500 pays for all four items exactly, so Money ends at 0 and moneySell equals it.
        Set(("Money", 25500));
        Assert.False(Interactable("ProcheeScript.p11"));
        // The last item opens with money alone, while the first also needs PC2.
        Assert.True(Interactable("ProcheeScript.p55"));
        Set(("PC2", 1));
        Assert.True(Interactable("ProcheeScript.p11"));
        Assert.False(Interactable("ProcheeScript.p22"));
        Run("ProcheeScript.buy1");
        Assert.Equal("Игра куплена", Screen("ProcheeScript.p1"));
        Assert.False(Interactable("ProcheeScript.p11"));

        // In3 unlocks the second item, and buying it makes the fourth available.
        Set(("In3", 1));
        Assert.True(Interactable("ProcheeScript.p22"));
        Assert.False(Interactable("ProcheeScript.p33"));
        Run("ProcheeScript.buy2");
        Assert.Equal("Приложение СТИМ скачено", Screen("ProcheeScript.p2"));
        Assert.False(Interactable("ProcheeScript.p22"));
        Assert.True(Interactable("ProcheeScript.p44"));
        Run("ProcheeScript.buy4");
        Assert.Equal("CS установлена", Screen("ProcheeScript.p4"));
        Assert.False(Interactable("ProcheeScript.p44"));

        Run("ProcheeScript.buy5");
        Assert.Equal("PS куплена", Screen("ProcheeScript.p5"));
        Assert.False(Interactable("ProcheeScript.p55"));
        Assert.Equal(0, Pref("Money"));
        Assert.Equal("25500", Screen("Click.moneySell"));
    }

    [Fact]
    public void SkillNeedsPointsIsBoughtWithThemAndTheNextLevelIsPRO()
    {
        // Two points is one short of the 3 the first skill costs, so buy1 shows the no-points
        // panel and leaves Skill1 at 0.
        Set(("Ochki", 2));
        Run("SkillsScript.NoOch");
        Run("SkillsScript.bb1");
        Assert.Equal("Нужно 3 очка, чтобы купить этот скилл", Screen("SkillsScript.och"));
        Assert.True(Active("SkillsScript.och1"));
        Run("SkillsScript.buy1");
        Assert.True(Active("SkillsScript.nooch"));
        Assert.False(Active("SkillsScript.och1"));
        Assert.Equal(0, Pref("Skill1"));

        // Exactly 3 points buys the skill and leaves 0.
        Set(("Ochki", 3));
        Run("SkillsScript.bb1");
        Run("SkillsScript.buy1");
        Assert.Equal(1, Pref("Skill1"));
        Assert.Equal("0", Screen("SkillsScript.ochki1"));
        Assert.Equal("Скрытность (1 LVL)", Screen("SkillsScript.s1"));

        // Levels 2 and 3 show the PRO message, and the buy button stays disabled whatever the
        // points.
        Run("SkillsScript.NoOch1");
        Run("SkillsScript.bb1");
        Assert.Equal("2 и 3 LVL доступны на данный момент в PRO версии", Screen("SkillsScript.och"));
        Assert.False(Interactable("SkillsScript.buysk"));
    }

    [Fact]
    public void TappedAdGivesTwoSkillPoints()
    {
        Run("SkillsScript.kkk");
        // A tap during the kkk ad adds two points, shown as "2".
        Run("adclick");
        Assert.Equal("2", Screen("SkillsScript.ochki1"));
    }

    [Fact]
    public void ServerIsBoughtAndPaysEachTimeItsTimerRunsOut()
    {
        // 4999 is one short of the 5000 price, so only the message changes.
        Set(("Money", 4999));
        Run("BizScript.bb2");
        Run("BizScript.buy1");
        Assert.Equal("Нужно 5000р, чтобы купить 1 LVL бизнеса", Screen("BizScript.och"));
        Assert.Equal(0, Pref("Rab2"));
        Set(("Money", 5000));
        Run("BizScript.buy1");
        Assert.Equal("Сервер (1 lvl)", Screen("BizScript.b2"));
        Assert.Equal(5000, Pref("MoneySell"));
        // Money lands between 300 and 399 right after paying 5000, and the range allows for a
        // varying amount.
        Assert.InRange(Pref("Money"), 300, 399);
        // Thirty waited seconds pay nothing while ti2 reads "1", and the next second pays.
        Assert.Equal(0, Earned("wait 30"));
        Assert.Equal("1", Screen("BizScript.ti2"));
        Assert.InRange(Earned("wait 1"), 300, 399);

        // A work press adds its pay to Moner as well as to Money.
        var earned = Pref("Moner");
        var pay = Earned("MoneyMenu.but");
        Assert.Equal(earned + pay, Pref("Moner"));
    }

    [Fact]
    public void PRNeedsAPhoneAndInternetAndLevelsTwoAndThreeStayLocked()
    {
        Run("BizScript.bb1");
        // bb1 shows the requirement, and buy1 without a phone and internet refuses.
        Assert.Equal("Нужен любой мобильный телефон и интернет, чтобы купить 1 LVL бизнеса", Screen("BizScript.och"));
        Run("BizScript.buy1");
        Assert.Equal("Не хватает нужных предметов", Screen("BizScript.och"));
        Assert.Equal(0, Pref("Rab1"));
        // Mb2 and In2 are used to check that any phone and internet count.
        Set(("Mb2", 1), ("In2", 1));
        Run("BizScript.buy1");
        Assert.Equal("Пиар (1 lvl)", Screen("BizScript.b1"));

        // With Rab2 at 1 and no Rab22, even 10000000 cannot raise it past level 1.
        Set(("Money", 10000000), ("Rab2", 1));
        Run("BizScript.bb2");
        Assert.Equal("Нужна PRO версия, чтобы открыть 2 и 3 lvl", Screen("BizScript.och"));
        Run("BizScript.buy1");
        Assert.Equal(1, Pref("Rab2"));
    }

    [Fact]
    public void BusinessesAtLevelThreeWithPROAreNotBoughtAgain()
    {
        // Each business is set to level 3 with its flag (Rab11 to Rab55). No level rises, and
        // MoneySell staying 0 shows nothing was charged.
        for (var n = 1; n <= 5; n++)
            Set(($"Rab{n}", 3), ($"Rab{n}{n}", 1));
        Set(("Money", 10000000), ("Mb1", 1), ("In1", 1));
        for (var n = 1; n <= 5; n++)
        {
            Run($"BizScript.bb{n}");
            Run("BizScript.buy1");
            Assert.Equal(3, Pref($"Rab{n}"));
        }
        Assert.Equal(0, Pref("MoneySell"));
    }
}
