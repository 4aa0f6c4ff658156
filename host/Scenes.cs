/*
 * Registers a builder for each scene name with Player, and holds the builders for the start and
 * menu scenes, which put each scene's objects together in code and wire them into the controllers.
 * MenuScene sets fields by hand first, calls Fill last so that it supplies only what is still
 * empty, and ends with SetFonts.
 */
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
        // The fonts must exist before any scene builds, since Label and Fill give new Texts
        // normalFonts[0]; each call makes six fonts, named with the prefix plus 0 to 5.
        normalFonts = Fonts("Normal");
        thaiFonts = Fonts("Thai");
        Player.RegisterScene("Start", FirstScene);
        Player.RegisterScene("Menu", MenuScene);
        Player.RegisterScene("Loading", () => Add<GameControllerLoading>("GameControllerLoading"));
        for (int level = 1; level <= 10; level++)
        {
            // The copy gives each lambda its own level; capturing the loop variable itself would
            // leave every registered scene building level 11 by the time it runs.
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
        // DontDestroyOnLoad keeps this manager through scene loads, so Fill in later scenes
        // assigns it to AssetBundleManager fields instead of making a new one.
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
        // Every public field of MenusInMenuScene gets an inactive object of its own name under the
        // canvas; SetValue assumes all of them are GameObject fields.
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
        // These children are named so that Fill, which looks objects up by field name, can bind to
        // them where they sit instead of adding new ones to the canvas.
        Obj("rectLevel_1", m.levelMenu_1);
        Obj("rectLevel_2", m.levelMenu_2);
        Obj("exitBtnSubMenu", m.settingsSubMenu);
        Obj("exitBtnLngMenu", m.language);
        Obj("exitBtnSettingsMenu", m.settings);
        menu.wifiIcon = Obj("wifiIcon", canvas, false);
        Obj("Language", m.settings);

        // The texts sit in their menus.
        menu.logoTexts = new Logo();
        Fill(menu.logoTexts, m.logo);
        menu.videoElements = new VideoForCoinsElements();
        Fill(menu.videoElements, m.videoForCoinsMenu);
        menu.menuSettingsTexts = new MenuSettingsTexts();
        foreach (var f in typeof(MenuSettingsTexts).GetFields())
        {
            // The name picks the menu: lng names and selectYourLanguage go to language, quit names
            // to quitMenu, settings and languageBtn to settings, and every other name to
            // rateUsMenu; "quitYes" would land in quitMenu.
            GameObject owner = f.Name.StartsWith("lng") || f.Name == "selectYourLanguage" ? m.language
                : f.Name.StartsWith("quit") ? m.quitMenu : f.Name == "settings" || f.Name == "languageBtn" ? m.settings : m.rateUsMenu;
            f.SetValue(menu.menuSettingsTexts, Label(f.Name, owner));
        }

        // The worlds menu: two world cards; world two has a lock, a stars card and a play button.
        GameControllerWorlds worlds = Add<GameControllerWorlds>("GameControllerWorlds");
        worlds.menuManagerScript = menu.menuManagerScript;
        worlds.menus = new MenusInWorlds();
        // The worlds controller gets the very objects of the menu controller, copied field by
        // field by name; a MenusInWorlds field with no namesake in MenusInMenuScene makes GetField
        // return null and the copy throw.
        foreach (var f in typeof(MenusInWorlds).GetFields()) f.SetValue(worlds.menus, typeof(MenusInMenuScene).GetField(f.Name).GetValue(m));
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

        // The two level menus: a card a slot, with its points to the next star, stars, lock and play button.
        menu.gameControllerMainMenu = Add<GameControllerMainMenu>("GameControllerMainMenu");
        menu.gameControllerMainMenu2 = Add<GameControllerMainMenu2>("GameControllerMainMenu2");
        // Nineteen cards: W1Slot0 to W1Slot8 in the first level menu, then W2Slot0 to W2Slot9 in
        // the second; this order fixes the split below.
        GameObject[] cards = Array(9, i => Obj("W1Slot" + i, m.levelMenu_1)).Concat(Array(10, i => Obj("W2Slot" + i, m.levelMenu_2))).ToArray();
        Text[] points = cards.Select(c => Label("PointsToNextStar", c)).ToArray();
        Image[] stars = cards.Select(c => Add<Image>("Stars", c)).ToArray();
        GameObject[] locks = cards.Select(c => Obj("Lock", c)).ToArray();
        GameObject[] buttons = cards.Select(c => Obj("PlayButton", c)).ToArray();
        menu.levelsTexts = new LevelsTexts
        {
            lockTexts = locks.Select(l => Label("LockText", l)).ToArray(),
            pointsToNextStars = points,
            playButtons = buttons.Select(b => Label("PlayText", b)).ToArray()
        };
        // The first nine entries go to world one's controller and the rest to world two's: index
        // 9, W2Slot0, is the second controller's first slot.
        menu.gameControllerMainMenu.pointsToNextStars = points.Take(9).ToArray();
        menu.gameControllerMainMenu.stars = stars.Take(9).ToArray();
        menu.gameControllerMainMenu.lockInfo = locks.Take(9).ToArray();
        menu.gameControllerMainMenu.playButtons = buttons.Take(9).ToArray();
        menu.gameControllerMainMenu2.pointsToNextStars = points.Skip(9).ToArray();
        menu.gameControllerMainMenu2.stars = stars.Skip(9).ToArray();
        menu.gameControllerMainMenu2.lockInfo = locks.Skip(9).ToArray();
        menu.gameControllerMainMenu2.playButtons = buttons.Skip(9).ToArray();

        // Fill runs after every field set by hand, with the canvas as owner, so it creates only
        // what is still empty.
        Fill(menu, canvas);
        Fill(worlds, canvas);
        AdManager ads = Add<AdManager>("AdManager");
        Fill(ads, canvas);
        SetFonts();
    }

    /// <summary>Texts the builders made show the first normal font, as the scene's texts do.</summary>
    public static void SetFonts()
    {
        // FindObjectsOfTypeAll includes inactive objects, so Texts in hidden menus get the font as
        // well.
        foreach (Text t in Resources.FindObjectsOfTypeAll<Text>().Where(t => t.font == null)) t.font = normalFonts[0];
    }
}
