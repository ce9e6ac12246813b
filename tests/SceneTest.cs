using System;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

// The scripts share static state (PlayerPrefs, Time.timeScale, LevelSelected), so the tests
// run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts each test from a fresh engine and keeps what the scripts and the ad stand-in write.
/// </summary>
public abstract class SceneTest : IDisposable
{
    readonly TextWriter console = Console.Out;
    readonly StringWriter output = new StringWriter();

    protected SceneTest()
    {
        Engine.Reset();
        Levelsslection.LevelSelected = 0;
        Levelsslection.currentplane = 0;
        Console.SetOut(output);
    }

    /// <summary>
    /// How many lines written so far are exactly this one.
    /// </summary>
    protected int Lines(string line)
    {
        return Regex.Matches(output.ToString(), "^" + Regex.Escape(line) + "\r?$", RegexOptions.Multiline).Count;
    }

    public void Dispose()
    {
        Console.SetOut(console);
    }
}
