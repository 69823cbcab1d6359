using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The engine's state is static and shared: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts the example afresh and plays it by the example's own commands.</summary>
public abstract class Play
{
    protected Play() => Program.Boot();

    protected static string Run(params string[] commands)
    {
        var output = new StringWriter();
        var console = Console.Out;
        Console.SetOut(output);
        try { foreach (var command in commands) Program.Run(command); }
        finally { Console.SetOut(console); }
        return output.ToString();
    }

    protected static string Repeat(int times, params string[] commands) =>
        string.Concat(Enumerable.Range(0, times).Select(_ => Run(commands)));

    protected static GameObject Obj(string name) => Host.Live.First(g => g.name == name);

    protected static T Get<T>(string name) => Obj(name).GetComponent<T>();

    protected static string Scene => SceneManager.GetActiveScene().name;

    /// <summary>Plays from the title through the intro into the level; gives what it logged.</summary>
    protected static string EnterLevel()
    {
        string log = Run("click Play", "click Start") + Repeat(18, "click Continue");
        Assert.Equal("GameScreen_Bramevan", Scene);
        return log + Run("wait 1");
    }
}
