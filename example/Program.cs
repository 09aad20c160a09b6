/*
 * Drives the game's scenes from text input and reports each step as a difference between two
 * snapshots. Main loads a scene, then for every non-blank line takes a Screen, hands the line to
 * Execute, prints what the screen and PlayerPrefs show differently afterwards, and saves the
 * prefs. Execute resolves "Script.member" by reflection: Script finds the live component and Find
 * finds objects by name. The Scenes tables decide which button must be pressable, which steps
 * replace or follow a call, and which panels and sliders take part. Screen keeps one printed line
 * per object and kind, keyed by the object itself, plus a copy of the prefs.
 */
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
        // Invariant culture makes number parsing and the printed numbers use a dot whatever the
        // machine's locale, so input and output read the same everywhere.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        PlayerPrefs.FilePath = "playerprefs.json";
        Scenes.Register();
        // Taken before the load, so the first printout shows what loading and start-up changed;
        // objects the load creates are new to this snapshot and are compared with the scene as
        // built.
        Screen before = new Screen();
        SceneManager.LoadScene(args.Length > 0 ? args[0] : "Main");
        before.PrintChanges(Console.Out);
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            // Execute reads words[0] unchecked, so it must never get a line without a word.
            if (line.Trim().Length == 0) continue;
            before = new Screen();
            string error = Execute(line);
            if (error != null) Console.WriteLine(error);
            before.PrintChanges(Console.Out);
            PlayerPrefs.Save();
        }
        // The only save when the input ends before any command, so what the load itself stored
        // still reaches the file.
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Runs one command: "wait seconds", "Script.Method [int]" (presses the button wired to it),
    /// "Script.field on|off" (a toggle), "Script.field number" (a slider) or "close Script.panel" (a
    /// message panel's close button). Returns what was wrong with it, or null.
    /// </summary>
    public static string Execute(string line)
    {
        string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // A wait needs exactly one number; any other form falls through to the script lookup
        // below.
        if (words[0] == "wait" && words.Length == 2 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
        {
            EngineLoop.Run(seconds);
            return null;
        }
        if (words[0] == "close")
        {
            // Only names listed in Scenes.MessagePanels qualify, so an existing but unlisted panel
            // such as Clock.loserPanel is refused like an unknown name.
            GameObject panel = words.Length == 2 && Scenes.MessagePanels.Contains(words[1]) ? Find(words[1]) : null;
            if (panel == null) return "not a message panel: " + string.Join(" ", words.Skip(1));
            if (!IsShown(panel)) return "can't press: close " + words[1];
            panel.SetActive(false);
            // Steps registered under "close <panel>" run after the panel is hidden; with none
            // registered, closing only hides it.
            foreach (string step in Scenes.Runs.GetValueOrDefault("close " + words[1], new string[0])) Run(step);
            return null;
        }
        string[] parts = words[0].Split('.');
        MonoBehaviour script = Script(parts[0]);
        // The script is checked first, so "Foo.Bar" and a three-part name such as "Lang.a.b" both
        // report an unknown script.
        if (script == null || parts.Length != 2) return "unknown script: " + words[0];

        MethodInfo method = script.GetType().GetMethod(parts[1], BindingFlags.Public | BindingFlags.Instance);
        if (method != null)
        {
            // A parameterless method ignores any extra word; a one-parameter method needs exactly
            // one integer word, e.g. "Staff.GetDigger 0" gives arguments {0}.
            object[] arguments = method.GetParameters().Length == 0 ? new object[0]
                : words.Length == 2 && int.TryParse(words[1], out int index) ? new object[] { index } : null;
            if (arguments == null || method.GetParameters().Length > 1) return "usage: " + words[0] + " <int>";
            // For a parameterless call number is "", so the first key tried ends in a space and
            // the plain method name is what usually matches.
            string number = arguments.Length == 1 ? arguments[0].ToString() : "";
            // A method wired to a button runs only when that button can be pressed.
            if (Scenes.Buttons.TryGetValue(words[0] + " " + number, out string button) || Scenes.Buttons.TryGetValue(words[0], out button))
            {
                // "[i]" in a button name takes the index, e.g. "Upgrade.TankUpgrade 13" looks for
                // Upgrade.BuyButton[13].
                button = button.Replace("[i]", "[" + number + "]");
                GameObject pressed = Find(button);
                if (pressed == null) return "no such button: " + button;
                if (!CanPress(pressed)) return "can't press: " + button;
            }
            // A registered run lists steps in order: "*" is the method itself with the parsed
            // arguments, "hide X" deactivates X, and anything else goes through Run. Without an
            // entry the method alone runs.
            string[] steps = Scenes.Runs.TryGetValue(words[0], out string[] runs) ? runs.Select(step => step.Replace("[i]", "[" + number + "]")).ToArray() : new[] { "*" };
            // All hide targets are checked before the first step, so a missing one aborts the
            // command before anything changes, e.g. StoryPanel.CloseStoryPanel 13 stops at
            // StoryPanel.storyPanel[13].
            string missing = steps.FirstOrDefault(step => step.StartsWith("hide ") && Find(step.Substring(5)) == null);
            if (missing != null) return "no such object: " + missing.Substring(5);
            try
            {
                foreach (string step in steps)
                {
                    if (step == "*") method.Invoke(script, arguments);
                    else if (step.StartsWith("hide ")) Find(step.Substring(5)).SetActive(false);
                    else Run(step);
                }
            }
            catch (Exception e)
            {
                // Invoke wraps the game's exception in a TargetInvocationException, so the inner
                // message is shown; steps that ran before the failure stay done.
                return "error: " + (e.InnerException ?? e).Message;
            }
            return null;
        }

        object field = script.GetType().GetField(parts[1], BindingFlags.Public | BindingFlags.Instance)?.GetValue(script);
        // A toggle may be held as the Toggle itself or as the GameObject that carries it.
        Toggle toggle = (field as GameObject)?.GetComponent<Toggle>() ?? field as Toggle;
        // Sliders are tried before toggles, and the value is parsed as an invariant float, e.g.
        // "SoundManager.musicSlider 0.3".
        if (field is Slider slider && words.Length == 2 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float value))
        {
            slider.value = value;
            if (Scenes.Sliders.TryGetValue(words[0], out string handler)) Run(handler);
            return null;
        }
        if (toggle != null && words.Length == 2 && (words[1] == "on" || words[1] == "off"))
        {
            toggle.isOn = words[1] == "on";
            return null;
        }
        // Also reached for an existing field whose type or value doesn't fit, such as a slider
        // given "on".
        return "unknown method or field: " + words[0];
    }

    static MonoBehaviour Script(string name)
    {
        Type type = typeof(Click).Assembly.GetType(name);
        // The as-cast gives null for a component that isn't a MonoBehaviour, as well as when no
        // loaded object has the type.
        return type == null ? null : UnityEngine.Object.FindObjectOfType(type) as MonoBehaviour;
    }

    // Runs "Script.Method [int]" as the same press runs it.
    static void Run(string step)
    {
        string[] words = step.Split(' ');
        string[] parts = words[0].Split('.');
        MonoBehaviour script = Script(parts[0]);
        // Without binding flags GetMethod takes any public method of that name. There is no button
        // check and no catch here, so an exception reaches the caller.
        script.GetType().GetMethod(parts[1]).Invoke(script, words.Length == 2 ? new object[] { int.Parse(words[1]) } : null);
    }

    public static GameObject Find(string name)
    {
        // When names repeat, the last match in EngineLoop.Objects is used.
        return EngineLoop.Objects.LastOrDefault(go => go.name == name);
    }

    // Shown, with the items and panels that hold it.
    static bool IsShown(GameObject go)
    {
        for (Transform t = go.transform; t != null; t = t.parent)
        {
            if (!t.gameObject.activeSelf) return false;
        }
        return true;
    }

    /// <summary>A button can be pressed while it is enabled, interactable and shown.</summary>
    public static bool CanPress(GameObject go)
    {
        // go must carry a Button, or GetComponent gives null.
        Button button = go.GetComponent<Button>();
        return button.enabled && button.interactable && IsShown(go);
    }

    /// <summary>
    /// What the player sees: the texts, pictures, places and sizes, the objects shown, the wired
    /// buttons that can be pressed, and PlayerPrefs.
    /// </summary>
    public sealed class Screen
    {
        static readonly string[] Kinds = { "text", "picture", "place", "shown", "press" };

        // The line that each kind of state of an object prints.
        readonly Dictionary<(GameObject, string), string> m_state = new Dictionary<(GameObject, string), string>();
        /// <summary>
        /// The prefs as they were when the snapshot was taken; PrintChanges compares them key by
        /// key.
        /// </summary>
        readonly IReadOnlyDictionary<string, string> m_prefs = EngineLoop.Prefs();

        public Screen()
        {
            foreach (GameObject go in EngineLoop.Objects)
            {
                Text text = go.GetComponent<Text>();
                Image image = go.GetComponent<Image>();
                RectTransform place = go.GetComponent<RectTransform>();
                // Newlines are escaped so each text stays on one printed line.
                if (text != null) m_state[(go, "text")] = go.name + ": \"" + text.text.Replace("\n", "\\n") + "\"";
                if (image != null) m_state[(go, "picture")] = go.name + ": picture " + image.sprite?.name;
                m_state[(go, "place")] = go.name + ": at (" + place.anchoredPosition.x + ", " + place.anchoredPosition.y
                    + "), size (" + place.sizeDelta.x + ", " + place.sizeDelta.y + ")";
                // Unlike IsShown, parents are not checked, but a disabled Text or Image counts as
                // hidden.
                bool shown = go.activeSelf && (text == null || text.enabled) && (image == null || image.enabled);
                m_state[(go, "shown")] = (shown ? "shown: " : "hidden: ") + go.name;
                if (Scenes.IsWired(go.name)) m_state[(go, "press")] = (CanPress(go) ? "can press: " : "can't press: ") + go.name;
            }
        }

        /// <summary>Prints what changed since this screen; objects new since then, against the scene as built.</summary>
        public void PrintChanges(TextWriter output)
        {
            Screen now = new Screen();
            foreach (string kind in Kinds)
            {
                // Keys hold the GameObject itself, so after a reload the new objects never match
                // the old snapshot even when their names are the same.
                foreach (KeyValuePair<(GameObject, string), string> state in now.m_state.Where(s => s.Key.Item2 == kind))
                {
                    // A failed TryGetValue leaves old null. A new object is measured against its
                    // as-built state, and with no baseline nothing prints for it.
                    if (!m_state.TryGetValue(state.Key, out string old)) Scenes.AsBuilt?.m_state.TryGetValue(state.Key, out old);
                    // Only changed values print; the states of objects that are gone are not
                    // mentioned.
                    if (old != null && old != state.Value) output.WriteLine(state.Value);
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
