using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The engine stand-in is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from an empty PlayerPrefs store and plays the example's scenes.</summary>
public abstract class SceneTest
{
    protected SceneTest()
    {
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        CultureInfo.CurrentUICulture = new CultureInfo("en-US");
        PlayerPrefs.FilePath = null;
        EngineLoop.Reset();
        Scenes.Register();
    }

    /// <summary>Loads a scene over a saved game whose keys are given as name, value pairs.</summary>
    protected static void Load(string scene, params object[] saved)
    {
        for (int i = 0; i < saved.Length; i += 2)
        {
            string key = (string)saved[i];
            switch (saved[i + 1])
            {
                case int n: PlayerPrefs.SetInt(key, n); break;
                case float f: PlayerPrefs.SetFloat(key, f); break;
                case string s: PlayerPrefs.SetString(key, s); break;
            }
        }
        SceneManager.LoadScene(scene);
    }

    /// <summary>Runs host commands, as a player types them.</summary>
    protected static void Do(params string[] lines)
    {
        foreach (string line in lines) Assert.Null(Host.Execute(line));
    }

    /// <summary>What the host prints of what an action changes on screen.</summary>
    protected static string Printed(System.Action action)
    {
        Host.Screen before = new Host.Screen();
        action();
        StringWriter output = new StringWriter();
        before.PrintChanges(output);
        return output.ToString();
    }

    protected static void Wait(float seconds)
    {
        EngineLoop.Run(seconds);
    }

    protected static GameObject Obj(string name)
    {
        return EngineLoop.Objects.Last(go => go.name == name);
    }

    protected static string Txt(string name)
    {
        return Obj(name).GetComponent<Text>().text;
    }

    protected static bool Shown(string name)
    {
        return Obj(name).activeSelf;
    }

    protected static bool Interactable(string name)
    {
        return Obj(name).GetComponent<Button>().interactable;
    }

    protected static float F(string key)
    {
        return PlayerPrefs.GetFloat(key);
    }

    protected static int I(string key)
    {
        return PlayerPrefs.GetInt(key);
    }

    protected static T Script<T>() where T : Object
    {
        return Object.FindObjectOfType<T>();
    }
}
