// Part of the stand-in of the Unity engine (UnityEngine): the built-in components and assets. They keep the data the
// code gives them; nothing is drawn or played (no renderer, no audio output, animations only keep their timing).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;

namespace UnityEngine
{
    public enum FilterMode { Point = 0, Bilinear = 1, Trilinear = 2 }
    public enum TextureFormat { Alpha8 = 1, RGB24 = 3, RGBA32 = 4, ARGB32 = 5, RGB565 = 7 }
    public enum TextureWrapMode { Repeat = 0, Clamp = 1 }
    public enum PlayMode { StopSameLayer = 0, StopAll = 4 }

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal float m_Seconds;
        public WaitForSeconds(float seconds) { m_Seconds = seconds; }
    }

    /// <summary>An asynchronous operation that is already complete (nothing here loads in the background).</summary>
    public class AsyncOperation : YieldInstruction
    {
        public bool isDone { get { return true; } }
    }

    public sealed class Shader : Object
    {
        static readonly Dictionary<string, Shader> s_shaders = new Dictionary<string, Shader>();
        Shader() { }

        /// <summary>Every shader name is known (there is nothing to compile); one Shader object per name.</summary>
        public static Shader Find(string name)
        {
            // Unity returns null for a shader name it does not have. This stub never returns null.
            if (!s_shaders.TryGetValue(name, out Shader s) || s == null) s_shaders[name] = s = new Shader { name = name };
            return s;
        }
    }

    public class Material : Object
    {
        readonly Dictionary<string, Color> m_colors = new Dictionary<string, Color>();

        public Material(Shader shader) { this.shader = shader; color = Color.white; mainTextureScale = Vector2.one; }
        internal Material(Material source) : this(source.shader)
        {
            name = source.name;
            foreach (KeyValuePair<string, Color> pair in source.m_colors) m_colors[pair.Key] = pair.Value;
            mainTexture = source.mainTexture;
            mainTextureOffset = source.mainTextureOffset;
            mainTextureScale = source.mainTextureScale;
        }

        public Shader shader { get; set; }
        public Color color { get { return m_colors["_Color"]; } set { m_colors["_Color"] = value; } }
        public Texture mainTexture { get; set; }
        public Vector2 mainTextureOffset { get; set; }
        public Vector2 mainTextureScale { get; set; }
        public void SetColor(string propertyName, Color color) { m_colors[propertyName] = color; }
    }

    public class Texture : Object
    {
        public int width { get; set; }
        public int height { get; set; }
        public FilterMode filterMode { get; set; }
        public TextureWrapMode wrapMode { get; set; }
        /// <summary>No graphics device: there is no native texture.</summary>
        public IntPtr GetNativeTexturePtr() { return IntPtr.Zero; }
    }

    public sealed class Texture2D : Texture
    {
        /// <summary>
        /// The format and mipmap arguments are dropped and only the size is kept. A Unity Texture2D
        /// keeps its format and builds mip levels when mipmap is true.
        /// </summary>
        public Texture2D(int width, int height, TextureFormat format, bool mipmap) { this.width = width; this.height = height; }
        internal Texture2D(int width, int height) { this.width = width; this.height = height; }
    }

    public sealed class Mesh : Object
    {
        readonly List<int[]> m_triangles = new List<int[]>();
        public Vector3[] vertices { get; set; }
        public Vector2[] uv { get; set; }
        public int subMeshCount
        {
            get { return Math.Max(1, m_triangles.Count); }
            set { while (m_triangles.Count < value) m_triangles.Add(new int[0]); if (m_triangles.Count > value) m_triangles.RemoveRange(value, m_triangles.Count - value); }
        }
        internal Mesh Copy()
        {
            Mesh copy = new Mesh { name = name, vertices = (Vector3[])vertices?.Clone(), uv = (Vector2[])uv?.Clone() };
            copy.m_triangles.AddRange(m_triangles);
            return copy;
        }

        public void SetTriangles(int[] triangles, int submesh)
        {
            if (submesh >= subMeshCount) throw new IndexOutOfRangeException("Failed setting triangles. Submesh index is out of bounds.");
            if (m_triangles.Count == 0) m_triangles.Add(null);
            m_triangles[submesh] = triangles;
        }
    }

    /// <summary>The mesh getter gives a mesh of this filter's own (a copy of a shared one on first use), as in Unity.</summary>
    public sealed class MeshFilter : Component
    {
        Mesh m_mesh;
        [NonSerialized] bool m_ownMesh;

        public Mesh mesh
        {
            get
            {
                if (!m_ownMesh) { m_mesh = m_mesh == null ? new Mesh() : m_mesh.Copy(); m_ownMesh = true; }
                return m_mesh;
            }
            set { m_mesh = value; m_ownMesh = true; }
        }
    }

    public class Renderer : Component
    {
        Material m_material;
        Material[] m_materials;
        [NonSerialized] bool m_ownMaterial; // a clone gets its own copy of the material on first use, as in Unity

        public bool enabled { get; set; } = true;
        public bool castShadows { get; set; } = true;
        public bool receiveShadows { get; set; } = true;

        public Material material
        {
            get
            {
                if (!m_ownMaterial)
                {
                    m_material = m_material == null ? new Material(Shader.Find("Diffuse")) : new Material(m_material);
                    m_ownMaterial = true;
                }
                return m_material;
            }
            set { m_material = value; m_ownMaterial = true; m_materials = null; }
        }

        public Material[] materials
        {
            // The stored Material objects themselves come back in a new array. Unity's materials
            // getter gives copies of the materials instantiated for this renderer.
            get { return m_materials != null ? (Material[])m_materials.Clone() : new Material[] { material }; }
            set { m_materials = value; if (value != null && value.Length > 0) { m_material = value[0]; m_ownMaterial = true; } }
        }
    }

    public class MeshRenderer : Renderer { }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
        public bool isTrigger { get; set; }
    }

    public sealed class BoxCollider : Collider
    {
        public Vector3 center { get; set; }
        public Vector3 size { get; set; } = Vector3.one;
    }

    public sealed class Camera : Behaviour
    {
        public float near { get; set; } = 0.3f;
        public float orthographicSize { get; set; } = 5f;

        /// <summary>The first enabled camera of an active object tagged "MainCamera".</summary>
        public static Camera mainCamera
        {
            get
            {
                foreach (GameObject go in Engine.SceneObjects.ToArray())
                    if (!go.m_destroyed && go.tag == "MainCamera" && go.activeInHierarchy && go.GetComponent<Camera>() is Camera c && c.enabled) return c;
                return null;
            }
        }
    }

    public sealed class GUITexture : Behaviour
    {
        public Rect pixelInset { get; set; }
    }

    /// <summary>A silent clip; its length is 0 seconds unless art.txt gives one after "audio".</summary>
    public sealed class AudioClip : Object
    {
        internal float m_length;
    }

    /// <summary>Plays nothing; keeps the settings and knows whether its (silent) clip would still be playing.</summary>
    public sealed class AudioSource : Behaviour
    {
        bool m_playing;
        float m_startTime;

        public AudioClip clip { get; set; }
        public bool loop { get; set; }
        public bool playOnAwake { get; set; } = true;
        public float volume { get; set; } = 1;
        public float pitch { get; set; } = 1;
        public float minDistance { get; set; } = 1;
        public float maxDistance { get; set; } = 500;
        public int priority { get; set; } = 128;
        public float time { get; set; }

        public void Play() { m_playing = clip != null; m_startTime = Time.time - time; }

        public bool isPlaying
        {
            get { return m_playing && (loop || (Time.time - m_startTime) * Math.Abs(pitch) < clip.m_length); }
        }
    }

    public class TrackedReference { }

    public sealed class AnimationState : TrackedReference
    {
        internal string m_name;
        internal float m_length;
        public float length { get { return m_length; } }
        /// <summary>
        /// Nothing advances time in this stub. In Unity it moves forward while the state plays.
        /// </summary>
        public float time { get; set; }
    }

    /// <summary>Keeps named clips with their lengths (from a prefab's fields clipNames/clipLengths) and the time the
    /// playing one ends. Nothing moves.</summary>
    public sealed class Animation : Behaviour, IEnumerable
    {
        string[] clipNames = new string[0];
        float[] clipLengths = new float[0];
        [NonSerialized] List<AnimationState> m_states;
        [NonSerialized] float m_playEnd = -1;

        List<AnimationState> States()
        {
            if (m_states != null) return m_states;
            m_states = new List<AnimationState>();
            for (int i = 0; i < clipNames.Length; i++)
                m_states.Add(new AnimationState { m_name = clipNames[i], m_length = i < clipLengths.Length ? clipLengths[i] : 0 });
            return m_states;
        }

        public AnimationState this[string name]
        {
            get { foreach (AnimationState s in States()) if (s.m_name == name) return s; return null; }
        }

        public bool isPlaying { get { return Time.time < m_playEnd; } }

        public bool Play(string animation) { return Play(animation, PlayMode.StopSameLayer); }
        /// <summary>
        /// mode is ignored, so no other state is stopped. Unity's Play stops the clips of the same
        /// layer, or all of them, as mode says.
        /// </summary>
        public bool Play(string animation, PlayMode mode)
        {
            AnimationState state = this[animation];
            if (state == null) return false;
            state.time = 0;
            m_playEnd = Time.time + state.length;
            return true;
        }

        public IEnumerator GetEnumerator() { return States().GetEnumerator(); }
    }

    public sealed class TextAsset : Object
    {
        readonly byte[] m_bytes;
        internal TextAsset(string name, byte[] bytes) { this.name = name; m_bytes = bytes; }
        public byte[] bytes { get { return m_bytes; } }
        /// <summary>The bytes read as UTF-8, without a byte order mark.</summary>
        public string text { get { return Encoding.UTF8.GetString(m_bytes).TrimStart('\uFEFF'); } }
    }

    public sealed class AssetBundle : Object
    {
        public Object mainAsset { get; internal set; }
        /// <summary>
        /// The flag is ignored, and nothing loaded from the bundle is destroyed. Unity's
        /// Unload(true) also destroys the objects that were loaded from it.
        /// </summary>
        public void Unload(bool unloadAllLoadedObjects) { mainAsset = null; }
    }
}
