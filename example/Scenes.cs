// The example's scenes, built in code as Unity would load them: each object with the fields an
// inspector would set. Art is blank: placeholder sprites, clips and animator controllers that
// carry only a name.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// Register puts these builders into Engine.scenes by scene number. Each builder only creates
/// GameObjects and components and fills their fields. Every object is made through Make, and the
/// GameObject constructor adds it to Engine.objects, so the whole tree joins whichever scene is
/// being loaded.
/// </summary>
public static class Scenes
{
    public static void Register()
    {
        // Only numbers 0 to 6 get a builder here; any other number is left unset in Engine.scenes.
        Engine.scenes[0] = Splash;
        Engine.scenes[5] = Loading;
        Engine.scenes[6] = Menu;
        // All four map scenes share one builder, so they get identical objects; Map itself takes
        // no scene number.
        for (int map = 1; map <= 4; map++) Engine.scenes[map] = Map;
    }

    /// <summary>Scene 0: the splash fades, then loads the menu.</summary>
    static void Splash()
    {
        GameObject splash = Make("Splash", null, 0f, 0f);
        splash.AddComponent<Image>().sprite = Art<Sprite>("splash");
        // The logo is a child of the splash, so moving the splash moves it, and deactivating the
        // splash hides it too, because activeInHierarchy checks the parent chain.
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
        // DownLoad is added with no fields set; the loading screen's only other part is its
        // picture.
        loading.AddComponent<DownLoad>();
    }

