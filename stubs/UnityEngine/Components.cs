// Stand-in for Unity's built-in components and assets: physics (no simulation: a raycast hits nothing),
// audio (plays no sound), rendering (draws nothing), animation, the legacy GUI elements with their
// screen rects, and the art assets, which are blank placeholders named after their path.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Texture : Object { public int width { get; set; } public int height { get; set; } }
    public class Texture2D : Texture { public Texture2D() { } public Texture2D(int w, int h) { width = w; height = h; } }
    public class Sprite : Object { }
    public class AudioClip : Object { public float length { get { return 1f; } } }
    public class Shader : Object { }
    public class Material : Object
    {
        public Color color { get; set; } = Color.white;
        public Texture mainTexture { get; set; }
    }
    public class Mesh : Object { public Bounds bounds { get; set; } }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
        public bool isTrigger;
        public Rigidbody attachedRigidbody { get { return GetComponent<Rigidbody>(); } }
    }
    public class BoxCollider : Collider { public Vector3 size = Vector3.one; public Vector3 center; }
    public class SphereCollider : Collider { public float radius = 0.5f; }
    public class CapsuleCollider : Collider { public float height = 2, radius = 0.5f; public Vector3 center; }
    public class MeshCollider : Collider { }
    public class Collision
    {
        public Collider collider { get; internal set; }
        public GameObject gameObject { get { return collider != null ? collider.gameObject : null; } }
        public Transform transform { get { return collider != null ? collider.transform : null; } }
        public Collision(Collider c) { collider = c; }
    }
    public class Rigidbody : Component
    {
        public Vector3 velocity { get; set; }
        public bool useGravity { get; set; } = true;
        public bool isKinematic { get; set; }
        public void AddForce(Vector3 f) { velocity += f; }
    }
    public struct RaycastHit
    {
        public Collider collider { get; set; }
        public Vector3 point { get; set; }
        public float distance { get; set; }
        public Vector3 normal { get; set; }
        public Transform transform { get { return collider != null ? collider.transform : null; } }
    }
    public static class Physics
    {
        public static Vector3 gravity = new Vector3(0, -9.81f, 0);
        public static bool Raycast(Ray ray, out RaycastHit hit) { hit = new RaycastHit(); return false; }
        public static bool Raycast(Ray ray, out RaycastHit hit, float distance) { hit = new RaycastHit(); return false; }
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float distance) { hit = new RaycastHit(); return false; }
        public static bool Raycast(Vector3 origin, Vector3 direction, float distance) { return false; }
    }

    public class Renderer : Component
    {
        public bool enabled { get; set; } = true;
        Material mat;
        public Material material { get { return mat ?? (mat = new Material()); } set { mat = value; } }
        public Material sharedMaterial { get { return material; } set { material = value; } }
        public Material[] materials { get { return new[] { material }; } set { if (value.Length > 0) material = value[0]; } }
    }
    public class MeshRenderer : Renderer { }
    public class SkinnedMeshRenderer : Renderer { public Mesh sharedMesh; }
    public class LineRenderer : Renderer { }
    public class MeshFilter : Component { Mesh m; public Mesh mesh { get { return m ?? (m = new Mesh()); } set { m = value; } } }

    public class Camera : Behaviour
    {
        public float fieldOfView { get; set; } = 60;
        public float farClipPlane { get; set; } = 1000;
        public float nearClipPlane { get; set; } = 0.3f;
        public Color backgroundColor { get; set; }
        public static Camera main { get { var g = GameObject.FindWithTag("MainCamera"); return g != null ? g.GetComponent<Camera>() : null; } }
        public Ray ScreenPointToRay(Vector3 p) { return new Ray(transform.position, transform.forward); }
        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            var local = Quaternion.Inverse(transform.rotation) * (p - transform.position);
            float f = Screen.height / 2f / (float)Math.Tan(fieldOfView * Mathf.Deg2Rad / 2);
            return local.z == 0 ? new Vector3(Screen.width / 2f, Screen.height / 2f, 0)
                : new Vector3(Screen.width / 2f + local.x / local.z * f, Screen.height / 2f + local.y / local.z * f, local.z);
        }
        public Vector3 WorldToViewportPoint(Vector3 p) { var s = WorldToScreenPoint(p); return new Vector3(s.x / Screen.width, s.y / Screen.height, s.z); }
    }
    public class Light : Behaviour { public float intensity { get; set; } = 1; public Color color { get; set; } = Color.white; }
    public class Terrain : Behaviour
    {
        public static Terrain activeTerrain { get { var g = GameObject.FindWithTag("terrain"); return g != null ? g.GetComponent<Terrain>() : null; } }
        public float SampleHeight(Vector3 p) { return transform.position.y; }
    }

    public class AudioListener : Behaviour { public static bool pause; public static float volume = 1; }
    public class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1;
        public float pitch { get; set; } = 1;
        public bool loop { get; set; }
        public bool mute { get; set; }
        public bool playOnAwake { get; set; }
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = clip != null; }
        public void Pause() { isPlaying = false; }
        public void Stop() { isPlaying = false; }
        public void PlayOneShot(AudioClip c) { }
        public void PlayOneShot(AudioClip c, float volumeScale) { }
        public static void PlayClipAtPoint(AudioClip c, Vector3 position) { }
        public static void PlayClipAtPoint(AudioClip c, Vector3 position, float volume) { }
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
        public void SetBool(string name, bool v) { parameters[name] = v; }
        public void SetFloat(string name, float v) { parameters[name] = v; }
        public void SetInteger(string name, int v) { parameters[name] = v; }
        public void SetTrigger(string name) { parameters[name] = true; }
        public void ResetTrigger(string name) { parameters.Remove(name); }
        public bool GetBool(string name) { return parameters.TryGetValue(name, out var v) && v is bool b && b; }
        public float GetFloat(string name) { return parameters.TryGetValue(name, out var v) && v is float f ? f : 0f; }
        public float speed { get; set; } = 1;
        public bool applyRootMotion { get; set; }
    }
    public class Animation : Behaviour { public bool Play() { return true; } public bool Play(string name) { return true; } public bool isPlaying { get { return false; } } }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    public enum GradientMode { Blend, Fixed }
    public struct GradientColorKey { public Color color; public float time; public GradientColorKey(Color c, float t) { color = c; time = t; } }
    public struct GradientAlphaKey { public float alpha; public float time; public GradientAlphaKey(float a, float t) { alpha = a; time = t; } }
    public class Gradient
    {
        public GradientColorKey[] colorKeys { get; set; } = { new GradientColorKey(Color.white, 0), new GradientColorKey(Color.white, 1) };
        public GradientAlphaKey[] alphaKeys { get; set; } = { new GradientAlphaKey(1, 0), new GradientAlphaKey(1, 1) };
        public GradientMode mode { get; set; }
        public void SetKeys(GradientColorKey[] c, GradientAlphaKey[] a) { colorKeys = c; alphaKeys = a; }
        public Color Evaluate(float t)
        {
            var keys = colorKeys;
            if (keys == null || keys.Length == 0) return Color.white;
            if (t <= keys[0].time) return keys[0].color;
            for (int i = 1; i < keys.Length; i++)
                if (t <= keys[i].time)
                    return mode == GradientMode.Fixed ? keys[i].color : Color.Lerp(keys[i - 1].color, keys[i].color, Mathf.InverseLerp(keys[i - 1].time, keys[i].time, t));
            return keys[keys.Length - 1].color;
        }
    }

    /// <summary>The legacy GUI elements: a screen rect from transform.position (viewport 0..1) times Screen plus the inset.</summary>
    public class GUIElement : Behaviour
    {
        public virtual Rect GetScreenRect()
        {
            var p = transform.position;
            return new Rect(p.x * Screen.width, p.y * Screen.height, 0, 0);
        }
        public bool HitTest(Vector3 screenPosition) { return isActiveAndEnabled && GetScreenRect().Contains(screenPosition); }
        public bool HitTest(Vector3 screenPosition, Camera camera) { return HitTest(screenPosition); }
    }
    public class GUITexture : GUIElement
    {
        public Texture texture { get; set; }
        public Color color { get; set; } = new Color(0.5f, 0.5f, 0.5f, 0.5f);
        public Rect pixelInset { get; set; }
        public override Rect GetScreenRect()
        {
            var p = transform.position; var r = pixelInset;
            return new Rect(p.x * Screen.width + r.x, p.y * Screen.height + r.y, r.width, r.height);
        }
    }
    public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }
    public enum TextAlignment { Left, Center, Right }
    public class Font : Object { }
    public class GUIText : GUIElement
    {
        public string text { get; set; } = "";
        public Color color { get; set; } = Color.white;
        public int fontSize { get; set; }
        public Vector2 pixelOffset { get; set; }
        public TextAnchor anchor { get; set; }
        public TextAlignment alignment { get; set; }
        public Material material { get; set; } = new Material();
        public Font font { get; set; }
        // A text's rect: about half its font size wide per character, centred on its position.
        public override Rect GetScreenRect()
        {
            var p = transform.position;
            float h = fontSize > 0 ? fontSize : 16, w = Math.Max(1, (text ?? "").Length) * h * 0.5f;
            return new Rect(p.x * Screen.width + pixelOffset.x - w / 2, p.y * Screen.height + pixelOffset.y - h / 2, w, h);
        }
    }
    public static class GUI
    {
        public static Color color = Color.white;
        public static void Label(Rect r, string text) { }
    }
}
