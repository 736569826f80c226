/*
 * Drives the game's scripts through Scene commands and checks saved values and what the screen
 * shows. A semicolon-joined line is one button press whose OnClick calls several scripts; Scene
 * refuses the whole line with "... is off" when that button is not interactable, so a refused line
 * changes nothing. Set writes saved values and runs a frame so the scripts read them, and Earned
 * measures the Money one line adds. The ranges in the asserts bound the random rolls, and "key
 * escape" reloads the scene while PlayerPrefs, being static, carries over.
 */
using UnityEngine;

// New game, money, work, experience, eating, sleep, fun, hunger and game over.
public class LifeTests : GameTest
{
    [Fact]
    public void NewGameStartsWithDefaultsAndPlayNewGameStartsOver()
    {
        // A new save shows these starting values once the constructor's frames have run each
        // script's Start and Update.
        Assert.Equal("50", Screen("EatMenu.eatText"));
        Assert.Equal("50", Screen("SleepMenu.sleepText"));
        Assert.Equal("50", Screen("HappyMenu.happyText"));
        Assert.Equal("1000", Screen("MoneyMenu.moneyText"));
        Assert.Equal("Ваши жизни: 1", Screen("Live.Jizni"));

        // Some progress first, so the reset below has money, experience and an earned total to
        // clear.
        Run("MoneyMenu.but; EatMenu.but; LevelMenu.click");
        Run("Play.NewGame");
        // One more frame after the reload for the texts to show the reset values.
        Run("wait 1");
        Assert.Equal("1000", Screen("MoneyMenu.moneyText"));
        Assert.Equal("50", Screen("EatMenu.eatText"));
        // Click.moneyBuy is the total earned by work in this game, and it goes back to zero.
        Assert.Equal("0", Screen("Click.moneyBuy"));
        Assert.Equal(0, Pref("Exp"));
    }

    [Fact]
    public void MoneyShowsPlainBelowHundredThousandThenKThenKK()
    {
        // Below 100000 the full number shows; from 100000 it shows thousands with one suffix
        // letter, and from a million millions with two, the rest dropped, so 150000 shows 150 and
        // 1000047 shows 1.
        foreach (var (money, shown) in new[] { (99999, "99999"), (100000, "100к"), (150000, "150к"), (1000047, "1кк"), (2000000, "2кк") })
        {
            Set(("Money", money));
            Run("wait 1");
            Assert.Equal(shown, Screen("MoneyMenu.moneyText"));
            // Both money texts follow the same format.
            Assert.Equal(shown, Screen("MoneyMenu.moneyText1"));
        }
    }

    [Fact]
    public void HappinessShowsAtMostHundredAndAfterAPubWorkTakesFromThat()
    {
        // 95 plus the pub's gain of 50 to 67 goes past 100.
        Set(("Happy", 95), ("Dota", 1));
        Run("HappyMenu.pab; EatMenu.pab; SleepMenu.pab");
        // The shown value stops at 100.
        Assert.Equal("100", Screen("HappyMenu.happyText"));
        Run("MoneyMenu.but; EatMenu.but; SleepMenu.but; HappyMenu.but");
        // Work for mother takes 2 to 4 happiness, as the next test bounds it, and takes it from
        // the shown 100, not from 95 plus the pub's gain: 100 − 4 = 96, 100 − 2 = 98.
        Assert.InRange(int.Parse(Screen("HappyMenu.happyText")), 96, 98);
    }