    /// <summary>Scene 6: the main menu and its panels, every button wired as in the inspector.</summary>
    static void Menu()
    {
        // The canvas carries the click sound clip; the panels below are its children.
        GameObject canvas = Make("Canvas", null);
        canvas.AddComponent<AudioSource>().clip = Art<AudioClip>("click");
        GameObject menuPanel = Make("MainMenu", canvas);
        MainMenu menu = menuPanel.AddComponent<MainMenu>();
        // The menu component gets its own panel as mainMenu.
        menu.mainMenu = menuPanel;
        // The four panels are siblings of the menu panel, not children of it, so hiding the menu
        // panel leaves them as they are.
        menu.shop = Make("ShopPanel", canvas);
        menu.tutorial = Make("TutorialPanel", canvas);
        menu.startLevel = Make("LevelSelectPanel", canvas);
        menu.achievementPanel = Make("AchievementsPanel", canvas);
        // Press gives each button a placeholder sprite under the second argument's name and wires
        // the MainMenu method as its only listener.
        Press(Make("StartGameButton", menuPanel), "start", menu.StartGame);
        Press(Make("LevelSelectButton", menuPanel), "levels", menu.StartLevel);
        Press(Make("ShopButton", menuPanel), "shop", menu.Shop);
        Press(Make("TutorialButton", menuPanel), "tutorial", menu.Tutorial);
        Press(Make("AchievementsButton", menuPanel), "achievements", menu.Achievement);
        Press(Make("ExitButton", menuPanel), "exit", menu.ExitGame);
        // All four back buttons are named BackButton. Host.Click takes only objects that are
        // active in the hierarchy, so a click reaches the one in the panel that is shown; if
        // several panels are shown, it takes the one found first in SceneObjects reversed.
        foreach (GameObject panel in new[] { menu.shop, menu.tutorial, menu.startLevel, menu.achievementPanel })
        {
            panel.SetActive(false);
            BackButton back = Make("BackButton", panel).AddComponent<BackButton>();
            // The field named shop gets whichever panel the button sits in, including the
            // tutorial, level and achievement panels.
            back.shop = panel;
            back.mainMenu = menuPanel;
            Press(back.gameObject, "back", back.backButton);
        }
        // Shop returns the AllButton's own list object. TimeNow and GoldFromTime below receive
        // that same instance, so a change made to the list through any of the three is seen by all
        // of them.
        List<GameObject> shopEntries = Shop(menu.shop);
        Make("Ads", menuPanel).AddComponent<Ads>();

        // The hourly button is a child of the menu panel. Its clickable Image is on the button
        // itself, while moneyButton is a separate Image on the HourlyMoney child.
        GameObject hourly = Make("HourlyRewardButton", menuPanel);
        TimeNow timeNow = hourly.AddComponent<TimeNow>();
        Press(hourly, "hourly", timeNow.UseButton);
        timeNow.buttonTime = hourly;
        timeNow.moneyButton = Make("HourlyMoney", hourly).AddComponent<Image>();
        timeNow.takeMoney = Art<Sprite>("takeMoney");
        timeNow.take5xMoney = Art<Sprite>("take5xMoney");
        timeNow.allButton = shopEntries;

        GoldFromTime freeGold = Make("FreeGold", menuPanel).AddComponent<GoldFromTime>();
        // The free-gold panel starts inactive, so its FreeGoldButton child cannot be clicked
        // through Host until something activates the panel.
        freeGold.panel = Make("FreeGoldPanel", menuPanel);
        freeGold.panel.SetActive(false);
        freeGold.textGold = Label("FreeGoldText", freeGold.panel);
        Press(Make("FreeGoldButton", freeGold.panel), "freeGold", freeGold.UseButton);
        freeGold.allButton = shopEntries;

        // The tutorial pager carries both an Animator and the ChangeSprite that the menu holds; it
        // is given five sprites, tutorial0 to tutorial4.
        GameObject pages = Make("TutorialPages", menu.tutorial);
        pages.AddComponent<Animator>();
        menu.changeSprite = pages.AddComponent<ChangeSprite>();
        menu.changeSprite.allSprite = Art<Sprite>("tutorial", 5);
        // An empty prefix gives the arrows the plain names LeftButton and RightButton. Each lambda
        // picks which handler of that arrow component becomes its click.
        GameObject[] arrows = Arrows("", menu.tutorial, pages, left => left.clickButton, right => right.clickButton);
        menu.changeSprite.leftButton = arrows[0];
        menu.changeSprite.rightButton = arrows[1];

        ChoseLevel levels = Make("PlayLevelButton", menu.startLevel).AddComponent<ChoseLevel>();
        // A null sprite name leaves this button's Image without a placeholder sprite; only the
        // click is wired.
        Press(levels.gameObject, null, levels.startLevel);
        levels.maxScoreText = Label("MaxScoreText", menu.startLevel);
        // The lists differ in length: three closeLevel placeholders (closeLevel0 to closeLevel2)
        // against four of each other kind.
        levels.closeLevel = Art<Sprite>("closeLevel", 3);
        levels.openLevel = Art<Sprite>("openLevel", 4);
        levels.silverLevel = Art<Sprite>("silverLevel", 4);
        levels.goldLevel = Art<Sprite>("goldLevel", 4);
        // With the Level prefix the arrows become LevelLeftButton and LevelRightButton. Their
        // pager is the PlayLevelButton object that holds ChoseLevel.
        arrows = Arrows("Level", menu.startLevel, levels.gameObject, left => left.clickButtonStartLevel, right => right.clickButtonStartLevel);
        levels.leftButton = arrows[0];
        levels.rightButton = arrows[1];

        GameObject page = Make("AchievementPage", menu.achievementPanel);
        AchievementManager achievements = page.AddComponent<AchievementManager>();
        // The manager, its base Image and the AchievementImage all sit on one object, the page;
        // the chained assignment both stores the AchievementImage in the manager and keeps it as
        // images for the lines below.
        achievements.baseSprite = page.AddComponent<Image>();
        AchievementImage images = achievements.achievementImage = page.AddComponent<AchievementImage>();
        images.destroyRedEnemies = Art<Sprite>("destroyRedEnemies", 4);
        images.destroyRedGiants = Art<Sprite>("destroyRedGiants", 4);
        images.destroyNinja = Art<Sprite>("destroyNinja", 4);
        images.destroyUFO = Art<Sprite>("destroyUFO", 4);
        images.destroyEnemies = Art<Sprite>("destroyEnemies", 4);
        images.destroyBoomEnemies = Art<Sprite>("destroyBoomEnemies", 2);
        images.destroyCircle = Art<Sprite>("destroyCircle", 2);
        images.destroyFlyEnemies = Art<Sprite>("destroyFlyEnemies", 2);
        images.scoreForLevlePlant = Art<Sprite>("scoreForLevlePlant", 2);
        images.scoreForLevleSnow = Art<Sprite>("scoreForLevleSnow", 2);
        images.scoreForLevleForrest = Art<Sprite>("scoreForLevleForrest", 2);
        images.scoreForLevleHell = Art<Sprite>("scoreForLevleHell", 2);
        images.useTenCow = Art<Sprite>("useTenCow", 2);
        images.useSaw = Art<Sprite>("useSaw", 2);
        images.useLaser = Art<Sprite>("useLaser", 2);
        images.useElectroDoor = Art<Sprite>("useElectroDoor", 2);
        images.destroyMyCastle = Art<Sprite>("destroyMyCastle", 2);
        // The achievement arrows take the same Arrows path as the tutorial and level pagers, each
        // with its own handler and the page as pager.
        arrows = Arrows("Achievement", menu.achievementPanel, page, left => left.clickAchievementButton, right => right.clickAchievementButton);
        achievements.leftButton = arrows[0];
        achievements.rightButton = arrows[1];
    }

