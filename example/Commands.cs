// The typed commands that stand for clicks and for what a player does; each runs one frame after it.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Commands
{
    /// <summary>
    /// Dispatches on the first word, then runs one frame so Start, Update and any scene change the
    /// command asked for happen before the next line is read. A blank line returns with no frame,
    /// and wait returns after its own frames without this extra one.
    /// </summary>
    public static void Run(string line)
    {
        string[] words = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
            return;
        if (words[0] == "wait" && words.Length == 2)
        {
            // wait 0.1 runs four frames, at t = 0, 0.03125, 0.0625 and 0.09375, all below 0.1. A
            // word that is not a number makes float.Parse throw, and Run does not catch it.
            for (float t = 0; t < float.Parse(words[1], CultureInfo.InvariantCulture); t += Engine.FrameTime)
                Engine.Frame();
            return;
        }
        if ((words[0] == "on" || words[0] == "off") && words.Length == 2)
            SetActive(words[1], words[0] == "on");
        else if (words[0] == "load" && words.Length == 2)
            SceneManager.LoadScene(words[1]);
        else if (words[0] == "show")
            Show();
        else if (words[0].Contains('.'))
            Call(words);
        else
            Console.WriteLine("Unknown command: " + line);
        Engine.Frame();
    }

    static void SetActive(string name, bool value)
    {
        GameObject o = Engine.Objects.FirstOrDefault(g => g.name == name);
        if (o == null)
            Console.WriteLine("No object named " + name);
        else
            o.SetActive(value);
    }

    // Calls a public method of the script on the first active object carrying it, as a click does.
    static void Call(string[] words)
    {
        // Splits at the first dot, so X.Y.Z gives script X and method Y.Z.
        string script = words[0].Substring(0, words[0].IndexOf('.'));
        string method = words[0].Substring(script.Length + 1);
        Type type = typeof(Mainmenu).Assembly.GetTypes().FirstOrDefault(t => t.Name == script && t.IsSubclassOf(typeof(MonoBehaviour)));
        // Inactive objects are skipped, so a script on a hidden panel can't be called until the
        // panel is shown.
        Component target = type == null ? null : Engine.Objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent(type)).FirstOrDefault(c => c != null);
        if (target == null)
        {
            Console.WriteLine("No active object carries " + script);
            return;
        }
        // The method is chosen by name and parameter count only, so between two public overloads
        // with the same count, the first that GetMethods returns is used.
        MethodInfo m = type.GetMethods().FirstOrDefault(i => i.Name == method && i.GetParameters().Length == words.Length - 1);
        if (m == null)
        {
            Console.WriteLine(script + " has no public method " + method + " taking " + (words.Length - 1) + " words");
            return;
        }
        try
        {
            // Each word is converted to its parameter's type with the invariant culture, so 0.5
            // becomes a float and true a bool. A word that can't be converted throws here and is
            // printed by the catch below.
            object[] args = m.GetParameters().Select((p, i) => Convert.ChangeType(words[i + 1], p.ParameterType, CultureInfo.InvariantCulture)).ToArray();
            object result = m.Invoke(target, args);
            if (m.ReturnType != typeof(void))
                Console.WriteLine(result);
        }
        catch (Exception e)
        {
            // Invoke wraps an exception thrown inside the method, so the inner one is printed to
            // show the script's own error.
            Exception cause = e is TargetInvocationException ? e.InnerException : e;
            Console.WriteLine(cause.GetType().Name + ": " + cause.Message);
        }
    }

    static void Show()
    {
        Console.WriteLine("scene: " + SceneManager.GetActiveScene().name + ", timeScale " + Time.timeScale);
        foreach (GameObject o in Engine.Objects.Where(o => o.activeInHierarchy))
        {
            if (o.GetComponent<Text>() != null)
                Console.WriteLine("text " + o.name + ": " + o.GetComponent<Text>().text);
            if (o.GetComponent<Slider>() != null)
                Console.WriteLine("slider " + o.name + ": " + o.GetComponent<Slider>().value.ToString(CultureInfo.InvariantCulture));
            if (o.GetComponent<Button>() != null)
                Console.WriteLine("button " + o.name + (o.GetComponent<Button>().interactable ? ": interactable" : ": not interactable"));
            // Engine.Clone adds (Clone) only to a top-level copy, so this lists what Instantiate
            // placed in the scene.
            if (o.name.EndsWith("(Clone)"))
                Console.WriteLine("placed " + o.name + " at " + o.transform.position.x + ", " + o.transform.position.y + ", " + o.transform.position.z);
        }
        Console.WriteLine("panels on: " + string.Join(", ", Scenes.Panels.Where(p => p.activeInHierarchy).Select(p => p.name)));
        Console.WriteLine("PlayerPrefs: " + string.Join(", ", Engine.Prefs.Select(p => p.Key + "=" + p.Value)));
    }
}