    [Fact]
    public void WorkForMotherPaysAndDrainsFoodSleepAndHappiness()
    {
        // One work press for mother is these six calls; it pays 45 to 74 on the starting 1000.
        Run("MoneyMenu.but; EatMenu.but; SleepMenu.but; HappyMenu.but; Click.click1; Click.click2");
        Assert.InRange(Pref("Money"), 1045, 1074);
        // The earned total is the gain over the starting 1000.
        Assert.Equal((Pref("Money") - 1000).ToString(), Screen("Click.moneyBuy"));
        Assert.Equal(Pref("Money").ToString(), Screen("MoneyMenu.moneyText"));
        Assert.InRange(Pref("Eat"), 44, 46);
        Assert.InRange(Pref("Sleep"), 48, 49);
        Assert.InRange(Pref("Happy"), 46, 48);
        Assert.Equal(1, Pref("mamka"));
        // Escape reloads the scene; the count still reaches 2 because it lives in PlayerPrefs,
        // which the rebuild keeps.
        Run("key escape");
        Run("MoneyMenu.but");
        Assert.Equal(2, Pref("mamka"));
    }

    [Fact]
    public void EachWorkPaysInItsRangeAndTwiceWithItsSkill()
    {
        // Level 30 and PC1 unlock every work, as the unlock test below shows.
        Set(("Level", 30), ("PC1", 1));
        var works = new[] { ("but", "Skill1", 45, 74), ("list", "Skill2", 120, 199), ("off", "Skill3", 350, 499), ("web", "Skill4", 1000, 1499), ("bir", "Skill5", 2000, 2999) };
        foreach (var (work, skill, min, max) in works)
        {
            // Without the skill, one press pays within the work's range.
            Assert.InRange(Earned("MoneyMenu." + work), min, max);
            PlayerPrefs.SetInt(skill, 1);
            var doubled = Earned("MoneyMenu." + work);
            Assert.InRange(doubled, 2 * min, 2 * max);
            // A doubled single roll is always even; two separate rolls added together would be odd
            // about half the time.
            Assert.Equal(0, doubled % 2);
        }
    }

    [Fact]
    public void PhonesAndPCsAddTheirBonusToTheirWorkWithAndWithoutSkills()
    {
        // Three phones and three PCs, each adding a fixed bonus to one work.
        foreach (var item in new[] { "Mb5", "Mb6", "Mb7", "PC4", "PC5", "PC6" })
            PlayerPrefs.SetInt(item, 1);
        Set(("Level", 30));
        // The first pass runs without skills, the second with Skill2 to Skill5, set at the end of
        // the first.
        foreach (var factor in new[] { 1, 2 })
        {
            // The bonus is added after the skill doubles the roll, so with the skill list pays 2 ×
            // 120 + 120 = 360 to 2 × 199 + 120 = 518.
            Assert.InRange(Earned("MoneyMenu.list"), factor * 120 + 120, factor * 199 + 120);
            Assert.InRange(Earned("MoneyMenu.off"), factor * 350 + 5600, factor * 499 + 5600);
            Assert.InRange(Earned("MoneyMenu.web"), factor * 1000 + 15000, factor * 1499 + 15000);
            Assert.InRange(Earned("MoneyMenu.bir"), factor * 2000 + 32000, factor * 2999 + 32000);
            foreach (var skill in new[] { "Skill2", "Skill3", "Skill4", "Skill5" })
                PlayerPrefs.SetInt(skill, 1);
        }
    }

    [Fact]
    public void EachWorkDrainsFoodSleepAndHappinessInTheirRangesDownToZero()
    {
        Set(("Level", 30), ("PC1", 1));
        // For each work, the least and most it takes from food, sleep and happiness, each starting
        // at 50.
        var works = new[] { ("list", 9, 13, 7, 13, 8, 12), ("off", 18, 27, 20, 28, 18, 24), ("web", 29, 35, 25, 35, 27, 33), ("bir", 39, 44, 33, 42, 36, 43) };
        foreach (var (work, eatMin, eatMax, sleepMin, sleepMax, happyMin, happyMax) in works)
        {
            Set(("Eat", 50), ("Sleep", 50), ("Happy", 50));
            Run($"EatMenu.{work}; SleepMenu.{work}; HappyMenu.{work}");
            Assert.InRange(50 - Pref("Eat"), eatMin, eatMax);
            Assert.InRange(50 - Pref("Sleep"), sleepMin, sleepMax);
            Assert.InRange(50 - Pref("Happy"), happyMin, happyMax);
        }
        // bir takes at least 33 of each, so values of 5 stop at zero rather than going negative.
        Set(("Eat", 5), ("Sleep", 5), ("Happy", 5));
        Run("EatMenu.bir; SleepMenu.bir; HappyMenu.bir");
        Assert.Equal(0, Pref("Eat"));
        Assert.Equal(0, Pref("Sleep"));
        Assert.Equal(0, Pref("Happy"));
    }