    /// <summary>Scenes 1 to 4: one map each; the scripts read which from GameLevel.</summary>
    static void Map()
    {
        // Prefabs runs first so that Resources has every path registered before any map object
        // exists. The prefab originals are built with Make too, so they are also objects of the
        // loaded scene.
        Prefabs();
        // The camera sits at (0, 5) and carries the MainCamera tag, together with the
        // animator-controller and audio choosers and the touch component.
        GameObject cameraObject = Make("Main Camera", null, 0f, 5f);
        cameraObject.tag = "MainCamera";
        cameraObject.AddComponent<Camera>();
        ChoseAnimatorController controllers = cameraObject.AddComponent<ChoseAnimatorController>();
        controllers.animControlletCircle = Art<RuntimeAnimatorController>("sawMan", 2);
        controllers.animNinja = Art<RuntimeAnimatorController>("ninja", 2);
        controllers.animGiant = Art<RuntimeAnimatorController>("giant", 2);
        controllers.animJetPack = Art<RuntimeAnimatorController>("jetPack", 2);
        controllers.animRobotEye = Art<RuntimeAnimatorController>("robotEye", 2);
        controllers.animMeleeWarrior = Art<RuntimeAnimatorController>("meleeWarrior", 2);
        controllers.animBoss = Art<RuntimeAnimatorController>("boss", 4);
        ChoseSwitchAudio sounds = cameraObject.AddComponent<ChoseSwitchAudio>();
        sounds.meleeWarrior = Art<AudioClip>("meleeWarrior", 2);
        sounds.giantWarrior = Art<AudioClip>("giantWarrior", 2);
        sounds.circleWarrior = Art<AudioClip>("circleWarrior", 2);
        sounds.boomWarrior = Art<AudioClip>("boomWarrior", 2);
        sounds.jetPack = Art<AudioClip>("jetPack", 2);
        cameraObject.AddComponent<ToutchManager>();

        // The background is at (0, 6) with BackGroundMove factors x 1 and y 0.5.
        GameObject background = Shown("Background", null, 0f, 6f, "background");
        BackGroundMove tilt = background.AddComponent<BackGroundMove>();
        tilt.x = 1f;
        tilt.y = 0.5f;
        Shown("Decoration", null, -8f, 12f, "mill").AddComponent<RoationGameObject>()._speed = 30;
        // The ground is at y = -1.5. Centered on the object, a 34 by 5.6 box would span x from -17
        // to 17 and y from -4.3 to 1.3.
        GameObject ground = Make("Ground", null, 0f, -1.5f);
        ground.tag = "Ground";
        ground.AddComponent<BoxCollider2D>().size = new Vector2(34f, 5.6f);

        // Each list has nine entries, as many as the enemy prefabs Prefabs registers under Enemy/:
        // begin times of 0, counts of 1 and nothing in play. allEnemy starts empty.
        ManagerRespawn waves = Make("ManagerRespawn", null).AddComponent<ManagerRespawn>();
        waves.allEnemy = new List<GameObject>();
        waves.allEnemyBeginRunTime = Enumerable.Repeat(0f, 9).ToList();
        waves.allEnemyCount = Enumerable.Repeat(1, 9).ToList();
        waves.nowInPlayEnemy = Enumerable.Repeat(0, 9).ToList();

        GameObject canvas = Make("Canvas", null);
        // The tower has a SpriteRenderer with no sprite; its six tower sprites go to
        // ChangeFonTower instead.
        GameObject towerObject = Shown("Tower", null, 7f, 4f, null);
        Tower tower = towerObject.AddComponent<Tower>();
        towerObject.AddComponent<AchievementScript>();
        towerObject.AddComponent<ChoseLevelAndMaxScore>();
        towerObject.AddComponent<ChangeFonTower>().allTowerImage = Art<Sprite>("tower", 6);
        towerObject.AddComponent<AudioSource>().clip = Art<AudioClip>("gameOver");
        towerObject.AddComponent<BoxCollider2D>().size = new Vector2(3f, 10f);
        tower.allLootImage = Art<Sprite>("loot", 5);
        // The six slots keep their positions: index 0 is health, 1 energy, 2 chest, 3 and 4 are
        // null, and 5 is score.
        tower.allText = new List<GameObject> { Label("HealthText", canvas).gameObject, Label("EnergyText", canvas).gameObject,
            Label("ChestText", canvas).gameObject, null, null, Label("ScoreText", canvas).gameObject };
        tower.weaponButton = new List<GameObject>();
        // The level label and the Loot image are made under their names only; nothing built here
        // keeps a reference to them.
        Label("textLevel", canvas);
        Make("Loot", canvas).AddComponent<Image>();
        // The combo object is at (-10, -1) with an empty sprite; it gets three images, three combo
        // sounds and three in-game sounds, plus an AudioSource with no clip.
        GameObject combo = Shown("ComboImage", canvas, -10f, -1f, null);
        ComboImage comboImage = combo.AddComponent<ComboImage>();
        comboImage.image = Art<Sprite>("combo", 3);
        comboImage.sound = Art<AudioClip>("combo", 3);
        comboImage.soundInGame = Art<AudioClip>("inGame", 3);
        combo.AddComponent<AudioSource>();
        GameObject banner = Shown("achUnlocked", canvas, -2f, -1f, "achievementUnlocked");
        banner.AddComponent<AchUnlock>();
        banner.AddComponent<AudioSource>().clip = Art<AudioClip>("unlocked");

        GameObject ammoButton = Make("AmmoButton", canvas);
        AmmoButton ammo = ammoButton.AddComponent<AmmoButton>();
        ammo.onAttackSprite = Art<Sprite>("ammoOn");
        ammo.offAttackSprite = Art<Sprite>("ammoOff");
        // A null sprite name keeps the ammo button's Image free of a placeholder; the on and off
        // sprites are held by AmmoButton itself.
        Press(ammoButton, null, ammo.OnOrOF);
        GameObject abilityButton = Make("AbilityButton", canvas);
        SawButton ability = abilityButton.AddComponent<SawButton>();
        ability.useSprite = Art<Sprite>("ability");
        abilityButton.AddComponent<Animator>();
        Press(abilityButton, null, ability.doIt);
        // Weapons builds the eleven weapon objects here, as top-level objects rather than children
        // of the button.
        ability.allWeapon = Weapons();

        // The chained assignment makes one object both the tower's pauseButton and the pause
        // component's host.
        GameObject pauseButton = tower.pauseButton = Make("PauseButton", canvas);
        Pause pause = pauseButton.AddComponent<Pause>();
        pauseButton.AddComponent<AudioSource>().clip = Art<AudioClip>("click");
        Press(pauseButton, "pause", pause.pauseButton);
        // One panel serves as both the pause panel and the tower's game-over panel, so the two are
        // one object.
        pause.pausePanel = tower.gameOverPanel = Make("PausePanel", canvas);
        pause.backGround = Make("PauseBackground", pause.pausePanel);
        pause.backGround.AddComponent<Image>();
        pause.backGroundBoy = Make("PauseBoy", pause.pausePanel);
        pause.backGroundBoy.AddComponent<Image>();
        pause.maxScore = Label("MaxScoreText", pause.pausePanel).gameObject;
        pause.pauseSprite = Art<Sprite>("pause");
        pause.gameOverSprite = Art<Sprite>("gameOver");
        pause.pauseSpriteBoy = Art<Sprite>("pauseBoy");
        pause.gameOverSpriteBoy = Art<Sprite>("gameOverBoy");
        pause.buttonGun = ammoButton;
        pause.buttonAbility = abilityButton;
        // Resume is wired to the same handler as the pause button.
        Press(Make("ResumeButton", pause.pausePanel), "resume", pause.pauseButton);
        Press(Make("RestartButton", pause.pausePanel), "restart", pause.Restart);
        Press(Make("MenuButton", pause.pausePanel), "menu", pause.MainMenu);
        // The panel is deactivated only after its children are built. They keep activeSelf true
        // but are inactive in the hierarchy, so Host cannot click Resume, Restart or Menu until
        // the panel is shown.
        pause.pausePanel.SetActive(false);

        GameObject gunObject = Shown("Gun", null, 7.5f, 3f, "stone");
        Gun gun = gunObject.AddComponent<Gun>();
        // startPosition is read right after Shown placed the gun, so it is (7.5, 3).
        gun.startPosition = gunObject.transform.position;
        gunObject.AddComponent<Rigidbody2D>().gravityScale = 0f;
        gunObject.AddComponent<CircleCollider2D>();
        GameObject arrowObject = Shown("Arrow", null, 7.5f, 9.5f, "arrow");
        arrowObject.AddComponent<Arrow>().startPosition = arrowObject.transform.position;
        // Unlike the gun, the arrow's body keeps its default gravity scale.
        arrowObject.AddComponent<Rigidbody2D>();
        arrowObject.AddComponent<PolygonCollider2D>();
    }

