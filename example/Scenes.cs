// The example's scenes, built in code as Unity would load them: each object with the fields an
// inspector would set. Art is blank: placeholder sprites, clips and animator controllers that
// carry only a name.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public static class Scenes
{
    public static void Register()
    {
        Engine.scenes[0] = Splash;
        Engine.scenes[5] = Loading;
        Engine.scenes[6] = Menu;
    }

    /// <summary>Scene 0: the splash fades, then loads the menu.</summary>
    static void Splash()
    {
        GameObject splash = Make("Splash", null, 0f, 0f);
        splash.AddComponent<Image>().sprite = Art<Sprite>("splash");
        GameObject logo = Make("Logo", splash, 0f, 0f);
        logo.AddComponent<Image>().sprite = Art<Sprite>("logo");
        logo.SetActive(false);
        DUCt fade = splash.AddComponent<DUCt>();
        fade.zastimer = 3f;
        fade.zastavka = logo;
    }

    /// <summary>Scene 5: loads the scene numbered GameLevel.</summary>
    static void Loading()
    {
        GameObject loading = Make("Loading", null, 0f, 0f);
        loading.AddComponent<Image>().sprite = Art<Sprite>("loading");
        loading.AddComponent<DownLoad>();
    }

    /// <summary>Scene 6: the main menu and its panels, every button wired as in the inspector.</summary>
    static void Menu()
    {
        GameObject canvas = Make("Canvas", null);
        canvas.AddComponent<AudioSource>().clip = Art<AudioClip>("click");
        GameObject menuPanel = Make("MainMenu", canvas);
        MainMenu menu = menuPanel.AddComponent<MainMenu>();
        menu.mainMenu = menuPanel;
        menu.shop = Make("ShopPanel", canvas);
        menu.tutorial = Make("TutorialPanel", canvas);
        menu.startLevel = Make("LevelSelectPanel", canvas);
        menu.achievementPanel = Make("AchievementsPanel", canvas);
        Press(Make("StartGameButton", menuPanel), "start", menu.StartGame);
        Press(Make("LevelSelectButton", menuPanel), "levels", menu.StartLevel);
        Press(Make("ShopButton", menuPanel), "shop", menu.Shop);
        Press(Make("TutorialButton", menuPanel), "tutorial", menu.Tutorial);
        Press(Make("AchievementsButton", menuPanel), "achievements", menu.Achievement);
        Press(Make("ExitButton", menuPanel), "exit", menu.ExitGame);
        foreach (GameObject panel in new[] { menu.shop, menu.tutorial, menu.startLevel, menu.achievementPanel })
        {
            panel.SetActive(false);
            BackButton back = Make("BackButton", panel).AddComponent<BackButton>();
            back.shop = panel;
            back.mainMenu = menuPanel;
            Press(back.gameObject, "back", back.backButton);
        }
        List<GameObject> shopEntries = Shop(menu.shop);
        Make("Ads", menuPanel).AddComponent<Ads>();

        GameObject hourly = Make("HourlyRewardButton", menuPanel);
        TimeNow timeNow = hourly.AddComponent<TimeNow>();
        Press(hourly, "hourly", timeNow.UseButton);
        timeNow.buttonTime = hourly;
        timeNow.moneyButton = Make("HourlyMoney", hourly).AddComponent<Image>();
        timeNow.takeMoney = Art<Sprite>("takeMoney");
        timeNow.take5xMoney = Art<Sprite>("take5xMoney");
        timeNow.allButton = shopEntries;

        GoldFromTime freeGold = Make("FreeGold", menuPanel).AddComponent<GoldFromTime>();
        freeGold.panel = Make("FreeGoldPanel", menuPanel);
        freeGold.panel.SetActive(false);
        freeGold.textGold = Label("FreeGoldText", freeGold.panel);
        Press(Make("FreeGoldButton", freeGold.panel), "freeGold", freeGold.UseButton);
        freeGold.allButton = shopEntries;

        GameObject pages = Make("TutorialPages", menu.tutorial);
        pages.AddComponent<Animator>();
        menu.changeSprite = pages.AddComponent<ChangeSprite>();
        menu.changeSprite.allSprite = Sprites("tutorial", 5);
        LeftButton left = Make("LeftButton", menu.tutorial).AddComponent<LeftButton>();
        RightButton right = Make("RightButton", menu.tutorial).AddComponent<RightButton>();
        left.changeSprite = right.changeSprite = pages;
        menu.changeSprite.leftButton = Press(left.gameObject, "left", left.clickButton);
        menu.changeSprite.rightButton = Press(right.gameObject, "right", right.clickButton);

        ChoseLevel levels = Make("PlayLevelButton", menu.startLevel).AddComponent<ChoseLevel>();
        Press(levels.gameObject, null, levels.startLevel);
        levels.maxScoreText = Label("MaxScoreText", menu.startLevel);
        levels.closeLevel = Sprites("closeLevel", 3);
        levels.openLevel = Sprites("openLevel", 4);
        levels.silverLevel = Sprites("silverLevel", 4);
        levels.goldLevel = Sprites("goldLevel", 4);
        left = Make("LevelLeftButton", menu.startLevel).AddComponent<LeftButton>();
        right = Make("LevelRightButton", menu.startLevel).AddComponent<RightButton>();
        left.changeSprite = right.changeSprite = levels.gameObject;
        levels.leftButton = Press(left.gameObject, "left", left.clickButtonStartLevel);
        levels.rightButton = Press(right.gameObject, "right", right.clickButtonStartLevel);

        GameObject page = Make("AchievementPage", menu.achievementPanel);
        AchievementManager achievements = page.AddComponent<AchievementManager>();
        achievements.baseSprite = page.AddComponent<Image>();
        AchievementImage images = achievements.achievementImage = page.AddComponent<AchievementImage>();
        images.destroyRedEnemies = Sprites("destroyRedEnemies", 4);
        images.destroyRedGiants = Sprites("destroyRedGiants", 4);
        images.destroyNinja = Sprites("destroyNinja", 4);
        images.destroyUFO = Sprites("destroyUFO", 4);
        images.destroyEnemies = Sprites("destroyEnemies", 4);
        images.destroyBoomEnemies = Sprites("destroyBoomEnemies", 2);
        images.destroyCircle = Sprites("destroyCircle", 2);
        images.destroyFlyEnemies = Sprites("destroyFlyEnemies", 2);
        images.scoreForLevlePlant = Sprites("scoreForLevlePlant", 2);
        images.scoreForLevleSnow = Sprites("scoreForLevleSnow", 2);
        images.scoreForLevleForrest = Sprites("scoreForLevleForrest", 2);
        images.scoreForLevleHell = Sprites("scoreForLevleHell", 2);
        images.useTenCow = Sprites("useTenCow", 2);
        images.useSaw = Sprites("useSaw", 2);
        images.useLaser = Sprites("useLaser", 2);
        images.useElectroDoor = Sprites("useElectroDoor", 2);
        images.destroyMyCastle = Sprites("destroyMyCastle", 2);
        left = Make("AchievementLeftButton", menu.achievementPanel).AddComponent<LeftButton>();
        right = Make("AchievementRightButton", menu.achievementPanel).AddComponent<RightButton>();
        left.changeSprite = right.changeSprite = page;
        achievements.leftButton = Press(left.gameObject, "left", left.clickAchievementButton);
        achievements.rightButton = Press(right.gameObject, "right", right.clickAchievementButton);
    }

    /// <summary>The seven shop entries with the labels they Find, the gold and level labels, and AllButton.</summary>
    static List<GameObject> Shop(GameObject panel)
    {
        AllButton all = panel.AddComponent<AllButton>();
        BuyItemModel[] items =
        {
            Entry<BuyBullet>(panel, "BuyBullet", "Bullet", all),
            Entry<BuyEnergy>(panel, "BuyEnergy", "Energy", all),
            Entry<BuyCoolDownAbility>(panel, "BuyAbilityCooldown", "CoolDown", all),
            Entry<DecreaseArrowCd>(panel, "BuyArrowCooldown", "CoolDownArrow", all),
            Entry<DecreaseGunCd>(panel, "BuyGunCooldown", "CoolDownBullet", all),
            Entry<BuyRegeneration>(panel, "BuyRegeneration", "Regeneration", all),
            Entry<UpHealPoint>(panel, "BuyHealth", "UpHealPoint", all)
        };
        GoldAndScore labels = Make("GoldAndScore", panel).AddComponent<GoldAndScore>();
        labels.goldObject = Label("GoldText", panel).gameObject;
        labels.levelObject = Label("LevelText", panel).gameObject;
        all.allButton = items.Select(item => item.gameObject).Concat(new[] { labels.gameObject }).ToList();
        return all.allButton;
    }

    static BuyItemModel Entry<T>(GameObject panel, string name, string texts, AllButton all) where T : BuyItemModel, BuyItemInterface, new()
    {
        T item = Make(name, panel).AddComponent<T>();
        Press(item.gameObject, name, item.buyButton);
        Label(texts + "BuyText", panel);
        Label(texts + "CountText", panel);
        typeof(T).GetField("allButton").SetValue(item, all);
        System.Reflection.FieldInfo maxSprite = typeof(T).GetField("maxSprite");
        if (maxSprite != null) maxSprite.SetValue(item, Art<Sprite>(name + "Max"));
        return item;
    }

    /// <summary>Makes the object a button, with its picture and its click.</summary>
    static GameObject Press(GameObject go, string sprite, UnityAction click)
    {
        Image image = go.GetComponent<Image>() ?? go.AddComponent<Image>();
        if (sprite != null) image.sprite = Art<Sprite>(sprite);
        go.AddComponent<Button>().onClick.AddListener(click);
        return go;
    }

    static Text Label(string name, GameObject parent)
    {
        return Make(name, parent).AddComponent<Text>();
    }

    static List<Sprite> Sprites(string name, int count)
    {
        return Enumerable.Range(0, count).Select(i => Art<Sprite>(name + i)).ToList();
    }

    static GameObject Make(string name, GameObject parent, float x = 0f, float y = 0f)
    {
        GameObject go = new GameObject(name);
        go.transform.position = new Vector3(x, y, 0f);
        if (parent != null) go.transform.SetParent(parent.transform);
        return go;
    }

    static T Art<T>(string name) where T : UnityEngine.Object, new()
    {
        return new T { name = name };
    }
}
