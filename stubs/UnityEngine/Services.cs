// Stand-in for Unity: the application, saved values, the log and the GUI boxes. Not Unity's code.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Application
    {
        public static int targetFrameRate;

        // Tells the host to stop.
        public static void Quit()
        {
            Engine.Quitting = true;
        }
    }

    // Kept in memory for the run.
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> values = new Dictionary<string, int>();

        public static int GetInt(string key, int defaultValue = 0)
        {
            return values.TryGetValue(key, out int value) ? value : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        /// <summary>
        /// This stub does nothing here and values last only for the run. Unity writes them to disk.
        /// </summary>
        public static void Save()
        {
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
            Console.Error.WriteLine(message);
        }

        public static void LogFormat(string format, params object[] args)
        {
            Console.Error.WriteLine(format, args);
        }
    }

    public class GUIStyle
    {
        public int fontSize;
    }

    public class GUISkin
    {
        readonly Dictionary<string, GUIStyle> styles = new Dictionary<string, GUIStyle>();

        public GUIStyle GetStyle(string styleName)
        {
            if (!styles.ContainsKey(styleName))
            {
                styles[styleName] = new GUIStyle();
            }
            return styles[styleName];
        }
    }

    public static class GUI
    {
        public static GUISkin skin = new GUISkin();

        // Records the box's text for the host; nothing is drawn.
        public static void Box(Rect position, string text)
        {
            Engine.Boxes.Add(text);
        }
    }
}