    /// <summary>The eleven weapons of the ability button, each sized to sweep the enemies' lane.</summary>
    static List<GameObject> Weapons()
    {
        GameObject blast = Weapon<Blast>("Blast", new Vector2(2f, 2f));
        GameObject push = Weapon<BlastPush>("BlastPush", new Vector2(1.5f, 8f));
        // The position is set while the blast is still at (0, 0), and SetParent keeps the world
        // position. The push therefore stays 6 below the blast: moving the blast to (3, 2) carries
        // the push to (3, -4).
        push.transform.position = new Vector3(0f, -6f);
        push.transform.SetParent(blast.transform);
        blast.GetComponent<Blast>().pushLaser = push;
        GameObject laser = Weapon<Laser>("Laser", new Vector2(1f, 1f));
        GameObject beam = Weapon<pushLaser>("push_laser", new Vector2(1.5f, 8.5f));
        // The beam is 7.5 below the laser in the same way, and it moves with the laser once
        // parented.
        beam.transform.position = new Vector3(0f, -7.5f);
        beam.transform.SetParent(laser.transform);
        GameObject bulava = Weapon<Bulava>("Bulava", null);
        // Circle weapons get their radius after Weapon adds the collider: 6.5 for Bulava and 1.2
        // for Saw.
        bulava.GetComponent<CircleCollider2D>().radius = 6.5f;
        GameObject saw = Weapon<Saw>("Saw", null);
        saw.GetComponent<CircleCollider2D>().radius = 1.2f;
        GameObject caw = Weapon<Caw>("Caw", new Vector2(2f, 8f));
        GameObject door = Weapon<DoorStave>("DoorStave", new Vector2(3f, 6f));
        GameObject stave = Weapon<Stave>("Stave", new Vector2(2f, 6f));
        foreach (GameObject loud in new[] { caw, saw, door, stave })
            loud.AddComponent<AudioSource>().clip = Art<AudioClip>(loud.name.ToLowerInvariant());
        // The list holds the eleven top-level weapons in alphabetical order. BlastPush and
        // push_laser are left out because they ride along as children of Blast and Laser.
        return new List<GameObject> { blast, Weapon<Bomb>("Bomb", new Vector2(1f, 1f)), bulava, caw, door,
            Weapon<Gigant>("Gigant", new Vector2(2f, 7f)), laser, Weapon<Press>("Press", new Vector2(3f, 14f)),
            Weapon<Rocket>("Rocket", new Vector2(2f, 8f)), saw, stave };
    }

