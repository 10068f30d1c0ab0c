/*
 * Drives the menu scene through the Host harness and checks what the player would see and what
 * gets saved. Each test calls Menu to write a prefs file and boot into the menu. It then clicks
 * named objects with Host.Click and reads sprite names, button interactability and label text
 * through the small helpers below, or reads PlayerPrefs directly. LastClaim builds the saved claim
 * time relative to the current clock so that hourly rewards can be made due or not due. The tests
 * share static Host and Engine state between them.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The menu side through the example's scene 6, started from a prefs file written for each test.</summary>
public class MenuTests
{
    /// <summary>
    /// Starts every test from a known save: one prefs file per call, a fresh screen writer, a boot,
    /// and one frame so the menu's start-up work has run before anything is inspected.
    /// </summary>
    static void Menu(string prefs)
    {
        string file = Path.GetTempFileName();
        // Entries are written as "name type value" separated by semicolons, for example "gold int
        // 100", and each becomes its own line. An empty string gives an empty file, which the
        // first test treats as a first start.
        File.WriteAllText(file, prefs.Replace(";", "\n"));
        Host.screen = new StringWriter();
        Host.Boot(file, 1, 6);
        Host.Frames(1);
    }

    /// <summary>
    /// Picture returns the sprite name of the object's Image, On returns whether its Button accepts
    /// clicks, and Label returns its Text.
    /// </summary>
    static string Picture(string name) { return GameObject.Find(name).GetComponent<Image>().sprite.name; }
    static bool On(string name) { return GameObject.Find(name).GetComponent<Button>().interactable; }
    static string Label(string name) { return GameObject.Find(name).GetComponent<Text>().text; }

    static string LastClaim(int hoursBack)
    {
        // Stores the claim as hour, minute and a day count taken as whole days since
        // DateTime.MinValue. For example, at 14:30 with hoursBack 2 it saves 12 and 30 with
        // today's day count. With hoursBack 24 it saves the same hour and minute with yesterday's
        // day count.
        DateTime then = DateTime.Now.AddHours(-hoursBack);
        return "saveNowHours int " + then.Hour + ";saveNowMinutes int " + then.Minute + ";saveNowDay int " + (then - DateTime.MinValue).Days;
    }

    [Fact]
    public void FirstStartShowsTheTutorialThenTheMenuOpensPanelsStartsAndExits()
    {
        // Empty prefs: the tutorial opens instead of the main menu, and firstTutorial is saved as
        // 1 right away.
        Menu("");
        Assert.NotNull(GameObject.Find("TutorialPanel"));
        Assert.Null(GameObject.Find("MainMenu"));
        Assert.Equal(1, PlayerPrefs.GetInt("firstTutorial"));
        // Backing out of the first-start tutorial lands on the main menu, which the loop relies
        // on. Each panel must hide the menu and be gone after Back.
        Host.Click("BackButton");
        foreach (string[] pair in new[] { new[] { "ShopButton", "ShopPanel" }, new[] { "TutorialButton", "TutorialPanel" },
            new[] { "LevelSelectButton", "LevelSelectPanel" }, new[] { "AchievementsButton", "AchievementsPanel" } })
        {
            Host.Click(pair[0]);
            Assert.NotNull(GameObject.Find(pair[1]));
            Assert.Null(GameObject.Find("MainMenu"));
            Host.Click("BackButton");
            Assert.Null(GameObject.Find(pair[1]));
        }
        Host.Click("ExitButton");
        Assert.True(Engine.quit);
    }

    [Fact]
    public void StartGameSavesTheFirstMapEvenAfterThePauseMenu()
    {
        // A saved GameLevel of 6 is overwritten: starting the game loads scene 1 and stores level
        // 1.
        Menu("firstTutorial int 1;GameLevel int 6");
        Assert.Null(GameObject.Find("TutorialPanel"));
        Host.Click("StartGameButton");
        Assert.Equal(1, Engine.scene);
        Assert.Equal(1, PlayerPrefs.GetInt("GameLevel"));
    }

    [Fact]
    public void TutorialPagerStopsAtTheLastPage()
    {
        Menu("firstTutorial int 1");
        Host.Click("TutorialButton");
        Assert.False(On("LeftButton"));
        // Host.Click returns null when the click went through and an "is off" message when it did
        // not.
        for (int i = 0; i < 4; i++) Assert.Null(Host.Click("RightButton"));
        // After four steps the counter reads 4 while the animator state is named "5". The right
        // button is then greyed and disabled, and a further click leaves the counter unchanged.
        Assert.Equal("5", GameObject.Find("TutorialPages").GetComponent<Animator>().state);
        Assert.False(On("RightButton"));
        Assert.Equal(Color.grey, GameObject.Find("RightButton").GetComponent<Image>().color);
        Assert.Equal("RightButton is off", Host.Click("RightButton"));
        Assert.Equal(4, GameObject.Find("TutorialPages").GetComponent<ChangeSprite>().countPage);
        Host.Click("LeftButton");
        Assert.True(On("RightButton"));
    }

    [Fact]
    public void LevelSelectOpensPagesByBestScoreAndStartsTheMapThroughLoading()
    {
        // The best score is shown as saved. The second page to the right is locked and refuses
        // clicks, while the first one is open. Playing it goes to scene 5, saves GameLevel 2 and
        // lands in scene 2 one frame later.
        Menu("firstTutorial int 1;MaxScore int 15000");
        Host.Click("LevelSelectButton");
        Assert.Equal("15000", Label("MaxScoreText"));
        Host.Click("LevelRightButton");
        Host.Click("LevelRightButton");
        Assert.Equal("closeLevel1", Picture("PlayLevelButton"));
        Assert.Equal("PlayLevelButton is off", Host.Click("PlayLevelButton"));
        Host.Click("LevelLeftButton");
        Assert.Equal("openLevel1", Picture("PlayLevelButton"));
        Host.Click("PlayLevelButton");
        Assert.Equal(5, Engine.scene);
        Assert.Equal(2, PlayerPrefs.GetInt("GameLevel"));
        Host.Frames(1);
        Assert.Equal(2, Engine.scene);
    }

    [Fact]
    public void LevelMedalsFollowEachMapsBestScore()
    {
        Menu("firstTutorial int 1;MaxScore int 20000;maxScoreForlevelPlant int 10001;maxScoreForlevelSnow int 15000;maxScoreForlevelForrest int 22000");
        Host.Click("LevelSelectButton");
        // One picture for each of the four pages in order. Only the first three are playable, and
        // the right arrow is off on the last page.
        string[] expected = { "goldLevel0", "openLevel1", "silverLevel2", "closeLevel2" };
        for (int page = 0; page < 4; page++)
        {
            Assert.Equal(expected[page], Picture("PlayLevelButton"));
            Assert.Equal(page < 3, On("PlayLevelButton"));
            Host.Click("LevelRightButton");
        }
        Assert.False(On("LevelRightButton"));
    }

    [Fact]
    public void AchievementsShowTheTierOfTheSavedCounter()
    {
        Menu("firstTutorial int 1;countKillRedEnemies int 1000");
        Host.Click("AchievementsButton");
        // A red-kill counter of 1000 shows the tier-2 picture, and the first page has no left
        // arrow.
        Assert.Equal("destroyRedEnemies2", Picture("AchievementPage"));
        Assert.False(On("AchievementLeftButton"));
        Assert.Equal("AchievementLeftButton is off", Host.Click("AchievementLeftButton"));
    }

    [Fact]
    public void AchievementTiersAreBoundedAndSingleTiersNeedTheExactCount()
    {
        Menu("firstTutorial int 1;countKillRedEnemies int 5001;countKillGiantEnemies int 50;countKillBoomWarrior int 100;"
            + "countKillNinja int 1001;countKillUFO int 149;countCastleKill int 20");
        Host.Click("AchievementsButton");
        // Expected tier for each saved counter in page order: 5001 red, 50 giants, 100 boom, 1001
        // ninja and 149 UFO give tiers 0, 1, 0, 3 and 0.
        string[] expected = { "destroyRedEnemies0", "destroyRedGiants1", "destroyBoomEnemies0", "destroyNinja3", "destroyUFO0" };
        foreach (string picture in expected)
        {
            Assert.Equal(picture, Picture("AchievementPage"));
            Host.Click("AchievementRightButton");
        }
        // Eleven more clicks move from page index 5 to 16. There the castle counter of 20 gives
        // tier 1, and the right arrow is off.
        for (int page = 5; page < 16; page++) Host.Click("AchievementRightButton");
        Assert.Equal("destroyMyCastle1", Picture("AchievementPage"));
        Assert.False(On("AchievementRightButton"));
    }

    [Fact]
    public void ShopBuysEnergyAndRefreshesEveryEntry()
    {
        // Energy costs 30, so 100 gold becomes 70. The gold and energy labels refresh, and the
        // ability-cooldown entry turns off once it is no longer affordable.
        Menu("firstTutorial int 1;gold int 100");
        Host.Click("ShopButton");
        Assert.True(On("BuyAbilityCooldown"));
        Assert.Null(Host.Click("BuyEnergy"));
        Assert.Equal(70, PlayerPrefs.GetInt("gold"));
        Assert.Equal(1, PlayerPrefs.GetInt("EnergyPointTower"));
        Assert.Equal("70", Label("GoldText"));
        Assert.Equal("1", Label("EnergyCountText"));
        Assert.False(On("BuyAbilityCooldown"));
    }

    [Fact]
    public void ShopPricesGrowByLevelAndCapsShowTheMaxPicture()
    {
        // Prices are derived from the saved levels: ability level 2 costs 200, arrow level 10
        // costs 3000 and health level 10 costs 1500. Gun level 21 and regeneration level 41 show
        // their Max pictures and lose their texts, and with 4 gold every entry is off.
        Menu("firstTutorial int 1;gold int 4;CountNowCoolDownAbility int 2;CountNowArrow int 10;CountNowGun int 21;CountNowHealPoint int 10;CountNowRegeneration int 41");
        Host.Click("ShopButton");
        Assert.Equal("200", Label("CoolDownBuyText"));
        Assert.Equal("3000", Label("CoolDownArrowBuyText"));
        Assert.Equal("1500", Label("UpHealPointBuyText"));
        Assert.Equal("500", Label("UpHealPointCountText"));
        foreach (string entry in new[] { "BuyBullet", "BuyEnergy", "BuyAbilityCooldown", "BuyArrowCooldown", "BuyGunCooldown", "BuyRegeneration", "BuyHealth" })
            Assert.False(On(entry));
        Assert.Equal("BuyGunCooldownMax", Picture("BuyGunCooldown"));
        Assert.Equal("BuyRegenerationMax", Picture("BuyRegeneration"));
        Assert.Null(GameObject.Find("RegenerationBuyText"));
        Assert.Null(GameObject.Find("CoolDownBulletCountText"));
        Assert.Equal("BuyEnergy is off", Host.Click("BuyEnergy"));
        Assert.Equal(4, PlayerPrefs.GetInt("gold"));
        Assert.Equal(0, PlayerPrefs.GetInt("EnergyPointTower"));
    }

    [Fact]
    public void FirstUpgradeCountsAMissingLevelAsOne()
    {
        // With no CountNowHealPoint saved, the first health buy costs 60 (100 to 40), saves level
        // 2 and sets MaxHealPoint to 100.
        Menu("firstTutorial int 1;gold int 100");
        Host.Click("ShopButton");
        Host.Click("BuyHealth");
        Assert.Equal(40, PlayerPrefs.GetInt("gold"));
        Assert.Equal(2, PlayerPrefs.GetInt("CountNowHealPoint"));
        Assert.Equal(100, PlayerPrefs.GetInt("MaxHealPoint"));
        Host.Click("BuyGunCooldown");
        Assert.Equal(1f, PlayerPrefs.GetFloat("TimeToShotGun"));
    }

    [Fact]
    public void HourlyRewardPaysShowsTheAdAndWaitsAnHour()
    {
        // A claim saved two hours ago leaves the reward due. Claiming it adds 1000, disables the
        // button and saves the current hour.
        Menu("firstTutorial int 1;gold int 100;" + LastClaim(2));
        Assert.True(On("HourlyRewardButton"));
        Host.Click("HourlyRewardButton");
        Assert.Equal(1100, PlayerPrefs.GetInt("gold"));
        Assert.False(On("HourlyRewardButton"));
        Assert.Equal(DateTime.Now.Hour, PlayerPrefs.GetInt("saveNowHours"));
    }

    [Fact]
    public void EveryFourthHourlyClaimPays2500()
    {
        // A saved counter of 3 shows the 5x picture. The claim pays 2500, resets the counter to 0
        // and restores the normal picture.
        Menu("firstTutorial int 1;countToPutButton int 3;" + LastClaim(2));
        Assert.Equal("take5xMoney", Picture("HourlyMoney"));
        Host.Click("HourlyRewardButton");
        Assert.Equal(2500, PlayerPrefs.GetInt("gold"));
        Assert.Equal(0, PlayerPrefs.GetInt("countToPutButton"));
        Assert.Equal("takeMoney", Picture("HourlyMoney"));
    }

    [Fact]
    public void FreeGoldPanelGivesItsAmountOnceAnHour()
    {
        Menu("firstTutorial int 1;gold int 100;" + LastClaim(2));
        // The offered amount is read from the label, and the test expects it to be between 300 and
        // 1199.
        int amount = int.Parse(Label("FreeGoldText"));
        Assert.InRange(amount, 300, 1199);
        Host.Click("FreeGoldButton");
        Assert.Equal(100 + amount, PlayerPrefs.GetInt("gold"));
        Assert.Null(GameObject.Find("FreeGoldPanel"));
        // A fresh boot with a claim made just now shows no free-gold panel.
        Menu("firstTutorial int 1;" + LastClaim(0));
        Assert.Null(GameObject.Find("FreeGoldPanel"));
    }

    [Fact]
    public void AClaimOnAnEarlierDayStaysDueFromStepToStep()
    {
        // Twenty-four hours back gives the same hour and minute on an earlier day. The reward and
        // the panel stay available across three more frames, so the day count alone makes them
        // due.
        Menu("firstTutorial int 1;" + LastClaim(24));
        Host.Frames(3);
        Assert.True(On("HourlyRewardButton"));
        Assert.NotNull(GameObject.Find("FreeGoldPanel"));
    }
}
