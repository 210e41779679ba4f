// Starts a scene through the example, as the player does, from saved values as a saved game holds them.
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Tests share static PlayerPrefs, Time and Engine state, so the constructor clears saved values,
/// sets timeScale back to 1 and clears Quitting before writing the saved pairs and loading the
/// scene.
/// </summary>
public class Play
{
    readonly StringWriter output = new StringWriter();
    public readonly Game Game;

    public Play(string scene, params (string key, int value)[] saved)
    {
        PlayerPrefs.DeleteAll();
        Time.timeScale = 1;
        Engine.Quitting = false;
        foreach ((string key, int value) in saved)
        {
            PlayerPrefs.SetInt(key, value);
        }
        Game = new Game(scene, output);
    }

    public Play Run(params string[] lines)
    {
        foreach (string line in lines)
        {
            Game.Run(line);
        }
        return this;
    }

    public string[] Lines
    {
        // Trailing \r and blank lines are dropped; Last throws InvalidOperationException when
        // nothing was written.
        get { return output.ToString().Split('\n').Select(l => l.TrimEnd('\r')).Where(l => l != "").ToArray(); }
    }

    public string Last
    {
        get { return Lines.Last(); }
    }
}