    /// <summary>A weapon with its picture and a box of that size, or a circle where size is null.</summary>
    static GameObject Weapon<T>(string name, Vector2? size) where T : MonoBehaviour, new()
    {
        // The sprite name is the lowercased weapon name, so BlastPush gets "blastpush". Every
        // weapon starts at (0, 0).
        GameObject go = Shown(name, null, 0f, 0f, name.ToLowerInvariant());
        go.AddComponent<T>();
        // Without a size, the CircleCollider2D keeps its default radius unless the caller sets
        // one.
        if (size.HasValue) go.AddComponent<BoxCollider2D>().size = size.Value;
        else go.AddComponent<CircleCollider2D>();
        return go;
    }

    /// <summary>The prefabs that Resources finds: nine enemies, the boss, the jet's bullet and the UFO's bomb.</summary>
    static void Prefabs()
    {
        // MeleeWarriors is the only enemy given a Rigidbody2D, with gravity turned off.
        Rigidbody2D body = Enemy<MeleeWarriors>("Enemy/MeleeWarriors", new Vector2(1f, 1f)).AddComponent<Rigidbody2D>();
        body.gravityScale = 0f;
        Enemy<Ninja>("Enemy/Ninja", new Vector2(1f, 1f));
        Enemy<GiantWarrior>("Enemy/GiantWarrior", new Vector2(1.6f, 2f));
        // For the circle enemies, the radius is set on the CircleCollider2D; the extra box that
        // Enemy adds stays disabled.
        Enemy<PoisonWarrior>("Enemy/PoisonWarrior", null).GetComponent<CircleCollider2D>().radius = 1f;
        Enemy<JetWarrior>("Enemy/JetWarrior", new Vector2(1f, 1f));
        Enemy<Robot>("Enemy/Robot", new Vector2(1f, 1f));
        Enemy<BoomWarrior>("Enemy/BoomWarrior", new Vector2(1f, 1f));
        Enemy<SawMan>("Enemy/SawMan", null).GetComponent<CircleCollider2D>().radius = 0.8f;
        Enemy<UFO>("Enemy/UFO", new Vector2(2f, 1f));
        // The boss is registered under boss/Boss rather than Enemy/, with a large box and a
        // gravity-free body.
        GameObject boss = Enemy<Boss>("boss/Boss", new Vector2(8.6f, 6f));
        boss.AddComponent<Rigidbody2D>().gravityScale = 0f;
        boss.GetComponent<Boss>().tupSound = Art<AudioClip>("bossHit");
        boss.GetComponent<Boss>().dieSound = Art<AudioClip>("bossDie");
        // The bullet original sits at (0.6, 5.3) with no gravity and a 0.2 circle.
        GameObject shot = Shown("bullet", null, 0.6f, 5.3f, "bullet");
        shot.AddComponent<bullet>();
        shot.AddComponent<Rigidbody2D>().gravityScale = 0f;
        shot.AddComponent<CircleCollider2D>().radius = 0.2f;
        Resources.Register("Bullet/bullet", shot);
        // The bomb original sits at (7, 9.8) and keeps default gravity.
        GameObject bomb = Shown("bomb", null, 7f, 9.8f, "bomb");
        bomb.AddComponent<UFOBomb>().boom = Art<Sprite>("boom");
        bomb.AddComponent<Rigidbody2D>();
        bomb.AddComponent<CircleCollider2D>().radius = 0.4f;
        Resources.Register("Bomb/bomb", bomb);
    }

