// Stand-in for Unity: what the host uses to build scenes, run frames and press keys. Not Unity's code.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public static readonly List<GameObject> Scene = new List<GameObject>();
        public static readonly List<string> Boxes = new List<string>();
        public static string SceneName;
        public static bool Quitting;

        static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
        static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>();
        internal static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();
        internal static readonly List<Object> destroyed = new List<Object>();
        internal static string pending;

        public static void Register(string name, Action build)
        {
            builders[name] = build;
        }

        public static void Load(string name)
        {
            Scene.Clear();
            SceneName = name;
            builders[name]();
        }

        // The key is down during the next frame.
        public static void Press(KeyCode key)
        {
            pressed.Add(key);
        }

        // Calls the message on each script of the object, whatever its access.
        public static void Send(GameObject target, string message, params object[] args)
        {
            foreach (MonoBehaviour behaviour in target.components.OfType<MonoBehaviour>().ToList())
            {
                Call(behaviour, message, args);
            }
        }

        // Runs one frame; returns the name of the scene loaded at its end, or null.
        public static string Frame()
        {
            // Each frame lasts a fixed 1/60 s scaled by Time.timeScale, so 0 freezes timed
            // scripts; Unity instead measures the real time between frames.
            Time.deltaTime = Time.timeScale / 60;
            down.Clear();
            down.UnionWith(pressed);
            pressed.Clear();
            Boxes.Clear();
            List<MonoBehaviour> behaviours = Scene.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
            foreach (MonoBehaviour behaviour in behaviours.Where(b => !b.started))
            {
                behaviour.started = true;
                Call(behaviour, "Start");
            }
            behaviours.ForEach(b => Call(b, "Update"));
            behaviours.ForEach(b => Call(b, "OnGUI"));
            destroyed.ForEach(o => Scene.Remove(o as GameObject));
            destroyed.Clear();
            string loaded = pending;
            pending = null;
            if (loaded != null)
            {
                Load(loaded);
            }
            return loaded;
        }

        static void Call(MonoBehaviour behaviour, string message, params object[] args)
        {
            MethodInfo method = behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            method?.Invoke(behaviour, args);
        }
    }
}
