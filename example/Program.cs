/*
 * Runs the match from the console. After the scene's first frame, it reads commands from standard
 * input until end of input, one per line. Command carries out each one, and the screen is printed
 * after a valid command; otherwise the command list is shown. PrintScreen builds a HUD line and a
 * line of open panels from the objects that GameScene keeps.
 */
using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// The start: loads the match scene and plays it on the engine stand-in, with the player's
/// touches typed on standard input. The screen is printed after each command.
/// </summary>
public static class Program
{
    const string Commands =
        "Commands:\n" +
        "  gloves X Y      move the gloves to X, Y on the goal line\n" +
        "  wait S          play S seconds\n" +
        "  click NAME      tap the button NAME (Continue, CloseAd, Revive)\n" +
        "  network on|off  the device's internet connection\n" +
        "  play            load the match scene again, as the menu's play button does";

    public static void Main()
    {
        GameScene.Play();
        PrintScreen();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            // Blank lines are skipped without an echo.
            if (words.Length == 0) continue;
            Console.WriteLine("> " + line.Trim());
            if (Command(words)) PrintScreen();
            else Console.WriteLine(Commands);
        }
    }

    /// <summary>Carries out one command; false when it is unknown or malformed.</summary>
    static bool Command(string[] words)
    {
        float x, y;
        switch (words[0])
        {
            case "gloves":
                // Numbers are parsed in the invariant culture, so "1.5" is accepted and "1,5" is
                // rejected.
                if (words.Length != 3 || !Number(words[1], out x) || !Number(words[2], out y)) return false;
                GameScene.MoveGloves(x, y);
                return true;
            case "wait":
                // Engine.Run rounds seconds / 0.02 to whole frames: "wait 1" runs 50 frames, and
                // "wait 0.01" rounds 0.5 to even, 0, so it runs none.
                if (words.Length != 2 || !Number(words[1], out x) || x < 0f) return false;
                Engine.Run(x);
                return true;
            case "click":
                if (words.Length != 2) return false;
                // After a tap, one frame runs so the click's effects show. A name that cannot be
                // tapped is still a valid command, and the screen is printed.
                if (Engine.Tap(words[1])) Engine.Step();
                else Console.WriteLine(words[1] + " is not on the screen to tap.");
                return true;
            case "network":
                if (words.Length != 2 || (words[1] != "on" && words[1] != "off")) return false;
                Application.internetReachability = words[1] == "on"
                    ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable;
                return true;
            case "play":
                if (words.Length != 1) return false;
                // This reloads scene 1 with new objects and a new builder registration.
                GameScene.Play();
                return true;
        }
        return false;
    }

    static bool Number(string word, out float value)
    {
        return float.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
    }

    static void PrintScreen()
    {
        // After another scene loads, GameScene's fields still point to the objects of the match
        // that ended, so nothing is printed from them.
        if (Engine.scene != 1)
        {
            Console.WriteLine("[menu, scene " + Engine.scene + ": not part of this project; type play for the next match]");
            return;
        }
        int icons = 0;
        // activeSelf is used, so icons are counted even while the HUD above them is hidden.
        foreach (GameObject icon in GameScene.lifeIcons) if (icon.activeSelf) icons++;
        Console.WriteLine("[" + (GameScene.gameScreen.activeSelf ? "" : "HUD hidden: ") + GameScene.score.text + " | " + GameScene.level.text + " | lives: " + icons
            + " | bonus: " + (GameScene.bonusBoard.sprite == null ? "-" : GameScene.bonusBoard.sprite.name)
            + " | kicker: " + GameScene.kicker.state + " | FPS: " + GUI.lastText + "]");
        string open = "";
        if (GameScene.gameOverScreen.activeSelf) open += ", game over: \"" + GameScene.gameOverText.text + "\"";
        if (GameScene.houseAd.activeSelf) open += ", house ad";
        if (GameScene.reviveCanvas.activeSelf) open += ", revive (timer " + GameScene.reviveTimer.fillAmount.ToString("0.00", CultureInfo.InvariantCulture) + ")";
        if (GameScene.loadingCanvas.activeSelf) open += ", loading";
        // Substring(2) removes the leading ", " of the first entry.
        Console.WriteLine("[open: " + (open == "" ? "none" : open.Substring(2)) + "]");
    }
}
