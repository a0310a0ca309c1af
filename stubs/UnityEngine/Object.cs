// Stand-in for the Unity engine's object model (UnityEngine.Object, GameObject, Component, Behaviour,
// MonoBehaviour): an in-memory scene graph that runs the scripts' messages, drawing nothing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

    public class Object
    {
        static int nextId = 1;
        int instanceId = nextId++;
        string objectName = "";
        internal bool destroyed;

        public virtual string name { get { return objectName; } set { objectName = value; } }
        public int GetInstanceID() { return instanceId; }
        public override string ToString() { return name; }
        public override bool Equals(object other) { return ReferenceEquals(this, other) || (other == null && destroyed); }
        public override int GetHashCode() { return instanceId; }

        static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }
        public static bool operator ==(Object a, Object b) { if (IsNull(a)) return IsNull(b); if (IsNull(b)) return false; return ReferenceEquals(a, b); }
        public static bool operator !=(Object a, Object b) { return !(a == b); }

        internal Object CloneShallow() { var c = (Object)MemberwiseClone(); c.instanceId = nextId++; return c; }

        public static Object Instantiate(Object original) { return Scene.Instantiate(original, null, null); }
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return Scene.Instantiate(original, position, rotation); }
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object { return (T)Scene.Instantiate(original, position, rotation); }
        public static void Destroy(Object obj) { Scene.Destroy(obj); }
        public static void DontDestroyOnLoad(Object obj)
        {
            var go = obj as GameObject ?? (obj as Component)?.gameObject;
            if (go != null) go.transform.root.gameObject.keepOnLoad = true;
        }
        public static T FindObjectOfType<T>() where T : Object
        {
            return EngineLoop.ActiveBehaviours().OfType<T>().FirstOrDefault();
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool activeSelf_ = true;
        internal bool isAsset;       // a loaded prefab view: outside the scene, gets no messages
        internal bool inScene;
        internal bool keepOnLoad;
        string tag_ = "Untagged";

        public GameObject(string name) : this(name, true) { }
        internal GameObject(string name, bool addToScene)
        {
            this.name = name;
            var t = new Transform();
            Attach(t);
            if (addToScene) Scene.AddRoot(this);
        }

        public Transform transform { get { return (Transform)components[0]; } }
        public GameObject gameObject { get { return this; } }
        public string tag { get { return tag_; } set { tag_ = value; } }
        public bool activeSelf { get { return activeSelf_; } }
        public bool activeInHierarchy
        {
            get
            {
                if (destroyed || isAsset || !inScene) return false;
                for (var t = transform; t != null; t = t.parent) if (!t.gameObject.activeSelf_) return false;
                return true;
            }
        }

        public void SetActive(bool value)
        {
            if (activeSelf_ == value) return;
            bool was = activeInHierarchy;
            activeSelf_ = value;
            if (!was && activeInHierarchy) Scene.Activate(this);
            else if (was && !activeInHierarchy) Scene.Deactivate(this);
        }

        internal void Attach(Component c) { c.go = this; components.Add(c); }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type, true);
            Attach(c);
            // Unity's serializer gives a behaviour's serialized fields a value: a Gradient (white to white),
            // an empty string, array or list.
            if (c is MonoBehaviour)
                foreach (var f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                {
                    if (f.GetValue(c) != null || !(f.IsPublic || f.IsDefined(typeof(SerializeField), false)) || f.IsInitOnly) continue;
                    var t = f.FieldType;
                    if (t == typeof(Gradient)) f.SetValue(c, new Gradient());
                    else if (t == typeof(string)) f.SetValue(c, "");
                    else if (t.IsArray && t.GetArrayRank() == 1) f.SetValue(c, Array.CreateInstance(t.GetElementType(), 0));
                    else if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) f.SetValue(c, Activator.CreateInstance(t));
                }
            foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (r.m_Type0 != null && GetComponent(r.m_Type0) == null && !r.m_Type0.IsAbstract) AddComponent(r.m_Type0);
            if (activeInHierarchy) Scene.Wake(c);
            return c;
        }

        public T GetComponent<T>() { foreach (var c in components) if (c is T t && !c.destroyed) return t; return default(T); }
        public Component GetComponent(Type type) { foreach (var c in components) if (type.IsInstanceOfType(c) && !c.destroyed) return c; return null; }
        public Component GetComponent(string type) { foreach (var c in components) if (c.GetType().Name == type && !c.destroyed) return c; return null; }
        public T[] GetComponents<T>() { return components.Where(c => !c.destroyed).OfType<T>().ToArray(); }
        public T GetComponentInChildren<T>() { return GetComponentInChildren<T>(false); }
        public T GetComponentInChildren<T>(bool includeInactive)
        {
            return GetComponentsInChildren<T>(includeInactive).FirstOrDefault();
        }
        public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }
        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            var list = new List<T>();
            Collect(this, list, includeInactive);
            return list.ToArray();
        }
        static void Collect<T>(GameObject g, List<T> list, bool includeInactive)
        {
            if (!includeInactive && !g.activeSelf_) return;
            list.AddRange(g.GetComponents<T>());
            foreach (var child in g.transform.children.ToArray()) Collect(child.gameObject, list, includeInactive);
        }

        public void SendMessage(string method) { SendMessage(method, null, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string method, object value) { SendMessage(method, value, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string method, SendMessageOptions options) { SendMessage(method, null, options); }
        public void SendMessage(string method, object value, SendMessageOptions options)
        {
            bool any = Messages.SendTo(this, method, value);
            if (!any && options == SendMessageOptions.RequireReceiver) Debug.LogError("SendMessage " + method + " has no receiver!");
        }
        public void BroadcastMessage(string method) { BroadcastMessage(method, null, SendMessageOptions.RequireReceiver); }
        public void BroadcastMessage(string method, SendMessageOptions options) { BroadcastMessage(method, null, options); }
        public void BroadcastMessage(string method, object value, SendMessageOptions options)
        {
            bool any = Broadcast(this, method, value);
            if (!any && options == SendMessageOptions.RequireReceiver) Debug.LogError("BroadcastMessage " + method + " has no receiver!");
        }
        static bool Broadcast(GameObject g, string method, object value)
        {
            if (!g.activeInHierarchy) return false;
            bool any = Messages.SendTo(g, method, value);
            foreach (var child in g.transform.children.ToArray()) any |= Broadcast(child.gameObject, method, value);
            return any;
        }

        public static GameObject Find(string name) { return Scene.Find(name); }
        public static GameObject FindWithTag(string tag) { return Scene.AllActive().FirstOrDefault(g => g.tag_ == tag); }
        public static GameObject FindGameObjectWithTag(string tag) { return FindWithTag(tag); }
        public static GameObject[] FindGameObjectsWithTag(string tag) { return Scene.AllActive().Where(g => g.tag_ == tag).ToArray(); }
    }

    public class Component : Object
    {
        internal GameObject go;
        public GameObject gameObject { get { return go; } }
        public Transform transform { get { return go.transform; } }
        public string tag { get { return go.tag; } set { go.tag = value; } }
        public override string name { get { return go != null ? go.name : base.name; } set { if (go != null) go.name = value; else base.name = value; } }
        public T GetComponent<T>() { return go.GetComponent<T>(); }
        public Component GetComponent(Type type) { return go.GetComponent(type); }
        public T[] GetComponents<T>() { return go.GetComponents<T>(); }
        public T GetComponentInChildren<T>() { return go.GetComponentInChildren<T>(); }
        public T[] GetComponentsInChildren<T>() { return go.GetComponentsInChildren<T>(); }
        public void SendMessage(string method, object value) { go.SendMessage(method, value); }
        public void BroadcastMessage(string method, SendMessageOptions options) { go.BroadcastMessage(method, options); }
        public void BroadcastMessage(string method, object value, SendMessageOptions options) { go.BroadcastMessage(method, value, options); }
    }

    public class Behaviour : Component
    {
        bool enabled_ = true;
        public bool enabled
        {
            get { return enabled_; }
            set
            {
                if (enabled_ == value) return;
                enabled_ = value;
                var mb = this as MonoBehaviour;
                if (mb != null && go != null && go.activeInHierarchy)
                {
                    if (value) { if (!mb.awoken) Scene.Wake(mb); else Messages.Call(mb, "OnEnable"); }
                    else Messages.Call(mb, "OnDisable");
                }
            }
        }
        public bool isActiveAndEnabled { get { return enabled_ && go != null && go.activeInHierarchy; } }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;
        internal List<Coroutine> coroutines = new List<Coroutine>();

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var c = new Coroutine(routine);
            coroutines.Add(c);
            c.Step();
            return c;
        }
        public void StopCoroutine(IEnumerator routine) { coroutines.RemoveAll(c => c.routine == routine); }
    }

    public class YieldInstruction { }
    public sealed class WaitForSeconds : YieldInstruction
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal IEnumerator routine;
        readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        float resumeAt;
        internal bool done;
        internal Coroutine(IEnumerator routine) { this.routine = routine; stack.Push(routine); }

        // Runs the routine until its next yield whose wait has not passed.
        internal void Step()
        {
            if (Time.time < resumeAt) return;
            while (stack.Count > 0)
            {
                var top = stack.Peek();
                if (!top.MoveNext()) { stack.Pop(); continue; }
                var y = top.Current;
                if (y is WaitForSeconds w) { resumeAt = Time.time + w.seconds; return; }
                if (y is IEnumerator inner) { stack.Push(inner); continue; }
                // Yielding a running Coroutine only ends this call: the next Step moves the
                // routine past that yield whether or not the other coroutine is done, unlike
                // Unity, which resumes only once it has finished.
                if (y is Coroutine other && !other.done) { resumeAt = 0; return; }
                return;
            }
            done = true;
        }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        /// <summary>
        /// Holds one type only, unlike Unity's RequireComponent, which also takes two or three
        /// types into m_Type1 and m_Type2; AddComponent here reads m_Type0 alone.
        /// </summary>
        public Type m_Type0;
        public RequireComponent(Type t) { m_Type0 = t; }
    }
    /// <summary>
    /// The header text is dropped, unlike Unity, whose HeaderAttribute keeps it in a readonly
    /// header field and derives from PropertyAttribute.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)] public sealed class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }
    /// <summary>
    /// The tooltip text is dropped, unlike Unity, whose TooltipAttribute keeps it in a readonly
    /// tooltip field and derives from PropertyAttribute.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)] public sealed class TooltipAttribute : Attribute { public TooltipAttribute(string tooltip) { } }
    [AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }

    // Finds and calls message methods by name through reflection, at any access level.
    internal static class Messages
    {
        static readonly Dictionary<(Type, string), MethodInfo[]> cache = new Dictionary<(Type, string), MethodInfo[]>();

        internal static MethodInfo[] Find(Type type, string name)
        {
            lock (cache)
            {
                if (cache.TryGetValue((type, name), out var found)) return found;
                var list = new List<MethodInfo>();
                for (var t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                    foreach (var m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (m.Name == name && !list.Any(x => x.GetBaseDefinition() == m.GetBaseDefinition())) list.Add(m);
                return cache[(type, name)] = list.ToArray();
            }
        }

        // Calls the method with the given arguments, choosing the overload whose parameter count fits.
        internal static bool Invoke(object target, string name, object[] args)
        {
            var methods = Find(target.GetType(), name);
            if (methods.Length == 0) return false;
            args = args ?? new object[0];
            var m = methods.FirstOrDefault(x => x.GetParameters().Length == args.Length && Fits(x, args))
                 ?? methods.FirstOrDefault(x => x.GetParameters().Length == args.Length)
                 ?? methods.OrderBy(x => Math.Abs(x.GetParameters().Length - args.Length)).First();
            var ps = m.GetParameters();
            var call = new object[ps.Length];
            for (int i = 0; i < ps.Length; i++)
                call[i] = i < args.Length ? args[i] : ps[i].HasDefaultValue ? ps[i].DefaultValue : (ps[i].ParameterType.IsValueType ? Activator.CreateInstance(ps[i].ParameterType) : null);
            try { m.Invoke(target, call); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
            return true;
        }

        static bool Fits(MethodInfo m, object[] args)
        {
            var ps = m.GetParameters();
            for (int i = 0; i < ps.Length; i++)
                if (args[i] != null && !ps[i].ParameterType.IsInstanceOfType(args[i])) return false;
            return true;
        }

        internal static bool Call(MonoBehaviour b, string name, params object[] args) { return Invoke(b, name, args); }

        internal static bool SendTo(GameObject g, string name, object value)
        {
            bool any = false;
            foreach (var b in g.GetComponents<MonoBehaviour>())
            {
                var methods = Find(b.GetType(), name);
                if (methods.Length == 0) continue;
                any = true;
                Invoke(b, name, value == null && methods.All(m => m.GetParameters().Length == 0) ? new object[0] : new[] { value });
            }
            return any;
        }
    }
}
