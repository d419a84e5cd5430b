// Stand-in for the Unity player's frame loop: not Unity. It holds the loaded scene's objects and a
// clock, and runs a frame as Unity does: Start once (a Start that returns IEnumerator runs as a
// coroutine that waits out each WaitForSeconds), Update, the due coroutines, then the scene that
// SceneManager.LoadScene asked for. No physics runs: Trigger stands in for a contact.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public static readonly List<GameObject> objects = new List<GameObject>();
        public static string sceneName;
        public static double time;

        /// <summary>Builds the scene of that name, as Unity reads a scene file.</summary>
        public static Action<string> sceneBuilder;

        internal static string pendingScene;
        static readonly List<(IEnumerator routine, double resumeAt)> coroutines = new List<(IEnumerator, double)>();

        public static void LoadScene(string name)
        {
            objects.Clear();
            coroutines.Clear();
            sceneName = name;
            sceneBuilder(name);
            StartAll();
        }

        public static void Frame(float deltaTime)
        {
            time += deltaTime;
            StartAll();
            foreach (var behaviour in ActiveBehaviours())
                Send(behaviour, "Update");
            foreach (var due in coroutines.Where(c => c.resumeAt <= time).ToList())
            {
                coroutines.Remove(due);
                Resume(due.routine);
            }
            Input.touches.Clear();
            Input.keysUp.Clear();
            if (pendingScene != null)
            {
                string name = pendingScene;
                pendingScene = null;
                LoadScene(name);
            }
        }

        /// <summary>The object's scripts get OnTriggerEnter2D, as when it enters the other's trigger.</summary>
        public static void Trigger(GameObject obj, Collider2D other)
        {
            foreach (var behaviour in obj.GetComponents().OfType<MonoBehaviour>().ToArray())
                Send(behaviour, "OnTriggerEnter2D", other);
        }

        static void StartAll()
        {
            foreach (var behaviour in ActiveBehaviours().Where(b => !b.started))
            {
                behaviour.started = true;
                if (Send(behaviour, "Start") is IEnumerator routine)
                    Resume(routine);
            }
        }

        static void Resume(IEnumerator routine)
        {
            if (routine.MoveNext())
                coroutines.Add((routine, time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
        }

        static MonoBehaviour[] ActiveBehaviours() =>
            objects.Where(o => o.activeSelf).SelectMany(o => o.GetComponents()).OfType<MonoBehaviour>().ToArray();

        static object Send(MonoBehaviour behaviour, string method, params object[] args) =>
            behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                ?.Invoke(behaviour, args);
    }
}