    /// <summary>An enemy prefab with a box of that size, or a circle (and the box its fall reset reads, off) where size is null.</summary>
    static GameObject Enemy<T>(string path, Vector2? size) where T : MonoBehaviour, new()
    {
        // The object name is the text after the first slash: "Enemy/Ninja" gives "Ninja" and
        // "boss/Boss" gives "Boss". A path with no slash gives -1 + 1 = 0, so the whole path
        // becomes the name.
        GameObject go = Make(path.Substring(path.IndexOf('/') + 1), null);
        // Every enemy prefab gets the Enemy tag, an Animator and an AudioSource, whichever
        // collider it has.
        go.tag = "Enemy";
        go.AddComponent<T>();
        go.AddComponent<Animator>();
        go.AddComponent<AudioSource>();
        if (size.HasValue) go.AddComponent<BoxCollider2D>().size = size.Value;
        else
        {
            go.AddComponent<CircleCollider2D>();
            go.AddComponent<BoxCollider2D>().enabled = false;
        }
        // The path is registered only after the components are added, so Resources holds the
        // finished original.
        Resources.Register(path, go);
        return go;
    }

    static GameObject Shown(string name, GameObject parent, float x, float y, string sprite)
    {
        GameObject go = Make(name, parent, x, y);
        // A null sprite name still adds a SpriteRenderer, with no sprite; Host.Look then shows it
        // as "sprite none".
        go.AddComponent<SpriteRenderer>().sprite = sprite == null ? null : Art<Sprite>(sprite);
        return go;
    }


