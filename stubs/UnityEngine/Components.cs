// Stand-in for Unity's built-in components and assets: physics (no simulation: a raycast hits nothing),
// audio (plays no sound), rendering (draws nothing), animation, the legacy GUI elements with their
// screen rects, and the art assets, which are blank placeholders named after their path.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Texture : Object { public int width { get; set; } public int height { get; set; } }
    public class Texture2D : Texture { }
    public class Sprite : Object { }
    public class AudioClip : Object { }
    public class Material : Object
    {
        public Color color { get; set; } = Color.white;
    }
    public class Mesh : Object { public Bounds bounds { get; set; } }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
        public bool isTrigger;
    }
    public class BoxCollider : Collider { }
    public class CapsuleCollider : Collider { }
    public class Collision
    {
        public Collider collider { get; internal set; }
    }
    public class Rigidbody : Component
    {
        public Vector3 velocity { get; set; }
        public bool useGravity { get; set; } = true;
    }
    public struct RaycastHit
    {
        public Collider collider { get; set; }
        public Vector3 point { get; set; }
        public float distance { get; set; }
        public Transform transform { get { return collider != null ? collider.transform : null; } }
    }
    public static class Physics
    {
        public static bool Raycast(Ray ray, out RaycastHit hit) { hit = new RaycastHit(); return false; }
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float distance) { hit = new RaycastHit(); return false; }
    }

    public class Renderer : Component
    {
        public bool enabled { get; set; } = true;
        Material mat;
        public Material material { get { return mat ?? (mat = new Material()); } set { mat = value; } }
    }
    public class MeshRenderer : Renderer { }
    public class MeshFilter : Component { Mesh m; public Mesh mesh { get { return m ?? (m = new Mesh()); } set { m = value; } } }

    public class Camera : Behaviour
    {
        public float fieldOfView { get; set; } = 60;
        public float farClipPlane { get; set; } = 1000;
        public static Camera main { get { var g = GameObject.FindWithTag("MainCamera"); return g != null ? g.GetComponent<Camera>() : null; } }
        /// <summary>
        /// The screen point is ignored: the ray always starts at the camera and runs along its
        /// forward axis, while Unity aims it through that point.
        /// </summary>
        public Ray ScreenPointToRay(Vector3 p) { return new Ray(transform.position, transform.forward); }
        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            var local = Quaternion.Inverse(transform.rotation) * (p - transform.position);
            float f = Screen.height / 2f / (float)Math.Tan(fieldOfView * Mathf.Deg2Rad / 2);
            return local.z == 0 ? new Vector3(Screen.width / 2f, Screen.height / 2f, 0)
                : new Vector3(Screen.width / 2f + local.x / local.z * f, Screen.height / 2f + local.y / local.z * f, local.z);
        }
    }
    public class Light : Behaviour { }
    public class Terrain : Behaviour
    {
        /// <summary>
        /// The terrain is found by the tag "terrain", while Unity's activeTerrain needs no tag.
        /// </summary>
        public static Terrain activeTerrain { get { var g = GameObject.FindWithTag("terrain"); return g != null ? g.GetComponent<Terrain>() : null; } }
        /// <summary>
        /// The point is ignored and the terrain's own y comes back, as if the terrain were flat,
        /// while Unity samples the heightmap under the point.
        /// </summary>
        public float SampleHeight(Vector3 p) { return transform.position.y; }
    }

    public class AudioListener : Behaviour { public static bool pause; }
    public class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1;
        public bool isPlaying { get; private set; }
        /// <summary>
        /// Playing starts whenever a clip is set and never ends by itself, while in Unity isPlaying
        /// turns false once the clip has played through.
        /// </summary>
        public void Play() { isPlaying = clip != null; }
        public void Pause() { isPlaying = false; }
        public static void PlayClipAtPoint(AudioClip c, Vector3 position) { }
        public static void PlayClipAtPoint(AudioClip c, Vector3 position, float volume) { }
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
        public void SetBool(string name, bool v) { parameters[name] = v; }
        public void SetFloat(string name, float v) { parameters[name] = v; }
        public void SetTrigger(string name) { parameters[name] = true; }
    }

    public class ParticleSystem : Component
    {
        public void Play() { }
    }

    public enum GradientMode { Blend }
    public struct GradientColorKey { public Color color; public float time; public GradientColorKey(Color c, float t) { color = c; time = t; } }
    public struct GradientAlphaKey { public float alpha; public float time; }
    public class Gradient
    {
        public GradientColorKey[] colorKeys { get; set; } = { new GradientColorKey(Color.white, 0), new GradientColorKey(Color.white, 1) };
        public GradientMode mode { get; set; }
        /// <summary>
        /// The alpha keys are dropped, while Unity's SetKeys stores both kinds of key.
        /// </summary>
        public void SetKeys(GradientColorKey[] c, GradientAlphaKey[] a) { colorKeys = c; }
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
    public class GUIText : GUIElement
    {
        public string text { get; set; } = "";
        public Color color { get; set; } = Color.white;
        public int fontSize { get; set; }
        public Vector2 pixelOffset { get; set; }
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
