using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts a fresh world on MainMenu, with its PlayerPrefs in a temporary file, and reads
/// what the scripts wrote.
/// </summary>
public abstract class GameTest : IDisposable
{
    readonly StringWriter output = new StringWriter();
    readonly TextWriter console = Console.Out;
    protected readonly string prefsFile = Path.Combine(Path.GetTempPath(), "game-" + Guid.NewGuid() + ".prefs");

    protected GameTest()
    {
        Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", prefsFile);
        Console.SetOut(output);
        UnityEngine.Random.InitState(3);
        Program.Start();
    }

    public void Dispose()
    {
        Console.SetOut(console);
        File.Delete(prefsFile);
    }

    /// <summary>
    /// Runs the commands and returns what they printed.
    /// </summary>
    protected string Play(params string[] commands)
    {
        int from = output.GetStringBuilder().Length;
        foreach (string command in commands)
        {
            Program.Run(command);
        }
        return output.ToString().Substring(from);
    }

    protected static GameDataControl Data
    {
        get { return GameDataControl.control; }
    }

    protected static ScoreManager Score
    {
        get { return ScoreManager.scoreManagerInstance; }
    }

    protected string Saved
    {
        get { return File.ReadAllText(prefsFile); }
    }

    protected static bool Shown(string name)
    {
        return GameObject.Find(name) != null;
    }

    /// <summary>
    /// Saves data as an earlier session would have left it.
    /// </summary>
    protected static void SaveData(Action<GameDataControl> change)
    {
        change(Data);
        Data.Save();
    }

    protected string Die()
    {
        return Play("touch GameOverMarker", "wait 1");
    }
}