    /// <summary>The seven shop entries with the labels they Find, the gold and level labels, and AllButton.</summary>
    static List<GameObject> Shop(GameObject panel)
    {
        // AllButton lives on the shop panel itself.
        AllButton all = panel.AddComponent<AllButton>();
        // The third argument is the prefix for the entry's two labels, so "Bullet" gives
        // BulletBuyText and BulletCountText.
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
        // The list has eight objects: the seven entries in the order above, then the GoldAndScore
        // object.
        all.allButton = items.Select(item => item.gameObject).Concat(new[] { labels.gameObject }).ToList();
        return all.allButton;
    }

    static BuyItemModel Entry<T>(GameObject panel, string name, string texts, AllButton all) where T : BuyItemModel, BuyItemInterface, new()
    {
        // T must derive from BuyItemModel and implement BuyItemInterface, since buyButton comes
        // from the item and the result is returned as BuyItemModel.
        T item = Make(name, panel).AddComponent<T>();
        Press(item.gameObject, name, item.buyButton);
        // The labels are children of the panel, not of the entry, and are not kept.
        Label(texts + "BuyText", panel);
        Label(texts + "CountText", panel);
        // Each entry type needs a public field named allButton, inherited or its own. Otherwise
        // GetField gives null and this call throws.
        typeof(T).GetField("allButton").SetValue(item, all);
        // maxSprite is optional: a type without that public field gets nothing, and one with it
        // gets a placeholder such as "BuyBulletMax".
        System.Reflection.FieldInfo maxSprite = typeof(T).GetField("maxSprite");
        if (maxSprite != null) maxSprite.SetValue(item, Art<Sprite>(name + "Max"));
        return item;
    }

    /// <summary>A pager's two arrow buttons, wired to the handlers for that pager.</summary>
    static GameObject[] Arrows(string prefix, GameObject panel, GameObject pager, Func<LeftButton, UnityAction> back, Func<RightButton, UnityAction> next)
    {
        LeftButton left = Make(prefix + "LeftButton", panel).AddComponent<LeftButton>();
        RightButton right = Make(prefix + "RightButton", panel).AddComponent<RightButton>();
        // Both arrows share one pager object in the field named changeSprite.
        left.changeSprite = right.changeSprite = pager;
        // The array is [left, right]; Press returns the object it was given, so the callers can
        // store the arrow objects directly.
        return new[] { Press(left.gameObject, "left", back(left)), Press(right.gameObject, "right", next(right)) };
    }

    /// <summary>Makes the object a button, with its picture and its click.</summary>
    static GameObject Press(GameObject go, string sprite, UnityAction click)
    {
        // An Image already on the object is reused, so an object never ends up with two.
        Image image = go.GetComponent<Image>() ?? go.AddComponent<Image>();
        if (sprite != null) image.sprite = Art<Sprite>(sprite);
        // Each call adds a new Button, so calling Press twice on one object would give it two
        // Buttons, and Host.Click would press only the first.
        go.AddComponent<Button>().onClick.AddListener(click);
        return go;
    }

    static Text Label(string name, GameObject parent)
    {
        return Make(name, parent).AddComponent<Text>();
    }

    /// <summary>
    /// x and y are world coordinates. The position is set before parenting, and SetParent keeps the
    /// world position, so a child made at (3, 0) under a parent at (5, 5) stays at (3, 0).
    /// </summary>
    static GameObject Make(string name, GameObject parent, float x = 0f, float y = 0f)
    {
        GameObject go = new GameObject(name);
        go.transform.position = new Vector3(x, y, 0f);
        if (parent != null) go.transform.SetParent(parent.transform);
        return go;
    }

    static T Art<T>(string name) where T : UnityEngine.Object, new()
    {
        // A placeholder has only its name; no image or sound data is set.
        return new T { name = name };
    }

    /// <summary>Placeholders named name0, name1 and so on.</summary>
    static List<T> Art<T>(string name, int count) where T : UnityEngine.Object, new()
    {
        // For example, ("tutorial", 5) gives tutorial0 through tutorial4.
        return Enumerable.Range(0, count).Select(i => Art<T>(name + i)).ToList();
    }
}
