// Stand-in for the part of the Unity player that runs the scripts: the build's scene list, the
// frames, the life cycle messages (Awake, OnEnable, Start, Update, OnDisable), Invoke, coroutines,
// Destroy and scene loads. Beyond Unity's API: the example and the tests give the scene list with
// Start, step frames with Step, and hear of a loaded scene with SceneLoaded, to place its objects
// (the scenes themselves are not written).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Host
    {
        internal static string[] scenes = { "" };
        internal static Scene activeScene;
        internal static int? pendingScene;
        internal static readonly List<Object> doomed = new List<Object>();
        internal static readonly List<Job> jobs = new List<Job>();
        static int frame;

        public static event Action<Scene> SceneLoaded;

        // A fresh start of the player: no objects, saved data aside; build index 0 is open.
        public static void Start(params string[] buildScenes)
        {
            GameObject.all.ToList().ForEach(Forget);
            doomed.Clear();
            jobs.Clear();
            pendingScene = null;
            SceneLoaded = null;
            Time.now = 0;
            Time.deltaTime = 0;
            Time.unscaledTime = 0;
            Time.timeScale = 1;
            AudioListener.volume = 1;
            Resources.loaded.Clear();
            scenes = buildScenes;
            activeScene = new Scene(buildScenes[0], 0);
        }

        public static void Step(float seconds, int frames = 1)
        {
            for (int i = 0; i < frames; i++)
                Frame(seconds);
        }

        static void Frame(float seconds)
        {
            frame++;
            Time.deltaTime = seconds * Time.timeScale;
            Time.now += Time.deltaTime;
            Time.unscaledTime += seconds;
            List<Behaviour> live = GameObject.all.Where(g => g.activeInHierarchy)
                .SelectMany(g => g.components).OfType<Behaviour>().ToList();
            // An exception thrown inside a script's message reaches the caller of Step here and
            // ends the frame, while Unity logs it and goes on with the other scripts.
            foreach (Behaviour b in live.Where(b => !b.started && Alive(b)))
            {
                b.started = true;
                Send(b, "Start");
            }
            foreach (Behaviour b in live.Where(b => b.started && Alive(b)))
                Send(b, "Update");
            foreach (Job job in jobs.ToList())
            {
                if (!jobs.Contains(job) || frame < job.frame || Time.now < job.due)
                    continue;
                jobs.Remove(job);
                if (job.owner.destroyed)
                    continue;
                if (job.routine == null)
                    Send(job.owner, job.method);
                else
                    Run(job);
            }
            foreach (Object o in doomed.ToList())
                Kill(o);
            doomed.Clear();
            if (pendingScene is int index)
            {
                pendingScene = null;
                foreach (GameObject g in GameObject.all.Where(g => g.transform.parent == null && !g.kept).ToList())
                    Kill(g);
                activeScene = new Scene(scenes[index], index);
                Console.WriteLine("Scene loaded: " + scenes[index] + " (build index " + index + ")");
                SceneLoaded?.Invoke(activeScene);
            }
        }

        static bool Alive(Behaviour b) => !b.destroyed && b.enabled && b.gameObject.activeInHierarchy;

        internal class Job
        {
            internal readonly MonoBehaviour owner;
            internal readonly string method;
            internal readonly IEnumerator routine;
            internal double due;
            internal int frame;

            internal Job(MonoBehaviour owner, string method, float delay)
            {
                this.owner = owner;
                this.method = method;
                due = Time.now + delay;
                frame = Host.frame + 1;
            }

            internal Job(MonoBehaviour owner, IEnumerator routine, string method = null)
            {
                this.owner = owner;
                this.routine = routine;
                this.method = method;
            }
        }

        // Runs a coroutine to its next yield: null waits one frame, WaitForSeconds scaled time.
        internal static void Run(Job job)
        {
            if (!job.routine.MoveNext())
                return;
            job.frame = frame + 1;
            // Any yielded value other than WaitForSeconds waits just one frame here, while Unity
            // waits on some others, such as a yielded coroutine, until they are done.
            job.due = job.routine.Current is WaitForSeconds wait ? Time.now + wait.seconds : 0;
            jobs.Add(job);
        }

        internal static MethodInfo Method(Type type, string name)
        {
            for (; type != null; type = type.BaseType)
            {
                MethodInfo m = type.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, Type.EmptyTypes);
                if (m != null)
                    return m;
            }
            return null;
        }

        // Calls the message method of that name, private ones too, where there is one.
        internal static void Send(Component c, string name) =>
            Method(c.GetType(), name)?.Invoke(c, BindingFlags.DoNotWrapExceptions, null, null, null);

        internal static void Wake(Behaviour b)
        {
            if (!b.awoken)
            {
                b.awoken = true;
                Send(b, "Awake");
            }
            if (b.enabled && !b.destroyed && b.gameObject.activeInHierarchy)
                Send(b, "OnEnable");
        }

        internal static void SetTreeActive(GameObject g, bool active)
        {
            foreach (Behaviour b in g.components.OfType<Behaviour>().ToList())
            {
                if (active)
                    Wake(b);
                else if (b.enabled)
                {
                    Send(b, "OnDisable");
                    // Only enabled behaviours lose their coroutines here when their object goes
                    // inactive, while Unity stops the coroutines of every MonoBehaviour on a
                    // deactivated object.
                    jobs.RemoveAll(j => j.owner == b && j.routine != null);
                }
            }
            foreach (Transform child in g.transform.children.ToList())
                if (child.gameObject.activeSelf)
                    SetTreeActive(child.gameObject, active);
        }

        /// <summary>
        /// No OnDestroy message is sent here for a destroyed object or component, unlike Unity.
        /// </summary>
        static void Kill(Object o)
        {
            if (o.destroyed)
                return;
            if (o is GameObject g)
            {
                if (g.activeInHierarchy)
                    SetTreeActive(g, false);
                g.transform.parent?.children.Remove(g.transform);
                Forget(g);
            }
            else if (o is Component c)
            {
                if (c is Behaviour b && b.enabled && b.gameObject.activeInHierarchy)
                    Send(b, "OnDisable");
                c.gameObject.components.Remove(c);
                c.destroyed = true;
            }
        }

        static void Forget(GameObject g)
        {
            g.destroyed = true;
            g.components.ForEach(c => c.destroyed = true);
            GameObject.all.Remove(g);
            foreach (Transform child in g.transform.children)
                Forget(child.gameObject);
        }
    }
}
