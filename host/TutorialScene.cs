/*
 * Builds the tutorial scene in code and hands its objects directly to GameControllerTutorial,
 * TutorialMenu and the focus mover, which share them. The first object on each side is the one
 * focused and tapped, and the second is the one hinted at. The tap-hand markers take their places
 * from the hidden objects, so Side must run first. Fill runs last on the menu and the controller.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using static Build;

/// <summary>
/// The "Tutorial" scene: the two cameras (left and right half of the screen), five hidden objects
/// on each side with the backgrounds behind, the game's menu with the words and the hint button,
/// the tutorial's overlay (focus holes, click blockers, tap hands, black background) and its
/// menu, and the results screen.
/// </summary>
public static class TutorialScene
{
    /// <summary>Level one's first five words: the words GameControllerTutorial shows.</summary>
    static readonly string[] Words = { "apple", "longMask", "greenFlower", "knocker", "baseballBat" };

    public static void Build()
    {
        Camera left = Add<Camera>("cameraLeft");
        left.rect = new Rect(0, 0, 0.5f, 1);
        left.orthographicSize = 10;
        left.transform.position = new Vector3(0, 0, -10);
        left.gameObject.tag = "MainCamera";
        // The cameras match the level scenes': the left half at y 0, and the right half raised by
        // RightY, where the right side's objects are placed.
        Camera right = Add<Camera>("cameraRight");
        right.rect = new Rect(0.5f, 0, 0.5f, 1);
        right.orthographicSize = 10;
        right.transform.position = new Vector3(0, LevelScenes.RightY, -10);
        Obj("canvasLeft");
        Obj("canvasRight");
        GameObject checker = Obj("checker", null, false);
        checker.AddComponent<Image>();
        checker.AddComponent<Animator>();

        // Each object is missing in one picture: the left one for 1, 3, 5, the right one for 2, 4.
        Dictionary<string, string> english = LevelScenes.English();
        // Side needs the English words, so the dictionary is loaded first; both sides must exist
        // before the markers below read their positions.
        GameObject[] leftObjects = Side("Left", 0, english);
        GameObject[] rightObjects = Side("Right", LevelScenes.RightY, english);

        MenuManager menuManager = Add<MenuManager>("MenuManager");
        GameObject canvas = Obj("Canvas");
        GameObject gamePlay = Obj("gamePlayMenu", canvas);
        gamePlay.AddComponent<Menu>();
        Label("scoreText", gamePlay);
        // One label for each word, item1text to item5text, in Words order; objectWordToFocus below
        // is the first of them.
        Text[] items = Array(Words.Length, i => Label("item" + (i + 1) + "text", gamePlay));
        GameObject buttonHint = Obj("ButtonHint", gamePlay, true, -7, 8);

        GameObject highScoreMenu = Obj("highScoreMenu", canvas);
        highScoreMenu.AddComponent<Menu>();
        HighScoreMenu highScore = highScoreMenu.AddComponent<HighScoreMenu>();
        // The results screen is built by the level scenes' helper, so its stars, loader and
        // remaining fields match theirs.
        LevelScenes.HighScoreScene(highScore);

        // The overlay stays while the tutorial menu is hidden between steps.
        GameObject focusLeft = Obj("tutorialFocusLeft", canvas);
        GameObject focusRight = Obj("tutorialFocusRight", canvas);
        GameObject focusMain = Obj("tutorialFocusMainScreen", canvas);
        Animator tapHandLeft = Add<Animator>("tapHandLeft", canvas, false);
        Animator tapHandRight = Add<Animator>("tapHandRight", canvas, false);
        // Each marker sits half a unit right of and one unit below the first object: the left
        // object at (-6, -2) gives (-5.5, -3), and the right one at (-6, 98) gives (-5.5, 97). The
        // canvas is at the origin, so local and world places agree.
        GameObject positionLeft = Obj("positionForTapHandLeft", canvas, true, leftObjects[0].transform.position.x + 0.5f, leftObjects[0].transform.position.y - 1);
        GameObject positionRight = Obj("positionForTapHandRight", canvas, true, rightObjects[0].transform.position.x + 0.5f, rightObjects[0].transform.position.y - 1);

        GameControllerTutorial controller = Add<GameControllerTutorial>("GameControllerTutorial");
        GameObject tutorialObject = Obj("TutorialMenu", canvas, false);
        TutorialMenu tutorial = tutorialObject.AddComponent<TutorialMenu>();
        tutorial.gameController = controller;
        tutorial.cameraLeft = left;
        tutorial.cameraRight = right;
        tutorial.frameText = Label("frameText", tutorialObject);
        tutorial.skipText = Label("skipText", tutorialObject).gameObject;
        tutorial.TapToContinueText = Label("TapToContinueText", tutorialObject).gameObject;
        tutorial.nextStepInTutorialButton = Add<Button>("nextStepInTutorialButton", tutorialObject);
        tutorial.tutorialFocusAnimatorLeft = focusLeft.AddComponent<Animator>();
        tutorial.tutorialFocusAnimatorRight = focusRight.AddComponent<Animator>();
        tutorial.tutorialFocusAnimatorMainScreen = focusMain.AddComponent<Animator>();
        tutorial.clickBlockerMain = Obj("clickBlockerMain", canvas, false);
        tutorial.clickBlockerLeft = Obj("clickBlockerLeft", canvas, false);
        tutorial.clickBlockerRight = Obj("clickBlockerRight", canvas, false);
        tutorial.blackBackground = Obj("blackBackground", canvas, false);
        tutorial.zoomHandAnimator = Add<Animator>("zoomHandAnimator", canvas, false);
        tutorial.tapHandAnimatorLeft = tapHandLeft;
        tutorial.tapHandAnimatorRight = tapHandRight;
        tutorial.positionForTapHandLeft = positionLeft.transform;
        tutorial.positionForTapHandRight = positionRight.transform;
        // Object 1 on each side is focused, and object 2 is the one the hint points at.
        tutorial.focusedHiddenObjectLeft = leftObjects[0].transform;
        tutorial.focusedHiddenObjectRight = rightObjects[0].transform;
        tutorial.focusedHint = buttonHint.transform;
        tutorial.centerTransform = Obj("centerTransform", canvas).transform;
        tutorial.objectWordToFocus = items[0].transform;
        tutorial.objectToHintLeft = leftObjects[1].transform;
        tutorial.objectToHintRight = rightObjects[1].transform;
        tutorial.normalFonts = normalFonts;
        tutorial.thaiFonts = thaiFonts;
        // Fill comes after the fields set by hand and creates the rest inside TutorialMenu.
        Fill(tutorial, tutorialObject);

        // The left focus hole glides onto the first object, then the objects can be tapped.
        TutorialFocusElementMover mover = focusLeft.AddComponent<TutorialFocusElementMover>();
        // The mover shares the left focus animator, the left tap hand and the left marker with the
        // menu, so both drive the same objects.
        mover.tutorialFocusAnimator = tutorial.tutorialFocusAnimatorLeft;
        mover.tapHandAnimator = tapHandLeft;
        mover.focusedHiddenObject = leftObjects[0].transform;
        mover.positionForTapHand = positionLeft.transform;
        mover.gameController = controller;

        controller.menuManager = menuManager;
        controller.tutorialMenu = tutorial;
        controller.tutorialFocusElementMover = mover;
        controller.gamePlayMenu = gamePlay;
        controller.highScoreMenu = highScoreMenu;
        controller.highScoreScript = highScore;
        controller.itemsText = items;
        controller.checker = checker;
        // All ten objects, left five then right five, in Words order within each side.
        controller.hiddenObjectsInThisGame = leftObjects.Concat(rightObjects).ToArray();
        // As in the level scenes, new objects for the controller go under gamePlayMenu.
        Fill(controller, gamePlay);
        Scenes.SetFonts();
    }

    /// <summary>"Game_Left/HiddenObjects" with "Object_k_Left" (a box collider, "AnimationHolder/Picture"), and "BackgroundLeft" behind.</summary>
    static GameObject[] Side(string side, float y, Dictionary<string, string> english)
    {
        // Unlike the level scenes, the side root has no game parent, and its background is centred
        // among the objects, at local y 0.
        GameObject root = Obj("Game_" + side, null, true, 0, y);
        GameObject hidden = Obj("HiddenObjects", root);
        Obj("Background" + side, root, true, 0, 0, 10).AddComponent<BoxCollider2D>().size = new Vector2(100, 100);
        return Words.Select((word, i) =>
        {
            // Objects are 3 apart in x, from -6 to 6, and alternate in y between -2 and 2, so i =
            // 3 sits at (3, 2); names count from 1, not from a level's k.
            GameObject go = Obj("Object_" + (i + 1) + "_" + side, hidden, true, -6f + i * 3f, -2f + (i % 2) * 4f);
            go.AddComponent<BoxCollider2D>().size = new Vector2(1.2f, 2f);
            go.AddComponent<HiddenObject>().hiddenObjectName = english[word];
            // The picture is shown when the index parity and the side differ: i = 0 gives true !=
            // true on the left, so it is hidden there, and true != false on the right, so it is
            // shown there.
            Obj("Picture", Obj("AnimationHolder", go), (i % 2 == 0) != (side == "Left")).AddComponent<Image>();
            return go;
        }).ToArray();
    }
}
