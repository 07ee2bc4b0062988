// A plain stand-in for the Unity engine, not Unity itself: the running scene and its frame, as Unity
// runs it. The host registers scenes built in code, loads one and runs the frames.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly HashSet<GameObject> destroyed = new HashSet<GameObject>();
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
        static string loading;

        public static void Register(string sceneName, Action build) => scenes[sceneName] = build;

        /// <summary>At the end of the frame the scene's objects go and the named scene is built again.</summary>
        public static void LoadScene(string sceneName) => loading = sceneName;

        public static void Frame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            // Objects that a Start makes are appended, and so started in this loop too.
            for (int i = 0; i < objects.Count; i++)
            {
                foreach (MonoBehaviour behaviour in objects[i].components.OfType<MonoBehaviour>().ToList())
                {
                    if (!behaviour.started)
                    {
                        behaviour.started = true;
                        Send(behaviour, "Start");
                    }
                }
            }
            foreach (MonoBehaviour behaviour in Object.FindObjectsOfType<MonoBehaviour>())
            {
                Send(behaviour, "Update");
            }
            Collider[] colliders = Object.FindObjectsOfType<Collider>();
            HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < colliders.Length; i++)
            {
                for (int j = i + 1; j < colliders.Length; j++)
                {
                    Collider a = colliders[i], b = colliders[j];
                    float dx = a.transform.position.x - b.transform.position.x;
                    float dy = a.transform.position.y - b.transform.position.y;
                    float reach = a.radius * a.transform.localScale.x + b.radius * b.transform.localScale.x;
                    if (dx * dx + dy * dy < reach * reach && now.Add((a, b)) && !touching.Contains((a, b)))
                    {
                        Tell(a.gameObject, "OnTriggerEnter", b);
                        Tell(b.gameObject, "OnTriggerEnter", a);
                    }
                }
            }
            touching = now;
            objects.RemoveAll(destroyed.Contains);
            destroyed.Clear();
            Time.time += deltaTime;
            Time.timeSinceLevelLoad += deltaTime;
            if (loading != null)
            {
                objects.Clear();
                touching.Clear();
                Time.timeSinceLevelLoad = 0;
                Action build = scenes[loading];
                loading = null;
                build();
            }
        }

        static void Tell(GameObject target, string message, Collider other)
        {
            foreach (MonoBehaviour behaviour in target.components.OfType<MonoBehaviour>())
            {
                Send(behaviour, message, other);
            }
        }

        /// <summary>Calls the method of that name, private ones included, where the script has one.</summary>
        static void Send(MonoBehaviour behaviour, string message, params object[] args) =>
            behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                ?.Invoke(behaviour, args);
    }
}
