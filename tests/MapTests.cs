/*
 * Each test writes its own prefs file, boots the host into the map scene through Map, and then
 * drives the scene with frames, waits, taps, drags, tilts and button clicks. It then checks what
 * the game shows and saves: label texts, the animator state last played, positions and PlayerPrefs
 * values. Map seeds firstTutorial and GameLevel as 1 ahead of the test's own entries and, unless
 * asked for waves, disables ManagerRespawn, so only the enemies made through Spawn are in play.
 * Spawn clones a prefab registered with Resources, and Model reads the enemy's myModel field to
 * read its state or change its speed.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The level side through the example's map scenes, started from a prefs file written for each test.</summary>
public class MapTests
{
    static void Map(string prefs, bool waves = false)
    {
        string file = Path.GetTempFileName();
        // Semicolons become line breaks, so "MaxHealPoint int 100;LevelTower int 29" gives two
        // "key type value" lines. PlayerPrefs.Open keeps the last value read for a key, so a
        // test's "GameLevel int 3" overrides the default 1 written before it. Because each call
        // writes a fresh temp file, keys the test leaves out (gold, Chest, kill counts) read 0.
        File.WriteAllText(file, ("firstTutorial int 1;GameLevel int 1;" + prefs).Replace(";", "\n"));
        Host.screen = new StringWriter();
        // PlayerPrefsLevel runs as an argument, before Boot, so the scene number passed is the
        // GameLevel just written to the file.
        Host.Boot(file, 1, PlayerPrefsLevel(file));
        // One frame lets the scene's scripts run Start before the ManagerRespawn is looked up.
        Host.Frames(1);
        ((ManagerRespawn)Object.FindObjectOfType(typeof(ManagerRespawn))).enabled = waves;
    }

    static int PlayerPrefsLevel(string file)
    {
        PlayerPrefs.Open(file);
        // GetInt gives 0 for a missing key, but Map always writes GameLevel, so the scene is at
        // least the default 1.
        return PlayerPrefs.GetInt("GameLevel");
    }

    /// <summary>An enemy from its prefab, as ManagerRespawn makes it, then held still at x.</summary>
    static GameObject Spawn(string prefab, float x, bool still = true)
    {
        // The clone is a scene object named with "(Clone)" added, while the registered prefab
        // stays out of the scene.
        GameObject enemy = (GameObject)Object.Instantiate(Resources.Load(prefab));
        Host.Frames(1);
        // The speed is zeroed only after a frame has run the clone's Start, and only when still is
        // true; JetBulletsAndUfoBombsHitTheTower passes false so the jet keeps flying.
        if (still) Model(enemy).speedMove = 0f;
        // Only x moves; y stays the height the prefab gave, which is why taps and drags below use
        // y values such as 1.8 or 3.1 for the enemy types.
        enemy.transform.position = new Vector3(x, enemy.transform.position.y);
        Host.Frames(1);
        return enemy;
    }

    static BaseAllEnemyModel Model(GameObject enemy)
    {
        MonoBehaviour script = enemy.GetComponent<BaseAllEnemyInterface>() as MonoBehaviour;
        // Going through GetType and the field by name works for whichever enemy script the prefab
        // carries.
        return (BaseAllEnemyModel)script.GetType().GetField("myModel").GetValue(script);
    }

    static string Anim(GameObject go) { return go.GetComponent<Animator>().state; }
    static string Label(string name) { return GameObject.Find(name).GetComponent<Text>().text; }
    static Tower Tower() { return GameObject.Find("Tower").GetComponent<Tower>(); }

    [Fact]
    public void WavesSpawnEnemiesThatWalkToTheTowerAndTheBossAfter90Seconds()
    {
        Map("MaxHealPoint int 1000000", true);
        ((GameObject)Resources.Load("Enemy/MeleeWarriors")).SetActive(false);
        Host.Wait(3f);
        // The name carries the "(Clone)" that Instantiate adds.
        GameObject first = GameObject.Find("MeleeWarriors(Clone)");
        float x = first.transform.position.x;
        Assert.InRange(x, -15f, -8f);
        Host.Wait(1f);
        Assert.True(first.transform.position.x > x);
        Assert.Null(GameObject.Find("Boss(Clone)"));
        // 3 + 1 + 87 = 91 seconds have passed since the map started, just past the 90 the boss
        // waits for.
        Host.Wait(87f);
        Assert.NotNull(GameObject.Find("Boss(Clone)"));
        Assert.True(Engine.SceneObjects().Count(go => go.tag == "Enemy") >= 4);
    }

    [Fact]
    public void AnEnemyAtTheTowerLowersItsHealthAndChangesItsPicture()
    {
        Map("");
        Assert.Equal("50/50", Label("HealthText"));
        GameObject enemy = Spawn("Enemy/MeleeWarriors", 5f);
        Assert.Equal("Attack", Anim(enemy));
        // Though Spawn placed it at 5 with no speed, the enemy is expected at 7.1, already in
        // Attack.
        Assert.Equal(7.1f, enemy.transform.position.x);
        Host.Wait(30f);
        Assert.InRange(Tower().healPointTower, 40f, 42f);
        // The label shows the whole part of the health, so 41.5 would read "41/50".
        Assert.Equal((int)Tower().healPointTower + "/50", Label("HealthText"));
        Assert.Equal("tower1", GameObject.Find("Tower").GetComponent<SpriteRenderer>().sprite.name);
    }

    [Fact]
    public void TowerDamageGrowsWithItsLevelAndEachMapHasItsBonus()
    {
        Map("scoreForGame int 5000;MaxHealPoint int 100");
        // With scoreForGame 5000, a hit of 100 is expected to take only 2 of the 100 points.
        Tower().minusHealPoint(100);
        Assert.Equal("98/100", Label("HealthText"));
        // These are the per-map multipliers the test expects. For map 2, AddGold(10) should save
        // gold 30 while the score label reads 10; for map 3, the score label reads 30.
        int[] gold = { 1, 3, 1, 2 }, score = { 1, 1, 3, 2 };
        for (int map = 1; map <= 4; map++)
        {
            Map("GameLevel int " + map);
            Tower().AddGold(10);
            Tower().AddScore(10);
            Assert.Equal(10 * gold[map - 1], PlayerPrefs.GetInt("gold"));
            Assert.Equal((10 * score[map - 1]).ToString(), Label("ScoreText"));
        }
    }

    [Fact]
    public void ExperienceRaisesTheTowerLevelAndStopsAt30()
    {
        Map("scoreForGame int 995");
        Assert.Equal("1", Label("textLevel"));
        // 995 + 5 = 1000 experience is expected to raise the level from 1 to 2.
        Tower().AddScore(5);
        Assert.Equal("2", Label("textLevel"));
        Assert.Equal(2, PlayerPrefs.GetInt("LevelTower"));
        Map("scoreForGame int 420000;LevelTower int 29");
        // At level 29 the level tops out at 30, and scoreForGame is expected to stay at 420000
        // rather than 420005.
        Tower().AddScore(5);
        Assert.Equal("30", Label("textLevel"));
        Assert.Equal(420000, PlayerPrefs.GetInt("scoreForGame"));
    }

    [Fact]
    public void ATapKillsATapEnemyAndATapOnEmptyGroundDoesNothing()
    {
        Map("");
        GameObject enemy = Spawn("Enemy/MeleeWarriors", -5f);
        // x 0 is away from the enemy at -5, so this tap is expected to hit nothing.
        Host.Tap(0f, 1.8f);
        Assert.Equal("Run", Anim(enemy));
        Host.Tap(-5f, 1.8f);
        Assert.Equal("Die", Anim(enemy));
        Assert.Equal("1", Label("ScoreText"));
        Assert.Equal(1, PlayerPrefs.GetInt("countKillRedEnemies"));
        Assert.Equal(1, PlayerPrefs.GetInt("countKillAllEnemies"));
        // Five seconds after dying, the same object is expected to run again from between -16 and
        // -10.
        Host.Wait(5f);
        Assert.Equal("Run", Anim(enemy));
        Assert.InRange(enemy.transform.position.x, -16f, -10f);
    }

    [Fact]
    public void AThrownEnemyDiesOnAHardLandingAndWalksOnAfterASoftOne()
    {
        Map("");
        GameObject giant = Spawn("Enemy/GiantWarrior", -5f);
        // Lifting to y 5 is the soft throw, after which the giant walks on; the drop to 13 below
        // is the hard one.
        Host.Drag(-5f, 3.1f, -5f, 5f);
        Host.Wait(1f);
        Assert.Equal(TypeSwitchAnimations.MOVE, Model(giant).typeEnemyNow);
        Host.Drag(-5f, 3.1f, -5f, 13f);
        Assert.Equal(TypeSwitchAnimations.DROP, Model(giant).typeEnemyNow);
        Host.Wait(2f);
        Assert.Equal("Die", Anim(giant));
        Assert.Equal(1, PlayerPrefs.GetInt("countKillGiantEnemies"));
    }

    [Fact]
    public void AUfoDraggedIntoTheGroundDies()
    {
        Map("");
        GameObject ufo = Spawn("Enemy/UFO", -5f);
        float y = ufo.transform.position.y;
        Host.Drag(-5f, y, -5f, 0f);
        Assert.Equal("Die", Anim(ufo));
        Assert.Equal(1, PlayerPrefs.GetInt("countKillUFO"));
    }

    [Fact]
    public void TheBossTakesThreeTaps()
    {
        Map("MaxHealPoint int 1000000");
        GameObject boss = Spawn("boss/Boss", -10f);
        float y = boss.transform.position.y;
        Host.Tap(-10f, y);
        Host.Tap(-10f, y);
        // The boss's health is expected to read 100 after two taps, and the third tap kills it.
        Assert.Equal(100, Model(boss).healPoint);
        Host.Tap(-10f, y);
        Assert.Equal("Die", Anim(boss));
        Assert.Equal("500", Label("ScoreText"));
    }

    [Fact]
    public void TheAbilityButtonSpendsOneEnergyOnARandomWeapon()
    {
        Map("EnergyPointTower int 3");
        Host.Click("AbilityButton");
        // The button is expected to stay non-interactable while the chosen weapon runs; with 0
        // energy it stays interactable and no weapon starts.
        Assert.False(GameObject.Find("AbilityButton").GetComponent<Button>().interactable);
        Host.Wait(8f);
        Assert.Equal("2", Label("EnergyText"));
        Assert.Equal(2, PlayerPrefs.GetInt("EnergyPointTower"));
        Map("EnergyPointTower int 0");
        Host.Click("AbilityButton");
        Assert.True(GameObject.Find("AbilityButton").GetComponent<Button>().interactable);
        Assert.DoesNotContain(GameObject.Find("AbilityButton").GetComponent<SawButton>().allWeapon, w => w.GetComponent<WeaponInterface>().start);
    }

    [Theory]
    [InlineData("Blast", 4.7f)]
    [InlineData("Bomb", float.NaN)]
    [InlineData("Bulava", -5f)]
    [InlineData("Caw", -5f)]
    [InlineData("DoorStave", 6.63f)]
    [InlineData("Gigant", -5f)]
    [InlineData("Laser", -5f)]
    [InlineData("Press", 1.75f)]
    [InlineData("Rocket", 14f)]
    [InlineData("Saw", -5f)]
    [InlineData("Stave", 0.6f)]
    public void EachWeaponKillsTheEnemiesItCrossesForOneEnergy(string weapon, float x)
    {
        Map("EnergyPointTower int 3");
        GameObject tool = GameObject.Find(weapon);
        // x is where the enemy stands for that weapon to reach it; NaN (Bomb) places it at the
        // tool's own x.
        GameObject enemy = Spawn("Enemy/MeleeWarriors", float.IsNaN(x) ? tool.transform.position.x : x);
        tool.GetComponent<WeaponInterface>().start = true;
        Host.Wait(7f);
        Assert.True(PlayerPrefs.GetInt("countKillAllEnemies") >= 1);
        Assert.Equal("2", Label("EnergyText"));
    }

    [Fact]
    public void NoWeaponRunsWithoutEnergy()
    {
        Map("EnergyPointTower int 0");
        Spawn("Enemy/MeleeWarriors", 0.6f);
        foreach (GameObject tool in GameObject.Find("AbilityButton").GetComponent<SawButton>().allWeapon)
        {
            Vector3 place = tool.transform.position;
            tool.GetComponent<WeaponInterface>().start = true;
            // With no energy, each started weapon must stay in place through 30 frames.
            Host.Frames(30);
            Assert.Equal(place.x, tool.transform.position.x);
            Assert.Equal(place.y, tool.transform.position.y);
        }
        Assert.Equal("0", Label("EnergyText"));
        Assert.Equal(0, PlayerPrefs.GetInt("countKillAllEnemies"));
    }

    [Fact]
    public void TheDoorHidesOnTimeWhenAskedAgainWithoutEnergy()
    {
        Map("EnergyPointTower int 1");
        GameObject door = GameObject.Find("DoorStave");
        door.GetComponent<WeaponInterface>().start = true;
        Host.Frames(1);
        Assert.True(door.GetComponent<BoxCollider2D>().enabled);
        // The second start comes with the one energy already spent; the door is still expected to
        // hide within 5 s.
        door.GetComponent<WeaponInterface>().start = true;
        Host.Wait(5f);
        Assert.False(door.GetComponent<BoxCollider2D>().enabled);
        Assert.False(door.GetComponent<SpriteRenderer>().enabled);
    }

    [Fact]
    public void TheBannerAndTheStavePlayTheirSoundOnceWhileRising()
    {
        Map("EnergyPointTower int 1");
        GameObject banner = GameObject.Find("achUnlocked");
        GameObject stave = GameObject.Find("Stave");
        banner.GetComponent<AchUnlock>().start = true;
        stave.GetComponent<WeaponInterface>().start = true;
        Host.Frames(20);
        // Twenty frames of 1/60 s are about 0.33 s. AudioSource.time is the time since the last
        // Play, so it reaching 0.3 means neither sound was restarted in a later frame; a clip
        // replayed every frame would read near 0.
        Assert.InRange(banner.GetComponent<AudioSource>().time, 0.3f, 1f);
        Assert.InRange(stave.GetComponent<AudioSource>().time, 0.3f, 1f);
    }

    [Fact]
    public void TheCatapultFiresForChestsAndKillsWhatItHits()
    {
        Map("Chest int 20");
        GameObject enemy = Spawn("Enemy/MeleeWarriors", -2f);
        Host.Wait(3f);
        Assert.Equal("20", Label("ChestText"));
        Host.Click("AmmoButton");
        Host.Wait(3f);
        // Firing the catapult is expected to spend 6 chests, 20 to 14. The second click below must
        // spend none within 15 s.
        Assert.Equal("14", Label("ChestText"));
        Assert.Equal(14, PlayerPrefs.GetInt("Chest"));
        Assert.Equal("Die", Anim(enemy));
        Host.Click("AmmoButton");
        Host.Wait(15f);
        Assert.Equal("14", Label("ChestText"));
    }

    [Fact]
    public void JetBulletsAndUfoBombsHitTheTower()
    {
        Map("MaxHealPoint int 100;scoreForGame int 5000");
        GameObject jet = Spawn("Enemy/JetWarrior", -1f, false);
        Host.Wait(1f);
        // The jet is left moving and is expected to stop at x 0 within the second, costing the
        // tower 1 point; the bomb then takes 10 more.
        Assert.Equal(0f, jet.transform.position.x);
        Assert.Equal("99/100", Label("HealthText"));
        Object.Destroy(jet);
        Object.Instantiate(Resources.Load("Bomb/bomb"));
        Host.Wait(1f);
        Assert.Equal("89/100", Label("HealthText"));
    }

    [Fact]
    public void PauseStopsTimeAndTouchThenGameOverCountsOnceAndRestarts()
    {
        Map("");
        GameObject enemy = Spawn("Enemy/MeleeWarriors", -5f);
        Host.Click("PauseButton");
        Assert.Equal(0f, Time.timeScale);
        Model(enemy).speedMove = 3f;
        Host.Tap(-5f, 1.8f);
        Host.Wait(1f);
        Assert.Equal("Run", Anim(enemy));
        // With timeScale 0 the enemy must neither die from the tap nor move, even with speed 3.
        Assert.Equal(-5f, enemy.transform.position.x);
        Host.Click("ResumeButton");
        Host.Wait(1f);
        Assert.True(enemy.transform.position.x > -5f);
        Tower().minusHealPoint(20000);
        Host.Frames(1);
        // The second lethal hit comes a frame after the first; countCastleKill must still read 1,
        // with health floored at 0.
        Tower().minusHealPoint(20000);
        Assert.NotNull(GameObject.Find("PausePanel"));
        Assert.Equal(1, PlayerPrefs.GetInt("countCastleKill"));
        Assert.Equal(0f, Tower().healPointTower);
        Host.Click("RestartButton");
        // The restart is expected to go through scene 5 and reach scene 1 a frame later.
        Assert.Equal(5, Engine.scene);
        Host.Frames(1);
        Assert.Equal(1, Engine.scene);
        Host.Frames(1);
        Host.Click("PauseButton");
        Host.Click("MenuButton");
        Host.Frames(1);
        Assert.Equal(6, Engine.scene);
        Assert.Equal(6, PlayerPrefs.GetInt("GameLevel"));
    }

    [Fact]
    public void KillsAndUsesRaiseTheAchievementBanner()
    {
        // Each count sits one short of the number the test expects to raise the banner: one red
        // kill makes 100, and one laser use makes 80.
        Map("countKillRedEnemies int 99;countUseLaser int 79;EnergyPointTower int 2");
        AchUnlock banner = GameObject.Find("achUnlocked").GetComponent<AchUnlock>();
        Spawn("Enemy/MeleeWarriors", -5f);
        Host.Tap(-5f, 1.8f);
        Assert.True(banner.start);
        Host.Wait(10f);
        // After 10 s the banner is expected to have finished and reset start.
        Assert.False(banner.start);
        GameObject.Find("Laser").GetComponent<WeaponInterface>().start = true;
        Host.Wait(7f);
        Assert.Equal(80, PlayerPrefs.GetInt("countUseLaser"));
        Assert.True(banner.start);
    }

    [Fact]
    public void BestScoresFollowTheScoreOnEachMap()
    {
        Map("GameLevel int 3;MaxScore int 2;maxScoreForlevelForrest int 1");
        Spawn("Enemy/MeleeWarriors", -5f);
        Host.Tap(-5f, 1.8f);
        // On map 3 a kill scores 3, the same tripling as in
        // TowerDamageGrowsWithItsLevelAndEachMapHasItsBonus. It raises MaxScore and the forest
        // best from 2 and 1 to 3, and leaves the snow best unset.
        Assert.Equal(3, PlayerPrefs.GetInt("MaxScore"));
        Assert.Equal(3, PlayerPrefs.GetInt("maxScoreForlevelForrest"));
        Assert.Equal(0, PlayerPrefs.GetInt("maxScoreForlevelSnow"));
    }

    [Fact]
    public void TiltMovesTheBackgroundAndTheDecorationTurns()
    {
        Map("");
        Host.Tilt(1f, 0f);
        Host.Frames(1);
        Assert.Equal(1f, GameObject.Find("Background").transform.position.x);
        Host.Wait(1f);
        // The range is positive, so the decoration is expected to have turned about 30 degrees
        // counterclockwise in one second.
        Assert.InRange(GameObject.Find("Decoration").transform.rotation.eulerAngles.z, 29f, 31f);
    }

    [Fact]
    public void DifficultySetsTheWaveForTheTowerLevel()
    {
        Map("");
        ManagerRespawn waves = (ManagerRespawn)Object.FindObjectOfType(typeof(ManagerRespawn));
        waves.difficult(3);
        // At difficulty 3 the first wave starts at 2 s with 4 enemies. At 8 it has 9, one more
        // than the number passed in both cases.
        Assert.Equal(2f, waves.allEnemyBeginRunTime[0]);
        Assert.Equal(4, waves.allEnemyCount[0]);
        for (int i = 1; i < 9; i++)
        {
            // The gap before wave i grows by 3 per wave; for example, wave 1 comes 8 to 22 s after
            // wave 0, and wave 8 comes 29 to 43 s after wave 7.
            Assert.InRange(waves.allEnemyBeginRunTime[i] - waves.allEnemyBeginRunTime[i - 1], 5 + 3 * i, 19 + 3 * i);
            Assert.InRange(waves.allEnemyCount[i], 1, 3);
        }
        waves.difficult(8);
        Assert.Equal(9, waves.allEnemyCount[0]);
        Assert.All(waves.allEnemyCount.Skip(1), count => Assert.InRange(count, 1, 3));
    }
}