    [Fact]
    public void WorkUnlocksByLevelAndWebNeedsAPC()
    {
        // At level 4 the list button is off and Click.list stays active while the work is locked.
        Set(("Level", 4));
        Assert.False(Interactable("Butt.list"));
        Assert.False(Interactable("Butt.game"));
        Assert.True(Active("Click.list"));
        // The press is refused, so no money comes in.
        Assert.Equal(0, Earned("MoneyMenu.list"));
        // Level 5 unlocks list and game and turns Click.list off.
        Set(("Level", 5));
        Assert.True(Interactable("Butt.list"));
        Assert.True(Interactable("Butt.game"));
        Assert.False(Active("Click.list"));
        Assert.False(Interactable("Butt.off"));
        Set(("Level", 10));
        Assert.True(Interactable("Butt.off"));
        Assert.False(Active("Click.off"));
        Set(("Level", 20));
        // Level 20 alone leaves web off even though Click.web is already off; owning PC1 turns it
        // on.
        Assert.False(Interactable("Butt.web"));
        Assert.False(Active("Click.web"));
        Set(("PC1", 1));
        Assert.True(Interactable("Butt.web"));
        Assert.False(Interactable("Butt.bir"));
        Set(("Level", 30));
        Assert.True(Interactable("Butt.bir"));
        Assert.False(Active("Click.bir"));
    }

    [Fact]
    public void TenClicksMakeLevelOneAndFiftyUnlockLeaflets()
    {
        // Each click gives 10 experience and a level is 100 of it, so the tenth click makes level
        // 1 and fifty clicks make level 5.
        Run("LevelMenu.click", 9);
        Assert.Equal("0", Screen("LevelMenu.levelText"));
        Run("LevelMenu.click");
        Assert.Equal("1", Screen("LevelMenu.levelText"));
        Run("LevelMenu.click", 40);
        Assert.Equal("5", Screen("LevelMenu.levelText"));
        // Level 5 unlocks list, matching the unlock test.
        Assert.True(Interactable("Butt.list"));
    }

    [Fact]
    public void PhoneVivoAddsFiftyExperienceAndSkill6DoublesIt()
    {
        // Mb4 adds 50 to the click's 10: 60.
        PlayerPrefs.SetInt("Mb4", 1);
        Run("LevelMenu.click");
        Assert.Equal(60, Pref("Exp"));
        PlayerPrefs.SetInt("Skill6", 1);
        // Skill6 doubles both parts: 60 + 2 × (10 + 50) = 180.
        Run("LevelMenu.click");
        Assert.Equal(180, Pref("Exp"));
        PlayerPrefs.SetInt("Mb4", 0);
        Run("LevelMenu.click");
        // Without Mb4 the doubled click gives 2 × 10 = 20, so 200 experience makes level 2.
        Assert.Equal(200, Pref("Exp"));
        Assert.Equal("2", Screen("LevelMenu.levelText"));
    }

