// Stand-in for UnityEngine's Material, MaterialPropertyBlock and Shader (engine not available): property
// values and keywords are kept by name (Shader.PropertyToID gives stable ids); nothing is drawn.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    // a set of named shader values (floats, colours, vectors, matrices, textures and texture offsets/scales)
    public class ShaderValues
    {
        internal Dictionary<string, object> m_values = new Dictionary<string, object>();
        internal static string Name(int id) => Shader.IDToName(id);
        internal T Get<T>(string name, T def) => m_values.TryGetValue(name, out var v) && v is T t ? t : def;
        internal void Set(string name, object value) => m_values[name] = value;

        public void SetFloat(string name, float value) => Set(name, value);
        public void SetFloat(int id, float value) => Set(Name(id), value);
        public void SetColor(string name, Color value) => Set(name, value);
        public void SetColor(int id, Color value) => Set(Name(id), value);
        public void SetVector(string name, Vector4 value) => Set(name, value);
        public void SetTexture(string name, Texture value) => Set(name, value);

        public float GetFloat(string name) => Get(name, 0f);
        public Color GetColor(string name) => m_values.TryGetValue(name, out var v) && v is Vector4 x ? (Color)x : Get(name, default(Color));
        public Vector4 GetVector(string name) => m_values.TryGetValue(name, out var v) && v is Color c ? (Vector4)c : Get(name, default(Vector4));
        public Texture GetTexture(string name) => Get<Texture>(name, null);
    }

    public sealed class MaterialPropertyBlock : ShaderValues
    {
    }

    public class Material : Object
    {
        readonly ShaderValues m_props = new ShaderValues();
        HashSet<string> m_keywords = new HashSet<string>();
        readonly Dictionary<string, string> m_tags = new Dictionary<string, string>();
        int m_renderQueue = -1;

        public Material(Shader shader) { this.shader = shader; name = ""; }
        // from shader source: the shader is named by its `Shader "Name"` header (the source is not compiled)
        public Material(string contents)
        {
            int a = contents?.IndexOf('"') ?? -1, b = a >= 0 ? contents.IndexOf('"', a + 1) : -1;
            shader = Shader.Find(b > a ? contents.Substring(a + 1, b - a - 1) : "Hidden/InternalErrorShader");
            name = "";
        }
        public Material(Material source)
        {
            shader = source.shader; name = source.name;
            CopyPropertiesFromMaterial(source);
        }
        internal override Object CloneAsset()
        {
            var c = new Material(this);
            foreach (var kv in m_tags) c.m_tags[kv.Key] = kv.Value;
            return c;
        }

        public Shader shader { get; set; }
        public int renderQueue { get => m_renderQueue >= 0 ? m_renderQueue : shader != null ? shader.renderQueue : 2000; set => m_renderQueue = value; }
        /// <summary>
        /// This is fixed at one pass in this stub, whereas Unity returns the number of passes in
        /// the material's shader.
        /// </summary>
        public int passCount => 1;
        /// <summary>
        /// This only checks that the pass index is in range, whereas Unity's SetPass also activates
        /// that pass for the next immediate-mode draw.
        /// </summary>
        public bool SetPass(int pass) => pass >= 0 && pass < passCount;
        // a property counts as present once a value has been given to it (no shader source is read)
        public bool HasProperty(string name) => m_props.m_values.ContainsKey(name);

        public Color color { get => GetColor("_Color"); set => SetColor("_Color", value); }
        public Texture mainTexture { get => GetTexture("_MainTex"); set => SetTexture("_MainTex", value); }
        public Vector2 mainTextureOffset { get => GetTextureOffset("_MainTex"); set => SetTextureOffset("_MainTex", value); }

        public void SetFloat(string name, float value) => m_props.SetFloat(name, value);
        public void SetFloat(int id, float value) => m_props.SetFloat(id, value);
        public void SetColor(string name, Color value) => m_props.SetColor(name, value);
        public void SetColor(int id, Color value) => m_props.SetColor(id, value);
        public void SetVector(string name, Vector4 value) => m_props.SetVector(name, value);
        public void SetTexture(string name, Texture value) => m_props.SetTexture(name, value);
        public float GetFloat(string name) => m_props.GetFloat(name);
        public Color GetColor(string name) => m_props.m_values.ContainsKey(name) ? m_props.GetColor(name) : name == "_Color" ? Color.white : default;
        public Vector4 GetVector(string name) => m_props.GetVector(name);
        public Texture GetTexture(string name) => m_props.GetTexture(name);
        public void SetTextureOffset(string name, Vector2 value) => m_props.Set(name + "_ST.offset", value);
        public Vector2 GetTextureOffset(string name) => m_props.Get(name + "_ST.offset", Vector2.zero);

        public string[] shaderKeywords { get => m_keywords.ToArray(); set => m_keywords = new HashSet<string>(value ?? new string[0]); }
        public void EnableKeyword(string keyword) => m_keywords.Add(keyword);
        public void DisableKeyword(string keyword) => m_keywords.Remove(keyword);
        public bool IsKeywordEnabled(string keyword) => m_keywords.Contains(keyword);

        public void CopyPropertiesFromMaterial(Material mat)
        {
            m_props.m_values = new Dictionary<string, object>(mat.m_props.m_values);
            m_keywords = new HashSet<string>(mat.m_keywords);
            m_renderQueue = mat.m_renderQueue;
        }
    }

    public sealed class Shader : Object
    {
        static readonly Dictionary<string, Shader> s_shaders = new Dictionary<string, Shader>();
        static readonly Dictionary<string, int> s_ids = new Dictionary<string, int>();
        static readonly List<string> s_names = new List<string>();

        public static Shader Find(string name)
        {
            if (string.IsNullOrEmpty(name)) return null;
            // Any non-empty name gets a new shader, cached for later calls, so the result is never
            // null for a name; Unity's Shader.Find returns null when no shader has that name.
            if (!s_shaders.TryGetValue(name, out var s) || s == null) s_shaders[name] = s = new Shader { name = name };
            return s;
        }
        public static int PropertyToID(string name)
        {
            if (!s_ids.TryGetValue(name, out int id)) { id = s_names.Count; s_ids[name] = id; s_names.Add(name); }
            return id;
        }
        internal static string IDToName(int id) => id >= 0 && id < s_names.Count ? s_names[id] : "#" + id;

        /// <summary>
        /// This is always true in this stub, whereas Unity reports whether the shader can run on
        /// the current hardware.
        /// </summary>
        public bool isSupported => true;
        public int renderQueue { get; set; } = 2000;
    }
}
