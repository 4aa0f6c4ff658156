/*
 * Builds a numbered level scene in code: split-screen cameras, menus, the results screen, a
 * wrong-answer pool, the level's controller and one object per game, each holding the same hidden
 * objects on both sides. Objects are set up by hand first and Fill runs last on each component.
 * Fill leaves set fields alone and binds empty GameObject and engine-component fields to objects
 * already made with a matching name.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using UnityEngine;
using UnityEngine.UI;
using static Build;

/// <summary>
/// The scenes "1" ... "10": a level's controller, its menus, the two cameras (left and right half
/// of the screen), the canvases, and its games (six, then the time attack from level two on), each
/// with its hidden objects on both sides, as levels.txt gives them.
/// </summary>
public static class LevelScenes
{
    /// <summary>
    /// The index is the level minus one: level 3 gives "Three", so the controller type is
    /// GameControllerLevelThree and the first game script is LevelThreeGameOne.
    /// </summary>
    public static readonly string[] Names = { "One", "Two", "Three", "Four", "Five", "Six", "Seven", "Eight", "Nine", "Ten" };
    static readonly string[] GameNames = { "One", "Two", "Three", "Four", "Five", "Six" };
    public const float RightY = 100f;

    /// <summary>The object numbers k by index of a level's word list, and the English word of each.</summary>
    public static List<(string word, int k)> Objects(int level)
    {
        // The trailing space in the prefix keeps level 1 from matching a line for level 10; with
        // no matching line, First throws.
        string line = File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "levels.txt")).First(l => l.StartsWith(level + " "));
        // After the level number, each token is word=k: the line "2 apple=4 knocker=7" gives
        // [(apple, 4), (knocker, 7)]; a token without '=' or with a non-numeric k throws.
        return line.Split(' ').Skip(1).Select(p => p.Split('=')).Select(p => (p[0], int.Parse(p[1]))).ToList();
    }

    public static Dictionary<string, string> English()
    {
        return JsonSerializer.Deserialize<Dictionary<string, string>>(Resources.Load<TextAsset>("Languages/_en").text);
    }

    public static void Build(int level)
    {
        string name = Names[level - 1];
        Assembly game = typeof(HiddenObject).Assembly;
        Type controllerType = game.GetType("GameControllerLevel" + name);

        Camera left = Add<Camera>("cameraLeft");
        left.rect = new Rect(0, 0, 0.5f, 1);
        left.orthographicSize = 10;
        left.transform.position = new Vector3(0, 0, -10);
        left.gameObject.tag = "MainCamera";
        Camera right = Add<Camera>("cameraRight");
        right.rect = new Rect(0.5f, 0, 0.5f, 1);
        right.orthographicSize = 10;
        right.transform.position = new Vector3(0, RightY, -10);
        Obj("canvasLeft");
        Obj("canvasRight");
        Add<Image>("checker", null, false);

        MenuManager menuManager = Add<MenuManager>("MenuManager");
        GameObject canvas = Obj("Canvas");
        foreach (string menu in new[] { "gamePlayMenu", "highScoreMenu", "pauseMenu", "penaltyPauseMenu", "startMenu", "videoForCoinsMenu" })
            Obj(menu, canvas, menu != "videoForCoinsMenu").AddComponent<Menu>(); // levels 4-10 leave the offer as the scene holds it: hidden
        Named("pauseMenu").AddComponent<Animator>();
        GameObject gamePlay = Named("gamePlayMenu");
        foreach (string holder in new[] { "item1AnimHolder", "item2AnimHolder", "item3AnimHolder", "item4AnimHolder", "buttonHintAnimHolder" })
            Obj(holder, gamePlay).AddComponent<Animation>();

        HighScoreMenu highScore = Named("highScoreMenu").AddComponent<HighScoreMenu>();
        HighScoreScene(highScore);
        PenaltyPauseMenu penalty = Named("penaltyPauseMenu").AddComponent<PenaltyPauseMenu>();
        WrongAnswerObjectPooler pool = Add<WrongAnswerObjectPooler>("WrongAnswerObjectPooler");
        pool.pooledObject = Add<Image>("WrongAnswer", null, false).gameObject;

        MonoBehaviour controller = (MonoBehaviour)Obj("GameController").AddComponent(controllerType);
        // Setting gameController before Fill keeps Fill from replacing it, since Fill skips every
        // field that is not null.
        penalty.gameController = controller.gameObject;
        Fill(penalty, penalty.gameObject);

        Dictionary<string, string> english = English();
        List<(string word, int k)> objects = Objects(level);
        List<string> scripts = GameNames.Select(g => "Level" + name + "Game" + g).ToList();
        if (level > 1) scripts.Add("Level" + name + "TimeAttack");
        for (int i = 0; i < scripts.Count; i++)
        {
            // Indices 0 to 5 become game1 to game6, and index 6, present only from level 2,
            // becomes gameTA; all of them start inactive.
            GameObject gameObject = Obj(i < 6 ? "game" + (i + 1) : "gameTA", null, false);
            MonoBehaviour script = (MonoBehaviour)gameObject.AddComponent(game.GetType(scripts[i]));
            // Both sides get the same word list; the right side is raised by RightY, so
            // cameraRight, placed at that height, frames it.
            GameObject[] leftObjects = Side(gameObject, "Left", 0, objects, english);
            GameObject[] rightObjects = Side(gameObject, "Right", RightY, objects, english);
            // The hidden-object arrays are set here by reflection because Fill never fills array
            // fields; a missing field name makes GetField return null and SetValue throw.
            script.GetType().GetField("hiddenObjectsInThisGame_left").SetValue(script, leftObjects);
            script.GetType().GetField("hiddenObjectsInThisGame_right").SetValue(script, rightObjects);
            Fill(script, gameObject);
        }

        controllerType.GetField("normalFonts").SetValue(controller, normalFonts);
        controllerType.GetField("thaiFonts").SetValue(controller, thaiFonts);
        controllerType.GetField("hiddenObjectsInThisGame").SetValue(controller, new GameObject[0]);
        Fill(controller, gamePlay);
        // Runs last, so any Text still without a font, inactive ones included, gets the first
        // normal font.
        Scenes.SetFonts();
    }

    /// <summary>"Game_Left/HiddenObjects" with "Object_k_Left" (a box collider, "AnimationHolder/Picture"), and "BackgroundLeft" behind.</summary>
    static GameObject[] Side(GameObject game, string side, float y, List<(string word, int k)> objects, Dictionary<string, string> english)
    {
        GameObject root = Obj("Game_" + side, game, true, 0, y);
        GameObject hidden = Obj("HiddenObjects", root);
        // Its centre (where "tap BackgroundLeft" lands) lies above the objects' rows, so that tap is a miss.
        Obj("Background" + side, root, true, 0, 8, 10).AddComponent<BoxCollider2D>().size = new Vector2(100, 100);
        return objects.Select((o, i) =>
        {
            // Nine objects to a row, from x -5.6 to 5.6 in steps of 1.4, with rows 2.5 apart. The
            // eleventh word (i = 10) sits at column 1, row 1, so x = -4.2 and y = -3.5 in the
            // side's local space.
            GameObject go = Obj("Object_" + o.k + "_" + side, hidden, true, -5.6f + (i % 9) * 1.4f, -6f + (i / 9) * 2.5f);
            go.AddComponent<BoxCollider2D>().size = new Vector2(1.2f, 2f);
            // The shown name is the English word, not the key; a word missing from _en throws
            // KeyNotFoundException.
            go.AddComponent<HiddenObject>().hiddenObjectName = english[o.word];
            Obj("Picture", Obj("AnimationHolder", go)).AddComponent<Image>();
            return go;
        }).ToArray();
    }

    /// <summary>The results screen: its cards, the star bar, the five big stars, the loader and Continue.</summary>
    public static void HighScoreScene(HighScoreMenu highScore)
    {
        GameObject menu = highScore.gameObject;
        // Fresh holders are made here so the loop can set the star fields by name before Fill sees
        // them; renaming a field in BigStars or BigStarsAnimations breaks these lookups.
        highScore.bigStars = new BigStars();
        highScore.bigStarsAnims = new BigStarsAnimations();
        for (int i = 1; i <= 5; i++)
        {
            GameObject star = Obj("finishBigStar" + i, menu);
            typeof(BigStars).GetField("finishBigStar" + i).SetValue(highScore.bigStars, star);
            typeof(BigStarsAnimations).GetField("bigStar" + i + "AnimationHolder").SetValue(highScore.bigStarsAnims, star.AddComponent<Animation>());
        }
        highScore.loader = Obj("loader", menu, false);
        highScore.loaderAnimator = highScore.loader.AddComponent<Animator>();
        // Fill runs last and creates only what the fields above left empty, with new objects
        // placed under the menu.
        Fill(highScore, menu);
    }
}
