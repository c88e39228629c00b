using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The game's state is static, as in Unity, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game as the start does, in "levelSelect", with the shared state as a new run has it,
/// and types the start's commands.
/// </summary>
public abstract class StartTest
{
    static readonly FieldInfo[] fields = typeof(GlovalScripts).GetFields();
    static readonly object[] firstValues = fields.Select(f => f.GetValue(null)).ToArray();
    readonly StringWriter output = new StringWriter();

    protected StartTest()
    {
        for (int i = 0; i < fields.Length; i++)
            fields[i].SetValue(null, firstValues[i]);
        Time.timeScale = 1f;
        AudioListener.pause = false;
        Input.acceleration = Vector3.zero;
        Console.SetOut(output);
        Program.Start();
    }

    protected static void Do(params string[] commands)
    {
        foreach (string command in commands)
            Program.Do(command);
    }

    /// <summary>Picks the stage and level in the menu and runs the flight scene's first frame.</summary>
    protected static void Fly(string stage, string level)
    {
        Do("click Stage_Select_Func " + stage, "click Level_Select_Func " + level, "frames 1");
    }

    protected static GameObject Find(string name)
    {
        return Program.Find(name);
    }

    protected static bool Active(string name)
    {
        return Find(name).activeSelf;
    }

    protected static UISprite Sprite(string name)
    {
        return Find(name).GetComponent<UISprite>();
    }

    protected static string Text(string name)
    {
        return Find(name).GetComponent<UILabel>().text;
    }

    protected static GameUI UI
    {
        get { return (GameUI)Program.script; }
    }

    /// <summary>How many printed lines read exactly so.</summary>
    protected int Printed(string line)
    {
        return output.ToString().Split('\n').Count(l => l.TrimEnd() == line);
    }
}
