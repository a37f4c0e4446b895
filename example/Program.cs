// The start: does Unity's part. It registers the build's scenes, loads scene 0 and runs one
// typed command a line, each followed by a frame, until Application.Quit or the end of input.
using System;
using UnityEngine;

public static class Program
{
    public static void Main()
    {
        Scenes.AddAll();
        Engine.Load("MainMenu");
        string line;
        while (!Engine.Ended && (line = Console.ReadLine()) != null)
        {
            Commands.Run(line);
        }
    }
}
