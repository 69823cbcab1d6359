// The host's part: hands the engine stand-in the build list, loads the first scene and plays it from
// commands typed one a line on standard input.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    public static void Main()
    {
        Boot();
        string line;
        while ((line = Console.ReadLine()) != null) Run(line);
    }

    /// <summary>Starts afresh: the build list, then scene 0 loaded by one frame.</summary>
    public static void Boot()
    {
        Host.Reset();
        Host.SetBuildList(("Titlescreen", Scenes.Title), ("Untitled1", Scenes.Intro), ("Ending", Scenes.Ending),
            ("GameScreen_Bramevan", Scenes.Level));
        SceneManager.LoadScene(0);
        Host.Frame();
    }

    public static void Run(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        int frames = 0;
        bool counted = words.Length >= 3 && int.TryParse(words[2], out frames);
        switch (words.FirstOrDefault())
        {
            case null:
                break;
            case "click" when words.Length > 1:
                Click(string.Join(' ', words.Skip(1)));
                break;
            case "hold" when counted:
                if (!Enum.TryParse(words[1], true, out KeyCode key) || !Enum.IsDefined(key))
                {
                    Console.WriteLine("Unknown key: " + words[1]);
                    break;
                }
                Host.HoldKey(key);
                Frames(frames);
                Host.ReleaseKey(key);
                break;
            case "press" when words.Length > 1:
                Host.PressButton(string.Join(' ', words.Skip(1)));
                Host.Frame();
                break;
            case "axis" when counted && words.Length > 3 && float.TryParse(words[1], out float value):
                string axis = string.Join(' ', words.Skip(3));
                Host.SetAxis(axis, value);
                Frames(frames);
                Host.SetAxis(axis, 0);
                break;
            case "wait" when words.Length == 2 && int.TryParse(words[1], out frames):
                Frames(frames);
                break;
            case "show":
                Show();
                break;
            default:
                Console.WriteLine("Unknown command: " + line);
                break;
        }
    }

    static void Frames(int count)
    {
        for (int i = 0; i < count; i++) Host.Frame();
    }

    /// <summary>Clicks as on the screen shown: the scene has run its Start first, then one frame runs.</summary>
    static void Click(string name)
    {
        Host.RunStarts();
        var button = Host.Live.Where(g => g.name == name && g.activeInHierarchy)
            .Select(g => g.GetComponent<Button>()).FirstOrDefault(b => b != null);
        if (button == null)
        {
            Console.WriteLine("No active button named " + name);
            return;
        }
        button.onClick.Invoke();
        Host.Frame();
    }

    /// <summary>Prints the screen shown, so, like a click, after the scene has run its Start.</summary>
    static void Show()
    {
        Host.RunStarts();
        Console.WriteLine("Scene " + SceneManager.GetActiveScene().name);
        foreach (var g in Host.Live.Where(g => g.activeInHierarchy))
        {
            string line = "  " + g.name;
            var text = g.GetComponent<Text>();
            if (text != null) line += " \"" + text.text + "\"";
            var renderer = g.GetComponent<SpriteRenderer>();
            if (renderer != null) line += " at " + g.transform.position + " sprite " + renderer.sprite?.name + " flipX " + renderer.flipX;
            Console.WriteLine(line);
        }
    }
}
