// Stand-in for the Unity engine (not the engine itself): the host loop. The host registers a
// builder for each scene number and runs frames; a frame calls Start where due, FixedUpdate, the
// physics step with its trigger messages, Update, the coroutines, the destroys and a scene load.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>Host side: builds the objects of each scene number.</summary>
        public static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action>();

        /// <summary>Host side: told the number of each scene loaded, and whether it had a builder.</summary>
        public static event Action<int, bool> sceneLoaded;

        public static int scene { get; private set; } = -1;
        public static bool quit;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Object> destroyQueue = new List<Object>();
        internal static readonly List<KeyValuePair<MonoBehaviour, IEnumerator>> coroutines = new List<KeyValuePair<MonoBehaviour, IEnumerator>>();
        internal static int pendingScene = -1;
        internal static AsyncOperation pendingLoad;
        static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();

        /// <summary>The objects of the loaded scene, newest first.</summary>
        public static IEnumerable<GameObject> SceneObjects()
        {
            for (int i = objects.Count - 1; i >= 0; i--)
                if (i < objects.Count) yield return objects[i];
        }

        /// <summary>Enabled colliders on active objects, newest first.</summary>
        internal static List<Collider2D> Colliders()
        {
            return SceneObjects().Where(go => go.activeInHierarchy)
                .SelectMany(go => go.components.OfType<Collider2D>()).Where(c => c.enabled).ToList();
        }

        /// <summary>Drops the loaded scene and builds scene number index.</summary>
        public static void LoadScene(int index)
        {
            objects.Clear();
            destroyQueue.Clear();
            coroutines.Clear();
            touching.Clear();
            pendingScene = -1;
            scene = index;
            Action build;
            bool known = scenes.TryGetValue(index, out build);
            if (known) build();
            if (sceneLoaded != null) sceneLoaded(index, known);
        }

        public static void Frame()
        {
            Time.realtimeSinceStartup += Time.frame;
            StartNew();
            if (Time.timeScale > 0f)
            {
                // FixedUpdate runs exactly once per frame, with the frame's scaled deltaTime. In
                // Unity it runs on its own fixed timestep, zero or more times per frame.
                Send("FixedUpdate");
                PhysicsStep();
            }
            Send("Update");
            foreach (var routine in coroutines.ToArray())
                if (objects.Contains(routine.Key.gameObject) && !routine.Value.MoveNext()) coroutines.Remove(routine);
            // Remove sends no OnDestroy message, unlike Unity, which calls OnDestroy on a
            // destroyed script.
            foreach (Object obj in destroyQueue.ToArray()) Remove(obj);
            destroyQueue.Clear();
            if (pendingScene >= 0)
            {
                AsyncOperation load = pendingLoad;
                LoadScene(pendingScene);
                load.isDone = true;
            }
        }

        static IEnumerable<MonoBehaviour> Behaviours()
        {
            return SceneObjects().Where(go => go.activeInHierarchy)
                .SelectMany(go => go.components.OfType<MonoBehaviour>()).Where(b => b.enabled).ToList();
        }

        static void StartNew()
        {
            List<MonoBehaviour> due;
            while ((due = Behaviours().Where(b => !b.started).ToList()).Count > 0)
                foreach (MonoBehaviour b in due)
                {
                    b.started = true;
                    Call(b, "Start");
                }
        }

        static void Send(string message)
        {
            foreach (MonoBehaviour b in Behaviours())
                if (b.started && b.enabled && b.gameObject.activeInHierarchy && objects.Contains(b.gameObject))
                    Call(b, message);
        }

        /// <summary>Calls a script's message method, public or not, where it has one.</summary>
        internal static object Call(MonoBehaviour target, string method, params object[] args)
        {
            MethodInfo info = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (info == null || info.GetParameters().Length != args.Length) return null;
            try
            {
                return info.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        static void PhysicsStep()
        {
            float dt = Time.deltaTime;
            foreach (GameObject go in SceneObjects().Where(go => go.activeInHierarchy).ToList())
                foreach (Rigidbody2D body in go.components.OfType<Rigidbody2D>())
                {
                    body.velocity = body.velocity + (Physics2D.gravity * body.gravityScale + body.force) * dt;
                    body.force = Vector2.zero;
                    go.transform.position = go.transform.position + (Vector3)(body.velocity * dt);
                }
            List<Collider2D> colliders = Colliders();
            var now = new HashSet<(Collider2D, Collider2D)>();
            var messages = new List<(Collider2D, Collider2D, string)>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider2D a = colliders[i], b = colliders[j];
                    if (a.gameObject == b.gameObject || !a.bounds.Intersects(b.bounds)) continue;
                    if (a.GetComponent<Rigidbody2D>() == null && b.GetComponent<Rigidbody2D>() == null) continue;
                    now.Add((a, b));
                    // A pair that stops overlapping is simply dropped from touching; no
                    // OnTriggerExit2D is sent, as Unity would send.
                    string message = touching.Contains((a, b)) || touching.Contains((b, a)) ? "OnTriggerStay2D" : "OnTriggerEnter2D";
                    messages.Add((a, b, message));
                    messages.Add((b, a, message));
                }
            touching = now;
            foreach (var (self, other, message) in messages)
                foreach (MonoBehaviour b in self.gameObject.components.OfType<MonoBehaviour>().ToList())
                    Call(b, message, other);
        }

        internal static Object Clone(Object original)
        {
            Component component = original as Component;
            GameObject copy = CloneObject(component != null ? component.gameObject : (GameObject)original, null);
            copy.name += "(Clone)";
            if (component == null) return copy;
            return copy.components[component.gameObject.components.IndexOf(component)];
        }

        static GameObject CloneObject(GameObject source, Transform parent)
        {
            GameObject copy = new GameObject(source.name);
            copy.tag = source.tag;
            copy.SetActive(source.activeSelf);
            copy.transform.position = source.transform.position;
            copy.transform.rotation = source.transform.rotation;
            copy.transform.SetParent(parent);
            foreach (Component c in source.components.Skip(1))
            {
                Component cloned = (Component)c.Copy();
                cloned.gameObject = copy;
                if (cloned is MonoBehaviour b) b.started = false;
                copy.components.Add(cloned);
            }
            foreach (Transform child in source.transform.children.ToList())
                CloneObject(child.gameObject, copy.transform);
            return copy;
        }

        static void Remove(Object obj)
        {
            GameObject go = obj as GameObject;
            if (go == null)
            {
                if (obj is Component c) c.gameObject.components.Remove(c);
                return;
            }
            foreach (Transform child in go.transform.children.ToList()) Remove(child.gameObject);
            go.transform.SetParent(null);
            objects.Remove(go);
        }
    }
}
