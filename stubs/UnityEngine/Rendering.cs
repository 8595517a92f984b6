// Stand-in for the Unity engine: rendering, sound, animation, physics and navigation types; they keep their values and draw, play or collide with nothing.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Shader : Object
    {
        /// <summary>
        /// Always returns a new Shader carrying the asked name, so a name that matches no shader
        /// never yields null here; Unity's Shader.Find returns null for a shader it cannot find.
        /// </summary>
        public static Shader Find(string name) => new Shader { name = name };
    }

    public class Texture : Object
    {
        public int width { get; set; }
        public int height { get; set; }
    }

    public class Texture2D : Texture
    {
        public Texture2D() { }
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
    }

    public class Material : Object
    {
        readonly Dictionary<string, object> props = new Dictionary<string, object>();
        readonly HashSet<string> keywords = new HashSet<string>();
        public Material(Shader shader) { this.shader = shader; }
        public Material(Material source)
        {
            name = source.name; shader = source.shader; renderQueue = source.renderQueue;
            props = new Dictionary<string, object>(source.props); keywords = new HashSet<string>(source.keywords);
        }
        public Shader shader { get; set; }
        public int renderQueue { get; set; } = 2000;
        public Color color { get => GetColor("_Color"); set => SetColor("_Color", value); }
        public Texture mainTexture { get => GetTexture("_MainTex"); set => SetTexture("_MainTex", value); }
        public void SetInt(string name, int value) => props[name] = value;
        public void SetFloat(string name, float value) => props[name] = value;
        public void SetColor(string name, Color value) => props[name] = value;
        public void SetTexture(string name, Texture value) => props[name] = value;
        public int GetInt(string name) => props.TryGetValue(name, out var v) && v is int i ? i : 0;
        public float GetFloat(string name) => props.TryGetValue(name, out var v) && v is float f ? f : 0f;
        public Color GetColor(string name) => props.TryGetValue(name, out var v) && v is Color c ? c : Color.white;
        public Texture GetTexture(string name) => props.TryGetValue(name, out var v) ? v as Texture : null;
        public void EnableKeyword(string keyword) => keywords.Add(keyword);
        public void DisableKeyword(string keyword) => keywords.Remove(keyword);
        public bool IsKeywordEnabled(string keyword) => keywords.Contains(keyword);
    }

    public class Renderer : Component
    {
        Material[] _materials = new Material[0];
        public bool enabled { get; set; } = true;
        public Material[] sharedMaterials { get => _materials; set => _materials = value ?? new Material[0]; }
        /// <summary>
        /// Hands back the very array held by sharedMaterials, so a change made through it reaches
        /// every user of those materials; in Unity, reading materials gives this renderer its own
        /// copies.
        /// </summary>
        public Material[] materials { get => _materials; set => sharedMaterials = value; }
        public Material sharedMaterial { get => _materials.Length > 0 ? _materials[0] : null; set => _materials = new[] { value }; }
        // the material of a prefab is missing art: a blank one stands in on first use
        public Material material { get => sharedMaterial ?? (sharedMaterial = new Material((Shader)null)); set => sharedMaterial = value; }
        public Rendering.ShadowCastingMode shadowCastingMode { get; set; } = Rendering.ShadowCastingMode.On;
        public bool receiveShadows { get; set; } = true;
        public int sortingOrder { get; set; }
        /// <summary>
        /// A box of zero size at the object's position, whatever is drawn; Unity's Renderer.bounds
        /// encloses the rendered mesh in world space.
        /// </summary>
        public Bounds bounds => new Bounds(transform.position, Vector3.zero);
    }
    public class MeshRenderer : Renderer { }
    public class SkinnedMeshRenderer : Renderer { }
    public class ParticleSystem : Component { }

    public class Camera : Behaviour
    {
        public static Camera main
        {
            get
            {
                foreach (Camera c in Object.FindObjectsOfType(typeof(Camera))) if (c.CompareTag("MainCamera")) return c;
                return null;
            }
        }
        public float orthographicSize { get; set; } = 5f;
        public bool orthographic { get; set; }
        public float fieldOfView { get; set; } = 60f;
        public float nearClipPlane { get; set; } = 0.3f;
        public float farClipPlane { get; set; } = 1000f;
        public int cullingMask { get; set; } = -1;
        public float depth { get; set; }
        public int pixelWidth => Screen.width;
        public int pixelHeight => Screen.height;
        /// <summary>
        /// The screen position is ignored and the ray always starts at the camera and runs along
        /// its forward axis; Unity's ray passes through the given screen point.
        /// </summary>
        public Ray ScreenPointToRay(Vector3 position) => new Ray(transform.position, transform.forward);
    }

    public class Light : Behaviour
    {
        public Color color { get; set; } = Color.white;
        public float intensity { get; set; } = 1f;
    }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
        public virtual Bounds bounds => new Bounds(transform.position, Vector3.zero);
    }

    public class BoxCollider : Collider
    {
        public Vector3 center { get; set; }
        public Vector3 size { get; set; } = Vector3.one;
        public override Bounds bounds => new Bounds(transform.TransformPoint(center), Vector3.Scale(size, transform.lossyScale));
    }

    public class AudioClip : Object
    {
        public float length { get; set; }
    }

    public enum AudioRolloffMode { Logarithmic, Linear, Custom }

    public class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        public float pitch { get; set; } = 1f;
        public float time { get; set; }
        public bool loop { get; set; }
        public int priority { get; set; } = 128;
        public float maxDistance { get; set; } = 500f;
        public AudioRolloffMode rolloffMode { get; set; }
        public bool isPlaying { get; private set; }
        // no sound device: a clip "plays" only while it loops, otherwise it ends at once
        public void Play() => isPlaying = clip != null && loop;
        public void Stop() { isPlaying = false; time = 0f; }
        public void Pause() => isPlaying = false;
    }

    public enum WrapMode { Once = 1, Loop = 2, PingPong = 4, Default = 0, ClampForever = 8 }

    public class AnimationClip : Object
    {
        readonly List<AnimationEvent> list = new List<AnimationEvent>();
        public float length { get; set; }
        public AnimationEvent[] events => list.ToArray();
        public void AddEvent(AnimationEvent evt) => list.Add(evt);
    }

    public sealed class AnimationEvent
    {
        public string functionName { get; set; }
        public float time { get; set; }
        public int intParameter { get; set; }
    }

    public class AnimationState
    {
        public AnimationClip clip { get; internal set; }
        public string name => clip.name;
        public float length => clip.length;
        public WrapMode wrapMode { get; set; }
        public float speed { get; set; } = 1f;
        public float time { get; set; }
    }

    // legacy Animation: clips are names; with nothing to animate a clip ends as soon as it starts,
    // and its events are sent to the object on the next frame
    public class Animation : Behaviour, IEnumerable
    {
        readonly List<AnimationState> states = new List<AnimationState>();
        public AnimationClip clip { get; set; }
        public bool isPlaying => false;
        // a clip asked for by name is just a name: its state is made on first use
        public AnimationState this[string name]
        {
            get
            {
                var s = states.Find(x => x.name == name);
                if (s == null) states.Add(s = new AnimationState { clip = new AnimationClip { name = name } });
                return s;
            }
        }
        /// <summary>
        /// Only the length of the given clip is copied, so its events are dropped and Play under
        /// the new name sends nothing; Unity adds the clip itself with its events.
        /// </summary>
        public void AddClip(AnimationClip clip, string newName) => states.Add(new AnimationState { clip = new AnimationClip { name = newName, length = clip.length } });
        public AnimationClip GetClip(string name) => this[name].clip;
        // Not Unity API: the name of the clip last started, for the start program's show
        public string lastPlayed { get; private set; }
        public bool Play() { if (clip != null) lastPlayed = clip.name; return clip != null; }
        public bool Play(string animation)
        {
            lastPlayed = animation;
            foreach (var e in this[animation].clip.events)
                EngineLoop.Post(() => { if (!destroyed) gameObject.SendMessage(e.functionName, e.intParameter, SendMessageOptions.DontRequireReceiver); });
            return true;
        }
        public bool IsPlaying(string name) => false;
        /// <summary>
        /// Sets lastPlayed but, unlike Play(string), posts none of the clip's events; Unity fires
        /// them once the queued clip plays.
        /// </summary>
        public AnimationState CrossFadeQueued(string animation, float fadeLength) { lastPlayed = animation; return this[animation]; }
        public void Stop() { }
        public IEnumerator GetEnumerator() => states.ToArray().GetEnumerator();
    }

    public struct RaycastHit
    {
        public Vector3 point { get; set; }
        public Vector2 textureCoord { get; set; }
        public Collider collider { get; set; }
    }

    public struct LayerMask
    {
        // the project's layer settings are not here: a layer name not built in takes the next free user layer
        static readonly List<string> names = new List<string> { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI", "", "" };
        public static int NameToLayer(string layerName)
        {
            if (string.IsNullOrEmpty(layerName)) return -1;
            if (!names.Contains(layerName) && names.Count < 32) names.Add(layerName);
            return names.IndexOf(layerName);
        }
    }

    public static class Physics
    {
        // no physics world: nothing is hit
        public static bool Raycast(Ray ray, out RaycastHit hitInfo) { hitInfo = default; return false; }
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask) { hitInfo = default; return false; }
    }

    public struct NavMeshHit
    {
        public Vector3 position { get; set; }
        public Vector3 normal { get; set; }
    }

    public sealed class NavMeshPath
    {
        internal Vector3[] points = new Vector3[0];
        public Vector3[] corners => points;
        public void ClearCorners() => points = new Vector3[0];
    }

    // the navigation mesh is an endless flat plane without edges or obstacles
    public static class NavMesh
    {
        public static bool SamplePosition(Vector3 sourcePosition, out NavMeshHit hit, float maxDistance, int areaMask)
        {
            hit = new NavMeshHit { position = sourcePosition, normal = Vector3.up };
            return true;
        }
        public static bool Raycast(Vector3 sourcePosition, Vector3 targetPosition, out NavMeshHit hit, int areaMask)
        {
            hit = new NavMeshHit { position = targetPosition, normal = Vector3.up };
            return false;
        }
        public static bool FindClosestEdge(Vector3 sourcePosition, out NavMeshHit hit, int areaMask)
        {
            hit = new NavMeshHit { position = sourcePosition, normal = Vector3.up };
            return false;
        }
    }

    // walks straight toward its destination each frame; a velocity set by the code moves it for that frame
    public class NavMeshAgent : MonoBehaviour
    {
        Vector3 _destination;
        public float speed { get; set; } = 3.5f;
        public float stoppingDistance { get; set; }
        public float radius { get; set; } = 0.5f;
        public int avoidancePriority { get; set; } = 50;
        public Vector3 velocity { get; set; }
        public bool hasPath { get; private set; }
        public bool isStopped { get; set; }
        public bool isOnNavMesh => enabled && gameObject.activeInHierarchy;
        public Vector3 destination { get => _destination; set => SetDestination(value); }
        public float remainingDistance => hasPath ? Vector3.Distance(transform.position, _destination) : 0f;
        public bool SetDestination(Vector3 target) { _destination = target; hasPath = true; isStopped = false; return true; }
        public bool CalculatePath(Vector3 targetPosition, NavMeshPath path)
        {
            path.points = new[] { transform.position, targetPosition };
            return true;
        }
        public void Stop() => isStopped = true;
        public void Resume() => isStopped = false;
        public void ResetPath() { hasPath = false; velocity = Vector3.zero; }
        public bool Warp(Vector3 newPosition) { transform.position = newPosition; hasPath = false; return true; }

        void Update()
        {
            if (hasPath && !isStopped)
            {
                var d = _destination - transform.position;
                if (d.magnitude <= Mathf.Max(stoppingDistance, speed * Time.deltaTime)) { transform.position = _destination; ResetPath(); return; }
                velocity = d.normalized * speed;
            }
            else if (hasPath) return;
            transform.position += velocity * Time.deltaTime;
            if (!hasPath) velocity = Vector3.zero;
        }
    }
}

namespace UnityEngine.Rendering
{
    public enum BlendMode { Zero = 0, One = 1, DstColor = 2, SrcColor = 3, OneMinusDstColor = 4, SrcAlpha = 5, OneMinusSrcColor = 6, DstAlpha = 7, OneMinusDstAlpha = 8, SrcAlphaSaturate = 9, OneMinusSrcAlpha = 10 }
    public enum ShadowCastingMode { Off, On, TwoSided, ShadowsOnly }
}
