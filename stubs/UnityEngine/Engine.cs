// Stand-in for the Unity engine: the static services and attributes the game scripts call. What
// would touch the screen, the window or a browser prints what it was asked instead.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Time
    {
        public static float timeScale { get; set; } = 1f;
    }

    public enum KeyCode { Escape, W }

    public static class Input
    {
        internal static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>();

        public static bool GetKeyDown(KeyCode key)
        {
            return pressed.Contains(key);
        }

        // For the host: the key counts as pressed during the next frame.
        public static void Press(KeyCode key)
        {
            pressed.Add(key);
        }
    }

    public static class Screen
    {
        public static void SetResolution(int width, int height, bool fullscreen)
        {
            Console.WriteLine("Screen.SetResolution " + width + "x" + height + (fullscreen ? " fullscreen" : " windowed"));
        }
    }

    public static class Application
    {
        public static void Quit()
        {
            Console.WriteLine("Application.Quit");
            EngineLoop.QuitRequested = true;
        }

        public static void OpenURL(string url)
        {
            Console.WriteLine("Application.OpenURL " + url);
        }
    }

    public static class Random
    {
        private static readonly System.Random source = new System.Random();

        // A whole number from minInclusive up to, not including, maxExclusive.
        public static int Range(int minInclusive, int maxExclusive)
        {
            return source.Next(minInclusive, maxExclusive);
        }
    }

    public class HideInInspector : Attribute { }

    public class SerializeField : Attribute { }
}

namespace UnityEngine.UI
{
    public class Text
    {
        public string text = "";
    }
}
