// Stand-in for the Unity player loop: the scene's roots, Instantiate/Destroy, scene loading and the
// per-frame messages in Unity's order. The host (host/) drives it; nothing is drawn.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    internal static class Scene
    {
        internal static readonly List<GameObject> roots = new List<GameObject>();
        internal static readonly List<Object> toDestroy = new List<Object>();
        internal static string pendingLevel;

        internal static void AddRoot(GameObject g)
        {
            g.inScene = true;
            if (!roots.Contains(g)) roots.Add(g);
        }
        internal static void RemoveRoot(GameObject g) { roots.Remove(g); }

        internal static IEnumerable<GameObject> All(bool activeOnly)
        {
            var stack = new Stack<GameObject>();
            for (int i = roots.Count - 1; i >= 0; i--) stack.Push(roots[i]);
            while (stack.Count > 0)
            {
                var g = stack.Pop();
                if (g.destroyed || (activeOnly && !g.activeSelf_)) continue;
                yield return g;
                var ch = g.transform.children;
                for (int i = ch.Count - 1; i >= 0; i--) stack.Push(ch[i].gameObject);
            }
        }
        internal static IEnumerable<GameObject> AllActive() { return All(true).ToList(); }

        internal static GameObject Find(string name)
        {
            if (name == null) return null;
            if (name.Contains("/"))
            {
                var parts = name.TrimStart('/').Split(new[] { '/' }, 2);
                foreach (var r in roots)
                    if (r.name == parts[0] && r.activeSelf_ && !r.destroyed)
                    {
                        var t = r.transform.Find(parts[1]);
                        if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
                    }
                return null;
            }
            return All(true).FirstOrDefault(g => g.name == name);
        }

        // Awake and OnEnable for the behaviours of an object that has just become active in the scene.
        internal static void Activate(GameObject g)
        {
            var list = new List<MonoBehaviour>();
            foreach (var o in new[] { g }.Concat(g.transform.GetComponentsInChildren<Transform>().Select(t => t.gameObject)))
                if (o.activeInHierarchy) list.AddRange(o.GetComponents<MonoBehaviour>());
            foreach (var b in list) Wake(b);
        }
        internal static void Deactivate(GameObject g)
        {
            foreach (var b in g.GetComponentsInChildren<MonoBehaviour>(true))
                if (b.awoken && b.enabled) Messages.Call(b, "OnDisable");
        }
        internal static void Wake(Component c)
        {
            var b = c as MonoBehaviour;
            if (b == null || b.destroyed || !b.gameObject.activeInHierarchy) return;
            if (!b.awoken) { b.awoken = true; Messages.Call(b, "Awake"); }
            if (b.enabled && b.gameObject.activeInHierarchy) Messages.Call(b, "OnEnable");
        }

        internal static Object Instantiate(Object original, Vector3? position, Quaternion? rotation)
        {
            if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
            var srcGo = original as GameObject ?? ((Component)original).gameObject;
            var map = new Dictionary<Object, Object>();
            var copy = Copy(srcGo, map);
            copy.name = srcGo.name + "(Clone)";
            copy.isAsset = false;
            foreach (var t in copy.GetComponentsInChildren<Transform>(true)) t.gameObject.isAsset = false;
            copy.transform.localPosition = position ?? srcGo.transform.position;
            copy.transform.localRotation = rotation ?? srcGo.transform.rotation;
            AddRoot(copy);
            foreach (var t in copy.GetComponentsInChildren<Transform>(true)) t.gameObject.inScene = true;
            if (copy.activeInHierarchy) Activate(copy);
            return original is GameObject ? copy : map[original];
        }

        internal static GameObject Copy(GameObject template) { return Copy(template, new Dictionary<Object, Object>()); }
        static GameObject Copy(GameObject template, Dictionary<Object, Object> map)
        {
            var copy = CopyTree(template, null, map);
            foreach (var pair in map.ToList()) Remap(pair.Value, map);
            return copy;
        }

        static GameObject CopyTree(GameObject src, Transform parent, Dictionary<Object, Object> map)
        {
            var g = (GameObject)src.CloneShallow();
            SetField(g, "components", new List<Component>());
            g.keepOnLoad = false;
            map[src] = g;
            foreach (var c in src.components)
            {
                var cc = (Component)c.CloneShallow();
                if (cc is MonoBehaviour mb) { mb.awoken = false; mb.started = false; mb.coroutines = new List<Coroutine>(); }
                if (cc is Transform tr) { SetField(tr, "children", new List<Transform>()); SetField(tr, "parent_", parent); }
                g.Attach(cc);
                map[c] = cc;
            }
            if (parent != null) parent.children.Add(g.transform);
            foreach (var child in src.transform.children) CopyTree(child.gameObject, g.transform, map);
            return g;
        }

        static void SetField(object o, string name, object value)
        {
            for (var t = o.GetType(); t != null; t = t.BaseType)
            {
                var f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (f != null) { f.SetValue(o, value); return; }
            }
        }

        // Points the copy's references into the copied tree at the copy, and gives it its own arrays and lists.
        static void Remap(Object o, Dictionary<Object, Object> map)
        {
            if (o is GameObject || o is Transform) return;
            for (var t = o.GetType(); t != null && t != typeof(Component); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.DeclaringType == typeof(MonoBehaviour) || f.IsInitOnly && f.DeclaringType.Assembly == typeof(Object).Assembly) continue;
                    var v = f.GetValue(o);
                    if (v is Object uo) { if (map.TryGetValue(uo, out var m)) f.SetValue(o, m); }
                    else if (v is Array arr && f.FieldType.IsArray)
                    {
                        var na = (Array)arr.Clone();
                        for (int i = 0; i < na.Length; i++)
                            if (na.GetValue(i) is Object e && map.TryGetValue(e, out var me)) na.SetValue(me, i);
                        f.SetValue(o, na);
                    }
                    else if (v is System.Collections.IList list && f.FieldType.IsGenericType && f.FieldType.GetGenericTypeDefinition() == typeof(List<>))
                    {
                        var nl = (System.Collections.IList)Activator.CreateInstance(f.FieldType);
                        foreach (var e in list) nl.Add(e is Object eo && map.TryGetValue(eo, out var me) ? me : e);
                        f.SetValue(o, nl);
                    }
                }
        }

        internal static void Destroy(Object obj)
        {
            if (obj != null && !toDestroy.Contains(obj)) toDestroy.Add(obj);
        }

        internal static void FlushDestroyed()
        {
            while (toDestroy.Count > 0)
            {
                var list = toDestroy.ToList();
                toDestroy.Clear();
                foreach (var o in list) DestroyNow(o);
            }
        }

        internal static void DestroyNow(Object o)
        {
            if (o.destroyed) return;
            if (o is GameObject g)
            {
                foreach (var t in g.GetComponentsInChildren<Transform>(true).Reverse())
                {
                    // Only OnDestroy is sent, with no OnDisable before it, while Unity disables an
                    // active behaviour before destroying it.
                    foreach (var b in t.gameObject.GetComponents<MonoBehaviour>()) if (b.awoken) Messages.Call(b, "OnDestroy");
                    foreach (var c in t.gameObject.components) c.destroyed = true;
                    t.gameObject.destroyed = true;
                }
                var p = g.transform.parent;
                if (p != null) p.children.Remove(g.transform); else roots.Remove(g);
            }
            else if (o is Component c && c.gameObject != null)
            {
                // OnDisable is skipped here too, unlike Unity.
                if (c is MonoBehaviour b && b.awoken) Messages.Call(b, "OnDestroy");
                c.destroyed = true;
                c.gameObject.components.Remove(c);
            }
            else o.destroyed = true;
        }
    }

    /// <summary>What the host calls to run the engine: frames, scene loading, broadcasts, output.</summary>
    public static class EngineLoop
    {
        public static string[] BuildOrder = new string[0];
        public static Action<string> SceneBuilder;
        public static Action<string> Output = s => Console.WriteLine(s);
        public static float FrameTime = 0.02f;
        /// <summary>Called after each frame's messages, so the host can report what the frame showed.</summary>
        public static Action FrameEnded;

        public static IEnumerable<MonoBehaviour> ActiveBehaviours()
        {
            return Scene.All(true).SelectMany(g => g.GetComponents<MonoBehaviour>()).Where(b => b.enabled).ToList();
        }

        public static List<GameObject> Roots() { return Scene.roots.Where(r => !r.destroyed && r.activeSelf_).ToList(); }

        public static IEnumerable<GameObject> AllObjects(bool activeOnly) { return Scene.All(activeOnly).ToList(); }

        public static void Broadcast(string method, params object[] args)
        {
            foreach (var b in ActiveBehaviours())
                if (!b.destroyed && b.isActiveAndEnabled) Messages.Invoke(b, method, args);
        }

        public static void Reset()
        {
            foreach (var r in Scene.roots.ToList()) Scene.DestroyNow(r);
            Scene.roots.Clear();
            Scene.toDestroy.Clear();
            Scene.pendingLevel = null;
            Time.Reset();
            Input.Clear();
            Application.loadedLevel = -1;
            Application.loadedLevelName = "";
            RenderSettings.Reset();
            PhotonNetwork.Reset();
        }

        /// <summary>Builds a scene now (the host's first scene): roots from the builder, then Awake/OnEnable and OnLevelWasLoaded.</summary>
        public static void LoadNow(string name)
        {
            foreach (var r in Scene.roots.ToList()) if (!r.keepOnLoad) Scene.DestroyNow(r);
            // A name missing from BuildOrder still loads, with index -1, while Unity refuses a
            // level that is not in the build settings and logs an error.
            Application.loadedLevel = Array.IndexOf(BuildOrder, name);
            Application.loadedLevelName = name;
            Output?.Invoke("Scene: " + name);
            var before = Scene.roots.ToList();
            SceneBuilder?.Invoke(name);
            foreach (var r in Scene.roots.Except(before).ToList()) if (r.activeInHierarchy) Scene.Activate(r);
            foreach (var b in ActiveBehaviours()) if (before.Contains(b.transform.root.gameObject)) Messages.Invoke(b, "OnLevelWasLoaded", new object[] { Application.loadedLevel });
            foreach (var b in ActiveBehaviours()) if (!before.Contains(b.transform.root.gameObject)) Messages.Invoke(b, "OnLevelWasLoaded", new object[] { Application.loadedLevel });
        }

        public static void Frame()
        {
            // Time moves by the same FrameTime every frame, and FixedUpdate below runs exactly
            // once per frame, while Unity runs FixedUpdate zero or more times a frame to keep its
            // fixed step apart from the frame rate.
            Time.Advance(FrameTime);
            Phase(b => { }); // Start for the behaviours that have not started
            Phase(b => Messages.Call(b, "FixedUpdate"));
            Phase(b => Messages.Call(b, "Update"));
            Phase(b => { foreach (var c in b.coroutines.ToList()) { c.Step(); if (c.done) b.coroutines.Remove(c); } });
            Phase(b => Messages.Call(b, "LateUpdate"));
            // OnGUI is called once per frame, while Unity calls it for the layout and repaint
            // events, so at least twice a frame.
            Phase(b => Messages.Call(b, "OnGUI"));
            FrameEnded?.Invoke();
            Input.EndFrame();
            Scene.FlushDestroyed();
            PlayerPrefs.Flush();
            if (Scene.pendingLevel != null)
            {
                var level = Scene.pendingLevel;
                Scene.pendingLevel = null;
                LoadNow(level);
                Scene.FlushDestroyed();
            }
        }

        static void Phase(Action<MonoBehaviour> act)
        {
            foreach (var b in ActiveBehaviours())
            {
                if (b.destroyed || !b.isActiveAndEnabled) continue;
                if (!b.started) { b.started = true; Messages.Call(b, "Start"); if (b.destroyed || !b.isActiveAndEnabled) continue; }
                act(b);
            }
        }

        public static void Run(float seconds)
        {
            int frames = Mathf.CeilToInt(seconds / FrameTime);
            for (int i = 0; i < frames; i++) Frame();
        }

        internal static void RequestLevel(string name) { Scene.pendingLevel = name; }
    }
}
