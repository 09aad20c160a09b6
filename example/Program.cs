using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The example host: loads a scene and reads commands, one a line, then prints what changed on
/// screen and in PlayerPrefs.
/// </summary>
public static class Host
{
    public static void Main(string[] args)
    {
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        PlayerPrefs.FilePath = "playerprefs.json";
        Scenes.Register();
        Screen before = new Screen();
        SceneManager.LoadScene(args.Length > 0 ? args[0] : "Main");
        before.PrintChanges(Console.Out);
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            if (line.Trim().Length == 0) continue;
            before = new Screen();
            string error = Execute(line);
            if (error != null) Console.WriteLine(error);
            before.PrintChanges(Console.Out);
            PlayerPrefs.Save();
        }
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Runs one command: "wait seconds", "Script.Method [int]" (presses the button wired to it),
    /// "Script.field on|off" (a toggle) or "Script.field number" (a slider). Returns what was wrong
    /// with it, or null.
    /// </summary>
    public static string Execute(string line)
    {
        string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words[0] == "wait" && words.Length == 2 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
        {
            EngineLoop.Run(seconds);
            return null;
        }
        string[] parts = words[0].Split('.');
        Type type = parts.Length == 2 ? typeof(Click).Assembly.GetType(parts[0]) : null;
        MonoBehaviour script = type == null ? null : UnityEngine.Object.FindObjectOfType(type) as MonoBehaviour;
        if (script == null) return "unknown script: " + words[0];

        MethodInfo method = script.GetType().GetMethod(parts[1], BindingFlags.Public | BindingFlags.Instance);
        if (method != null)
        {
            object[] arguments = method.GetParameters().Length == 0 ? new object[0]
                : words.Length == 2 && int.TryParse(words[1], out int index) ? new object[] { index } : null;
            if (arguments == null || method.GetParameters().Length > 1) return "usage: " + words[0] + " <int>";
            try
            {
                method.Invoke(script, arguments);
                // The close button of a story page also hides the page, as the scene wires it.
                if (script is StoryPanel story && method.Name == "CloseStoryPanel") story.storyPanel[(int)arguments[0]].SetActive(false);
            }
            catch (TargetInvocationException e)
            {
                return "error: " + e.InnerException.Message;
            }
            return null;
        }

        object field = script.GetType().GetField(parts[1], BindingFlags.Public | BindingFlags.Instance)?.GetValue(script);
        Toggle toggle = (field as GameObject)?.GetComponent<Toggle>() ?? field as Toggle;
        if (field is Slider slider && words.Length == 2 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float value))
        {
            slider.value = value;
            return null;
        }
        if (toggle != null && words.Length == 2 && (words[1] == "on" || words[1] == "off"))
        {
            toggle.isOn = words[1] == "on";
            return null;
        }
        return "unknown method or field: " + words[0];
    }

    /// <summary>What the player sees: the texts, the objects shown, and PlayerPrefs.</summary>
    public sealed class Screen
    {
        readonly Dictionary<Text, string> m_texts = new Dictionary<Text, string>();
        readonly Dictionary<GameObject, bool> m_shown = new Dictionary<GameObject, bool>();
        readonly IReadOnlyDictionary<string, string> m_prefs = EngineLoop.Prefs();

        public Screen()
        {
            foreach (GameObject go in EngineLoop.Objects)
            {
                Text text = go.GetComponent<Text>();
                m_shown[go] = go.activeSelf && (text == null || text.enabled);
                if (text != null) m_texts[text] = text.text;
            }
        }

        public void PrintChanges(TextWriter output)
        {
            Screen now = new Screen();
            foreach (KeyValuePair<Text, string> text in now.m_texts)
            {
                string old = m_texts.TryGetValue(text.Key, out string s) ? s : "";
                if (text.Value != old) output.WriteLine(text.Key.name + ": \"" + text.Value.Replace("\n", "\\n") + "\"");
            }
            foreach (KeyValuePair<GameObject, bool> shown in now.m_shown)
            {
                if (m_shown.TryGetValue(shown.Key, out bool old) && old != shown.Value)
                {
                    output.WriteLine((shown.Value ? "shown: " : "hidden: ") + shown.Key.name);
                }
            }
            foreach (KeyValuePair<string, string> pref in now.m_prefs)
            {
                if (!m_prefs.TryGetValue(pref.Key, out string old) || old != pref.Value)
                {
                    output.WriteLine("PlayerPrefs " + pref.Key + " = " + pref.Value);
                }
            }
            foreach (string key in m_prefs.Keys.Where(k => !now.m_prefs.ContainsKey(k)))
            {
                output.WriteLine("PlayerPrefs " + key + " deleted");
            }
        }
    }
}
