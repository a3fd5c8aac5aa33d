// The start: does Unity's part for the game on the stand-in engine. It loads scene 0 (scene_start) and plays
// the scenes from commands typed one a line on standard input (see README.md). The saved settings are read
// from the file named by --prefs or MEDAL_PREFS (default playerprefs.txt in the working folder) and
// written back at the end.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;

public static class Program
{
    /// <summary>
    /// Length of one simulated frame in seconds. Every command that waits advances the game in
    /// whole steps of this size.
    /// </summary>
    const float step = 0.02f;

    public static void Main(string[] args)
    {
        string prefs = Environment.GetEnvironmentVariable("MEDAL_PREFS") ?? "playerprefs.txt";
        // The --prefs option is read only when it is the whole argument list. It then overrides
        // MEDAL_PREFS.
        if (args.Length == 2 && args[0] == "--prefs")
            prefs = args[1];
        PlayerPrefs.Load(prefs);
        Begin();
        string line;
        // Reading stops at end of input or at a line that is exactly quit, ignoring surrounding
        // spaces. The settings are saved only after that.
        while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
            Console.Write(Command(line));
        PlayerPrefs.Save(prefs);
    }

    // registers the scenes and loads scene 0, as Unity does at its start
    public static void Begin()
    {
        Scenes.Register();
        Application.LoadLevel(0);
        Host.EndFrame();
    }

    // runs one typed command; returns what it prints
    public static string Command(string line)
    {
        // A word is a double-quoted run or a run of non-spaces, with the quotes stripped. For
        // example, click "Start Game" gives two words: click and Start Game.
        List<string> words = Regex.Matches(line, "\"[^\"]*\"|\\S+").Select(m => m.Value.Trim('"')).ToList();
        // Blank lines and lines starting with # print nothing.
        if (words.Count == 0 || words[0].StartsWith("#"))
            return "";
        // Only format and argument errors are reported, as "? line: message". A missing argument
        // counts too, since ArgumentOutOfRangeException is an ArgumentException.
        try
        {
            return Run(words[0], words.Skip(1).ToList());
        }
        catch (Exception e) when (e is FormatException || e is ArgumentException)
        {
            return "? " + line + ": " + e.Message + "\n";
        }
    }

    static void Wait(float seconds)
    {
        // Always runs at least one frame and rounds to the nearest frame count. For example, 0.5 s
        // gives 25 frames and 0.01 s still gives 1.
        for (int n = Math.Max(1, (int)Math.Round(seconds / step)); n > 0; n--)
            Host.Frame(step);
    }

    static string Run(string command, List<string> args)
    {
        switch (command)
        {
            case "press":
                // Buttons go down one per frame, in the order given, then all come up together.
                foreach (string button in args)
                {
                    Host.Hold(button);
                    Wait(step);
                }
                args.ForEach(Host.Release);
                Wait(step);
                return "";
            case "hold":
                List<string> buttons = args.Skip(1).ToList();
                // The first argument is the duration in seconds; the rest are buttons.
                float seconds = float.Parse(args[0]);
                buttons.ForEach(Host.Hold);
                Wait(seconds);
                buttons.ForEach(Host.Release);
                Wait(step);
                return "";
            case "wait":
                Wait(float.Parse(args[0]));
                return "";
            case "click":
                Host.Click(string.Join(" ", args));
                Wait(step);
                return "";
            case "slider":
                Host.SetSlider(int.Parse(args[0]), float.Parse(args[1]));
                Wait(step);
                return "";
            case "mouse":
                // Moves the mouse without advancing a frame.
                Input.mousePosition = new Vector3(float.Parse(args[0]), float.Parse(args[1]), 0);
                return "";
            case "enter":
            case "hit":
                // The first name may be a medal kind; the second is always looked up as an object.
                GameObject other = Find(args[1], false);
                Host.Contact(Find(args[0], true), other, command == "enter");
                Wait(step);
                return "";
            case "show":
                return Show();
        }
        throw new ArgumentException("unknown command");
    }

    // S, G, P or R: a medal of that kind on the field, else a new one; otherwise a live object by name or its start
    static GameObject Find(string name, bool medal)
    {
        // Reuses a medal clone already on the field; otherwise one is created at (0,1,0).
        if (medal && Scenes.medals.TryGetValue(name, out Rigidbody prefab))
            return GameObject.Find(prefab.name + "(Clone)")
                ?? ((Rigidbody)UnityEngine.Object.Instantiate(prefab, new Vector3(0, 1, 0), Quaternion.identity)).gameObject;
        // An exact name wins. Failing that, the first live object whose name starts with the text
        // is used.
        return GameObject.Find(name) ?? Host.objects.FirstOrDefault(g => g.name.StartsWith(name))
            ?? throw new ArgumentException("no object " + name);
    }

    public static string Show()
    {
        var text = new System.Text.StringBuilder("scene " + Application.loadedLevelName + "\n");
        // Text objects print first, then the GUI draws, then the other objects.
        foreach (GameObject g in Host.objects.Where(g => g.guiText != null))
            text.AppendFormat("text {0} {1}: {2}\n", g.name, g.guiText.material.color, g.guiText.text.Replace("\n", " | "));
        foreach (string drawn in Host.drawn)
            text.AppendLine("gui " + drawn);
        // Objects sharing a name print once with a count only, without position or sound.
        foreach (IGrouping<string, GameObject> same in Host.objects.Where(g => g.guiText == null).GroupBy(g => g.name))
        {
            GameObject g = same.First();
            if (same.Count() > 1)
                text.AppendFormat("object {0} x{1}\n", same.Key, same.Count());
            else
                text.AppendFormat("object {0} {1}{2}{3}\n", g.name, g.transform.position,
                    g.renderer != null && g.renderer.material != null ? " material " + g.renderer.material.name : "",
                    g.audio != null ? " volume " + g.audio.volume.ToString("F2") + (g.audio.isPlaying ? " playing" : "") : "");
        }
        return text.ToString();
    }
}