    [Fact]
    public void EatingCostsMoneyFillsFoodAndAddsToTheSpentTotal()
    {
        // Pel costs 110 and adds 25 to 44 food, and Stat.Pel adds its price to the spent total
        // shown.
        Run("EatMenu.Pel; MoneyMenu.Pel; Stat.Pel");
        Assert.Equal(890, Pref("Money"));
        Assert.InRange(Pref("Eat"), 75, 94);
        Assert.Equal("110", Screen("Click.moneySell"));
        Run("EatMenu.Dosh; MoneyMenu.Dosh; Stat.Dosh");
        // The reload between the presses; the dosh count survives it in PlayerPrefs.
        Run("key escape");
        Run("EatMenu.Dosh; MoneyMenu.Dosh; Stat.Dosh");
        Assert.Equal(2, Pref("dosh"));
    }

    [Fact]
    public void FoodNeedsEnoughMoneyStopsAtHundredAndAddsToASpentTotalThatAShopRaised()
    {
        // 109 is one short of the Pel price of 110 but enough for Dosh.
        Set(("Money", 109));
        Assert.True(Interactable("Butt.dosh"));
        Assert.False(Interactable("Butt.pel"));
        Set(("Money", 21));
        Assert.False(Interactable("Butt.dosh"));
        // Scene refuses the whole line for the off button, so money, food and the spent total keep
        // their values.
        Run("EatMenu.Dosh; MoneyMenu.Dosh; Stat.Dosh");
        Assert.Contains("Butt.dosh is off", output.ToString());
        Assert.Equal(21, Pref("Money"));
        Assert.Equal(50, Pref("Eat"));
        Assert.Equal(0, Pref("MoneySell"));

        // Kafe costs 500 here, and food stops at 100 rather than going past it from 90.
        Set(("Money", 1200), ("Eat", 90));
        Assert.True(Interactable("Butt.kafe"));
        Run("EatMenu.Kafe; MoneyMenu.Kafe");
        Assert.Equal(100, Pref("Eat"));
        Assert.Equal(700, Pref("Money"));

        // Buying the phone raises the spent total, and Stat.Dosh pressed alone adds one Dosh to
        // it; together they give 1222.
        Set(("Money", 2000), ("Level", 3));
        Run("MobScript.buy1");
        Run("Stat.Dosh");
        Assert.Equal(1222, Pref("MoneySell"));
    }

    [Fact]
    public void SleepFillsSleepAndCostsFood()
    {
        // Eight hours fill sleep to 90 to 100 and cost 28 to 44 food; Slep counts the hours slept.
        Run("SleepMenu.sleep8h; EatMenu.sleep8h");
        Assert.InRange(Pref("Sleep"), 90, 100);
        Assert.InRange(Pref("Eat"), 6, 22);
        Assert.Equal(8, Pref("Slep"));
        Run("key escape");
        Run("SleepMenu.sleep4h; EatMenu.sleep4h");
        // Four more hours: 8 + 4 = 12.
        Assert.Equal(12, Pref("Slep"));
    }

    [Fact]
    public void FourHoursSleepStopsAtHundredAndFoodAtZero()
    {
        Run("SleepMenu.sleep4h; EatMenu.sleep4h");
        // From 50, four hours add 8 to 24 sleep and take 12 to 19 food.
        Assert.InRange(Pref("Sleep"), 58, 74);
        Assert.InRange(Pref("Eat"), 31, 38);
        Set(("Sleep", 95), ("Eat", 5));
        Run("SleepMenu.sleep4h; EatMenu.sleep4h");
        // 95 plus at least 8 stops at 100; 5 minus at least 12 stops at 0.
        Assert.Equal(100, Pref("Sleep"));
        Assert.Equal(0, Pref("Eat"));
    }

