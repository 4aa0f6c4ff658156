using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using static Build;

/// <summary>
/// The scene builders: what each scene file of the game holds. Art is blank.
/// </summary>
public static class Scenes
{
    public static void Register()
    {
        normalFonts = Fonts("Normal");
        thaiFonts = Fonts("Thai");
        Player.RegisterScene("Start", FirstScene);
        Player.RegisterScene("Menu", MenuScene);
        Player.RegisterScene("Loading", () => Add<GameControllerLoading>("GameControllerLoading"));
        for (int level = 1; level <= 10; level++)
        {
            int n = level;
            Player.RegisterScene(n.ToString(), () => LevelScenes.Build(n));
        }
        Player.RegisterScene("Tutorial", TutorialScene.Build);
    }

    /// <summary>The first scene: the loader and the singletons kept for the whole run.</summary>
    static void FirstScene()
    {
        Add<DontDestroyOnLoad>("DontDestroyOnLoad");
        SoundManager sound = Add<SoundManager>("SoundManager");
        Fill(sound, sound.gameObject);
        Add<BannerAndInterstital>("BannerAndInterstital");
        GameObject bundles = Obj("AssetBundleManager");
        bundles.tag = "AssetBundleManager";
        bundles.AddComponent<AssetBundleManager>();
        Object.DontDestroyOnLoad(bundles);
    }

    static void MenuScene()
    {
        GameObject canvas = Obj("Canvas");
        GameControllerMenu menu = Add<GameControllerMenu>("GameControllerMenu");
        menu.menuManagerScript = Add<MenuManager>("MenuManager");
        menu.normalFonts = normalFonts;
        menu.thaiFonts = thaiFonts;

        // Every menu starts hidden; the controller shows the logo or the saved world's level menu.
        MenusInMenuScene m = new MenusInMenuScene();
        foreach (var f in typeof(MenusInMenuScene).GetFields())
        {
            GameObject go = Obj(f.Name, canvas, false);
            go.AddComponent<Menu>();
            f.SetValue(m, go);
        }
        menu.menus = m;
        m.logo.AddComponent<Animator>();
        menu.startElements = new StartBtnElements { logoEvent = m.logo.AddComponent<LogoAnimationAnimEvent>() };
        GameObject cross = Obj("crossPromo", m.logo);
        cross.AddComponent<Animator>();
        menu.startElements.crossEvent = cross.AddComponent<CrossPromotionAnimEvent>();
        Obj("rectLevel_1", m.levelMenu_1);
        Obj("rectLevel_2", m.levelMenu_2);
        menu.wifiIcon = Obj("wifiIcon", canvas, false);
        Obj("Language", m.settings);

        // The worlds menu: two world cards; world two has a lock, a stars card and a play button.
        GameControllerWorlds worlds = Add<GameControllerWorlds>("GameControllerWorlds");
        worlds.menuManagerScript = menu.menuManagerScript;
        GameObject scroll = Obj("Scroll", m.worldMenu);
        worlds.scrollTransform = (RectTransform)scroll.transform;
        worlds.worlds = Array(2, i => Obj("World" + (i + 1), scroll, true, i * 1000));
        worlds.starsCard = new[] { Obj("World2StarsCard", worlds.worlds[1]) };
        worlds.playButtons = new[] { Obj("World2PlayButton", worlds.worlds[1]) };
        worlds.lockInfo = new[] { Obj("World2Lock", worlds.worlds[1]) };
        worlds.imageAnimator = new[] { worlds.worlds[1].AddComponent<Animator>() };
        worlds.lockAnimation = new[] { worlds.lockInfo[0].AddComponent<Animation>() };
        worlds.starsInWorlds = new StarsInWorlds { worldOneStars = Label("WorldOneStars", worlds.worlds[0]), worldTwoStars = Label("WorldTwoStars", worlds.starsCard[0]) };
        menu.worldsTexts = new WorldsTexts
        {
            lockTexts = new[] { Label("LockText", worlds.lockInfo[0]) },
            playButtons = new[] { Label("PlayText", Obj("World1PlayButton", worlds.worlds[0])), Label("PlayText", worlds.playButtons[0]) }
        };

        // The two level menus: a card a slot.
        menu.gameControllerMainMenu = LevelMenu<GameControllerMainMenu>(m.levelMenu_1, "W1Slot", 9);
        menu.gameControllerMainMenu2 = LevelMenu<GameControllerMainMenu2>(m.levelMenu_2, "W2Slot", 10);
        GameControllerMainMenu[] levelMenus = { menu.gameControllerMainMenu, menu.gameControllerMainMenu2 };
        menu.levelsTexts = new LevelsTexts
        {
            lockTexts = levelMenus.SelectMany(l => l.lockInfo.Select(x => x.GetComponentInChildren<Text>())).ToArray(),
            pointsToNextStars = levelMenus.SelectMany(l => l.pointsToNextStars).ToArray(),
            playButtons = levelMenus.SelectMany(l => l.playButtons.Select(x => x.GetComponentInChildren<Text>())).ToArray()
        };

        Fill(menu, canvas);
        Fill(worlds, canvas);
        AdManager ads = Add<AdManager>("AdManager");
        Fill(ads, canvas);
        SetFonts();
    }

    static T LevelMenu<T>(GameObject levelMenu, string prefix, int slots) where T : GameControllerMainMenu
    {
        T script = Add<T>(prefix + "Menu");
        GameObject[] cards = Array(slots, i => Obj(prefix + i, levelMenu));
        script.pointsToNextStars = cards.Select(c => Label("PointsToNextStar", c)).ToArray();
        script.stars = cards.Select(c => Add<Image>("Stars", c)).ToArray();
        script.lockInfo = cards.Select(c => { GameObject l = Obj("Lock", c); Label("LockText", l); return l; }).ToArray();
        script.playButtons = cards.Select(c => { GameObject b = Obj("PlayButton", c); Label("PlayText", b); return b; }).ToArray();
        return script;
    }

    /// <summary>Texts the builders made show the first normal font, as the scene's texts do.</summary>
    public static void SetFonts()
    {
        foreach (Text t in Resources.FindObjectsOfTypeAll<Text>().Where(t => t.font == null)) t.font = normalFonts[0];
    }
}
