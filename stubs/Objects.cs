// Stand-in for the Unity engine (UnityEngine): its objects, components and transforms, with only
// the members that the game's scripts call. Not the engine: nothing is drawn; the life cycle that
// these objects go through is run by Host.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        public string name;

        // A destroyed object tests as false, as in Unity.
        public static implicit operator bool(Object o) => o != null && !o.destroyed;

        public static void Destroy(Object obj) => Host.doomed.Add(obj);

        public static void DontDestroyOnLoad(Object target)
        {
            Transform t = target is Component c ? c.transform : ((GameObject)target).transform;
            while (t.parent != null)
                t = t.parent;
            t.gameObject.kept = true;
        }

        public static T FindObjectOfType<T>() where T : Object =>
            GameObject.all.Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<T>().FirstOrDefault();
    }

    public enum SendMessageOptions { DontRequireReceiver }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> all = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        internal bool kept;
        /// <summary>
        /// Any string is accepted as a tag here, while Unity throws when a tag that is not defined
        /// is set.
        /// </summary>
        public string tag = "Untagged";
        public Transform transform { get; }
        public bool activeSelf { get; private set; } = true;
        internal bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this, name = name };
            all.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T { gameObject = this, name = name };
            components.Add(c);
            if (activeInHierarchy && c is Behaviour b)
                Host.Wake(b);
            return c;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public void SetActive(bool value)
        {
            bool was = activeInHierarchy;
            activeSelf = value;
            if (activeInHierarchy != was)
                Host.SetTreeActive(this, !was);
        }

        public void SendMessage(string methodName, SendMessageOptions options) => components.ToList().ForEach(c => Host.Send(c, methodName));

        /// <summary>
        /// Only a plain name matches here, while Unity's Find also takes a path with slashes.
        /// </summary>
        public static GameObject Find(string name) => all.FirstOrDefault(g => g.activeInHierarchy && g.name == name);

        public static GameObject FindGameObjectWithTag(string tag) => all.FirstOrDefault(g => g.activeInHierarchy && g.tag == tag);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        // Searches this object and then its children, active ones only.
        public T GetComponentInChildren<T>()
        {
            if (!gameObject.activeInHierarchy)
                return default;
            T found = GetComponent<T>();
            foreach (Transform child in transform.children)
                if (found == null)
                    found = child.GetComponentInChildren<T>();
            return found;
        }
    }

    public class Behaviour : Component
    {
        internal bool awoken, started;
        bool isEnabled = true;

        public bool enabled
        {
            get => isEnabled;
            set
            {
                if (value == isEnabled)
                    return;
                isEnabled = value;
                if (awoken && gameObject.activeInHierarchy)
                    Host.Send(this, value ? "OnEnable" : "OnDisable");
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        /// <summary>
        /// A name with no such method is skipped silently when the job falls due, while Unity logs
        /// an error.
        /// </summary>
        public void Invoke(string methodName, float time) => Host.jobs.Add(new Host.Job(this, methodName, time));

        public void StartCoroutine(IEnumerator routine) => Host.Run(new Host.Job(this, routine));

        /// <summary>
        /// A name with no such method throws here, while Unity logs that the coroutine couldn't be
        /// started.
        /// </summary>
        public void StartCoroutine(string methodName) => Host.Run(new Host.Job(this, (IEnumerator)Host.Method(GetType(), methodName).Invoke(this, null), methodName));

        public void StopCoroutine(string methodName) => Host.jobs.RemoveAll(j => j.owner == this && j.routine != null && j.method == methodName);

        public static void print(object message) => Console.WriteLine(message);
    }

    // Positions and scales only: the stand-in has no rotation. A child's position is its parent's
    // position plus its localPosition scaled by the parent's scale.
    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1, 1, 1);

        Vector3 lossyScale => parent == null ? localScale : Vector3.Multiply(parent.lossyScale, localScale);

        public Vector3 position
        {
            get => parent == null ? localPosition : parent.position + Vector3.Multiply(parent.lossyScale, localPosition);
            set => localPosition = parent == null ? value : Vector3.Divide(value - parent.position, parent.lossyScale);
        }

        public Transform parent { get; private set; }

        /// <summary>
        /// The localPosition is kept here, so the world position shifts with the new parent, while
        /// Unity's SetParent keeps the world position by default.
        /// </summary>
        public void SetParent(Transform newParent)
        {
            bool was = gameObject.activeInHierarchy;
            parent?.children.Remove(this);
            parent = newParent;
            newParent?.children.Add(this);
            if (gameObject.activeInHierarchy != was)
                Host.SetTreeActive(gameObject, !was);
        }
    }

    public class ScriptableObject : Object
    {
    }
}
