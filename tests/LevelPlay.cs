using System.IO;
using System.Linq;
using UnityEngine;

/// <summary>
/// Starts a level from the level menu on saved progress that selects a slot and its game number,
/// and plays it by tapping the objects the game has made tappable.
/// </summary>
public static class LevelPlay
{
    static readonly string[] Names = LevelScenes.Names;
    static readonly string[] WorldOneSlots = { "One", "Two", "TwoTA", "Three", "ThreeTA", "Four", "FourTA", "Five", "FiveTA" };
    static readonly string[] WorldTwoSlots = { "Six", "SixTA", "Seven", "SevenTA", "Eight", "EightTA", "Nine", "NineTA", "Ten", "TenTA" };

    /// <summary>World and slot of a level (1-10), of its time attack when timeAttack.</summary>
    public static (int world, int slot) Slot(int level, bool timeAttack)
    {
        int slot = level <= 5 ? (level == 1 ? 0 : (level - 1) * 2 - 1) : (level - 6) * 2;
        return (level <= 5 ? 0 : 1, slot + (timeAttack ? 1 : 0));
    }

    /// <summary>Writes saved progress: tutorial done, the language, every slot open up to this one, the game number.</summary>
    public static string Prefs(int level, bool timeAttack, int gameNumber, int coins = 100, string language = "_en")
    {
        (int world, int slot) = Slot(level, timeAttack);
        string path = Path.GetTempFileName();
        string[] slots = world == 0 ? WorldOneSlots : WorldTwoSlots;
        string name = slots[slot];
        var lines = new System.Collections.Generic.List<string> { "int\tisTutorial\t1", "int\tcoins\t" + coins, "int\tworldTwoUnlocked\t1", "string\tchoosenLanguage\t" + language };
        for (int i = 0; i < slot; i++) lines.Add("int\tstarsWonLevel" + slots[i] + "\t1");
        lines.Add("int\tlevel" + name.Replace("TA", "") + (timeAttack ? "TA" : "") + "GameNumber\t" + gameNumber);
        File.WriteAllLines(path, lines);
        return path;
    }

    /// <summary>Starts the game, opens the level's world menu and presses the slot's play button; the game has started when it returns.</summary>
    public static GameRun Start(int level, bool timeAttack = false, int gameNumber = 1, int coins = 100, string language = "_en")
    {
        (int world, int slot) = Slot(level, timeAttack);
        GameRun run = new GameRun(Prefs(level, timeAttack, gameNumber, coins, language));
        run.Do(world == 0 ? "click GameControllerMenu.LoadWorldOne 1" : "click GameControllerMenu.LoadWorldTwo 2",
               (world == 0 ? "click GameControllerMainMenu.PlayLevel " : "click GameControllerMainMenu2.PlayLevel ") + slot,
               "wait 2");
        return run;
    }

    /// <summary>The left objects whose colliders the game has switched on: the ones still to find.</summary>
    public static GameObject[] ToFind()
    {
        GameObject hidden = GameObject.Find("Game_Left/HiddenObjects");
        return hidden.transform.Cast<Transform>().Select(t => t.gameObject).Where(g => g.collider2D.enabled).ToArray();
    }

    /// <summary>Taps every object still to find, one a frame apart.</summary>
    public static void FindAll(GameRun run)
    {
        foreach (GameObject go in ToFind()) run.Do("tap " + go.name);
    }
}
