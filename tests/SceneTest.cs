// Runs the example's scenes and typed commands as the program does, from a fresh run each test.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class SceneTest
{
    static SceneTest()
    {
        Scenes.AddAll();
    }

    protected SceneTest()
    {
        PlayerPrefs.DeleteAll();
        Time.timeScale = 1;
        Engine.Ended = false;
    }

    // Loads the scene when one is named, as the program loads scene 0, then types the lines;
    // returns what was printed.
    protected static string Run(string scene, params string[] lines)
    {
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        try
        {
            if (scene != null)
                Engine.Load(scene);
            foreach (string line in lines)
                Commands.Run(line);
        }
        finally
        {
            Console.SetOut(console);
        }
        return output.ToString();
    }

    protected static GameObject Object(string name)
    {
        return Engine.Objects.FirstOrDefault(o => o.name == name);
    }

    protected static T Find<T>(string name) where T : Component
    {
        return Object(name).GetComponent<T>();
    }

    protected static string ActiveScene
    {
        get { return SceneManager.GetActiveScene().name; }
    }
}