    [Fact]
    public void EachFunRaisesHappinessAndCostsFoodAndSleepInTheirRanges()
    {
        // Level 5, Mb1 and Dota are set so that no press in the loop is refused.
        Set(("Level", 5), ("Mb1", 1), ("Dota", 1));
        var funs = new[] { ("tel", 3, 7, 2, 4, 2, 5), ("game", 7, 19, 6, 17, 5, 13), ("rpg", 30, 44, 22, 34, 20, 33), ("pab", 50, 67, 35, 44, 30, 45) };
        foreach (var (fun, happyMin, happyMax, eatMin, eatMax, sleepMin, sleepMax) in funs)
        {
            Set(("Eat", 50), ("Sleep", 50), ("Happy", 50));
            Run($"HappyMenu.{fun}; EatMenu.{fun}; SleepMenu.{fun}");
            Assert.InRange(Pref("Happy") - 50, happyMin, happyMax);
            Assert.InRange(50 - Pref("Eat"), eatMin, eatMax);
            Assert.InRange(50 - Pref("Sleep"), sleepMin, sleepMax);
        }
        // mmr ends at 1 after the four funs.
        Assert.Equal(1, Pref("mmr"));
    }

    [Fact]
    public void RpgUnlocksWithAPhoneAndThePubWithDota()
    {
        // A new game has neither rpg nor pab pressable.
        Assert.False(Interactable("Butt.rpg"));
        Assert.False(Interactable("Butt.pab"));
        Set(("Mb7", 1));
        Assert.True(Interactable("Butt.rpg"));
        // Without Dota the pub line is refused.
        Run("HappyMenu.pab; EatMenu.pab; SleepMenu.pab");
        Assert.Contains("Butt.pab is off", output.ToString());
        // The shop's third item is off too until Steam is set; the refusal names its button, which
        // Scene builds as p followed by the number twice.
        Run("ProcheeScript.buy3");
        Assert.Contains("ProcheeScript.p33 is off", output.ToString());
        Set(("Steam", 1));
        Run("ProcheeScript.buy3");
        // Buying it makes pab pressable, and rpg stays on from Mb7.
        Assert.True(Interactable("Butt.pab"));
        Assert.True(Interactable("Butt.rpg"));
    }

    [Fact]
    public void HungerWarnsAtThreeThenEndsTheGameAndALifeGoesOn()
    {
        // With food above zero, this check leaves the end screen off.
        Run("Click.ends");
        Assert.False(Active("Click.endgame"));
        Set(("Eat", 0));
        // At zero food a work press raises the warning screen, not yet the final one.
        Run("Click.click1; Click.click2");
        Assert.True(Active("Click.endgame"));
        Assert.False(Active("Click.endone"));
        Run("Click.click1", 3);
        // Three more presses, then a frame for the final screen and the life button.
        Run("wait 1");
        Assert.True(Active("Click.endone"));
        Assert.True(Interactable("Live.cl"));

        // Spending the only life closes the end screen and turns the button off.
        Run("Live.EzLive");
        Assert.False(Active("Click.endone"));
        Assert.Equal("Ваши жизни: 0", Screen("Live.Jizni"));
        Assert.Equal("У вас нет жизней", Screen("Live.clt"));
        Assert.False(Interactable("Live.cl"));
        // The second press is refused by the off button, so lives stay at 0 and go no lower.
        Run("Live.EzLive");
        Assert.Equal(0, Pref("Live"));
    }

    [Fact]
    public void GameOverEnd1StartsANewGameThroughTheReload()
    {
        // Closing the links popup first lets the test see the reload bring it back.
        Run("Minecraft.MineClose");
        // No food, little money and HPOne bring up the final screen right after Set's frame.
        Set(("Eat", 0), ("Money", 5), ("HPOne", 1));
        Assert.True(Active("Click.endone"));
        // end1 asks for a reload, and the new scene's Start brings back the popup and a new game's
        // defaults.
        Run("Click.end1");
        Assert.True(Active("Minecraft.Mine"));
        Assert.False(Active("Click.endone"));
        Assert.Equal("1000", Screen("MoneyMenu.moneyText"));
        Assert.Equal("50", Screen("EatMenu.eatText"));
        Assert.Equal("Ваши жизни: 1", Screen("Live.Jizni"));
    }
}
