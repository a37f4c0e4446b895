// Stand-in for Unity's runtime services (Unity is the host engine and is not rebuilt here): time,
// waits, scene loading, the application, PlayerPrefs kept in memory for the run, the log, and the
// placeholder asset types the scripts name.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale = 1;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class AsyncOperation
    {
        internal string scene;

        // The scene is read at once and held at 0.9 until activation is allowed.
        public float progress { get; internal set; } = 0.9f;

        public bool isDone { get; internal set; }

        public bool allowSceneActivation { get; set; } = true;
    }

    public static class Application
    {
        public static AsyncOperation LoadLevelAsync(string name)
        {
            return Engine.LoadAsync(name);
        }

        public static void OpenURL(string url)
        {
            // Prints the address to the console instead of opening it in a browser, as Unity does,
            // so tests can find the address in the captured output.
            Console.WriteLine("OpenURL " + url);
        }

        public static void Quit()
        {
            // Only sets the Engine flag that tests read; unlike Unity, which closes the player,
            // this stub leaves the run going.
            Engine.Ended = true;
        }
    }

    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, int> values = new Dictionary<string, int>();

        public static int GetInt(string key)
        {
            int value;
            return values.TryGetValue(key, out value) ? value : 0;
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        public static void DeleteAll()
        {
            values.Clear();
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public class Material : Object
    {
    }

    public class AudioClip : Object
    {
    }

    public class SkinnedMeshRenderer : Component
    {
        public Material material;
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        public static void LoadScene(string sceneName)
        {
            Engine.LoadScene(sceneName);
        }

        public static void LoadScene(int sceneBuildIndex)
        {
            Engine.LoadScene(sceneBuildIndex);
        }

        public static Scene GetActiveScene()
        {
            return new Scene { name = Engine.ActiveScene };
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }

    public class Button : Component
    {
        public bool interactable = true;
    }

    public class Slider : Component
    {
        public float value;
    }
}
