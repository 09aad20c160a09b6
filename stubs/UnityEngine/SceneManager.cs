// Stand-in for the Unity engine (not Unity itself): scene loading, and the EventSystems namespace
// that Click.cs names.
using System;

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>Replaces the scene's objects (those kept with DontDestroyOnLoad stay) by the scene
        /// the host registered under that name.</summary>
        public static void LoadScene(string sceneName)
        {
            if (!EngineLoop.LoadScene(sceneName))
            {
                Console.Error.WriteLine("Scene '" + sceneName + "' couldn't be loaded because it has not been added to the build settings.");
            }
        }
    }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem : Behaviour
    {
    }
}
