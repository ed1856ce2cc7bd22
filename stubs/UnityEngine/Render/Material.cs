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
        public void SetInt(string name, int value) => Set(name, (float)value);
        public void SetInt(int id, int value) => Set(Name(id), (float)value);
        public void SetColor(string name, Color value) => Set(name, value);
        public void SetColor(int id, Color value) => Set(Name(id), value);
        public void SetVector(string name, Vector4 value) => Set(name, value);
        public void SetVector(int id, Vector4 value) => Set(Name(id), value);
        public void SetMatrix(string name, Matrix4x4 value) => Set(name, value);
        public void SetMatrix(int id, Matrix4x4 value) => Set(Name(id), value);
        public void SetTexture(string name, Texture value) => Set(name, value);
        public void SetTexture(int id, Texture value) => Set(Name(id), value);
        public void SetFloatArray(string name, float[] values) => Set(name, (float[])values.Clone());
        public void SetVectorArray(string name, Vector4[] values) => Set(name, (Vector4[])values.Clone());

        public float GetFloat(string name) => Get(name, 0f);
        public float GetFloat(int id) => GetFloat(Name(id));
        public int GetInt(string name) => (int)Get(name, 0f);
        public int GetInt(int id) => GetInt(Name(id));
        public Color GetColor(string name) => m_values.TryGetValue(name, out var v) && v is Vector4 x ? (Color)x : Get(name, default(Color));
        public Color GetColor(int id) => GetColor(Name(id));
        public Vector4 GetVector(string name) => m_values.TryGetValue(name, out var v) && v is Color c ? (Vector4)c : Get(name, default(Vector4));
        public Vector4 GetVector(int id) => GetVector(Name(id));
        public Matrix4x4 GetMatrix(string name) => Get(name, Matrix4x4.identity);
        public Matrix4x4 GetMatrix(int id) => GetMatrix(Name(id));
        public Texture GetTexture(string name) => Get<Texture>(name, null);
        public Texture GetTexture(int id) => GetTexture(Name(id));
        internal void CopyFrom(ShaderValues o) { foreach (var kv in o.m_values) m_values[kv.Key] = kv.Value; }
    }

    public sealed class MaterialPropertyBlock : ShaderValues
    {
        public bool isEmpty => m_values.Count == 0;
        public void Clear() => m_values.Clear();
        public new void CopyFrom(ShaderValues o) => base.CopyFrom(o);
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
        public int passCount => 1;
        public bool SetPass(int pass) => pass >= 0 && pass < passCount;
        // a property counts as present once a value has been given to it (no shader source is read)
        public bool HasProperty(string name) => m_props.m_values.ContainsKey(name);
        public bool HasProperty(int id) => HasProperty(Shader.IDToName(id));

        public Color color { get => GetColor("_Color"); set => SetColor("_Color", value); }
        public Texture mainTexture { get => GetTexture("_MainTex"); set => SetTexture("_MainTex", value); }
        public Vector2 mainTextureOffset { get => GetTextureOffset("_MainTex"); set => SetTextureOffset("_MainTex", value); }
        public Vector2 mainTextureScale { get => GetTextureScale("_MainTex"); set => SetTextureScale("_MainTex", value); }

        public void SetFloat(string name, float value) => m_props.SetFloat(name, value);
        public void SetFloat(int id, float value) => m_props.SetFloat(id, value);
        public void SetInt(string name, int value) => m_props.SetInt(name, value);
        public void SetInt(int id, int value) => m_props.SetInt(id, value);
        public void SetColor(string name, Color value) => m_props.SetColor(name, value);
        public void SetColor(int id, Color value) => m_props.SetColor(id, value);
        public void SetVector(string name, Vector4 value) => m_props.SetVector(name, value);
        public void SetVector(int id, Vector4 value) => m_props.SetVector(id, value);
        public void SetMatrix(string name, Matrix4x4 value) => m_props.SetMatrix(name, value);
        public void SetMatrix(int id, Matrix4x4 value) => m_props.SetMatrix(id, value);
        public void SetTexture(string name, Texture value) => m_props.SetTexture(name, value);
        public void SetTexture(int id, Texture value) => m_props.SetTexture(id, value);
        public void SetFloatArray(string name, float[] values) => m_props.SetFloatArray(name, values);
        public void SetVectorArray(string name, Vector4[] values) => m_props.SetVectorArray(name, values);
        public float GetFloat(string name) => m_props.GetFloat(name);
        public float GetFloat(int id) => m_props.GetFloat(id);
        public int GetInt(string name) => m_props.GetInt(name);
        public int GetInt(int id) => m_props.GetInt(id);
        public Color GetColor(string name) => m_props.m_values.ContainsKey(name) ? m_props.GetColor(name) : name == "_Color" ? Color.white : default;
        public Color GetColor(int id) => GetColor(Shader.IDToName(id));
        public Vector4 GetVector(string name) => m_props.GetVector(name);
        public Vector4 GetVector(int id) => m_props.GetVector(id);
        public Matrix4x4 GetMatrix(string name) => m_props.GetMatrix(name);
        public Matrix4x4 GetMatrix(int id) => m_props.GetMatrix(id);
        public Texture GetTexture(string name) => m_props.GetTexture(name);
        public Texture GetTexture(int id) => m_props.GetTexture(id);
        public void SetTextureOffset(string name, Vector2 value) => m_props.Set(name + "_ST.offset", value);
        public void SetTextureOffset(int id, Vector2 value) => SetTextureOffset(Shader.IDToName(id), value);
        public void SetTextureScale(string name, Vector2 value) => m_props.Set(name + "_ST.scale", value);
        public void SetTextureScale(int id, Vector2 value) => SetTextureScale(Shader.IDToName(id), value);
        public Vector2 GetTextureOffset(string name) => m_props.Get(name + "_ST.offset", Vector2.zero);
        public Vector2 GetTextureOffset(int id) => GetTextureOffset(Shader.IDToName(id));
        public Vector2 GetTextureScale(string name) => m_props.Get(name + "_ST.scale", Vector2.one);
        public Vector2 GetTextureScale(int id) => GetTextureScale(Shader.IDToName(id));

        public string[] shaderKeywords { get => m_keywords.ToArray(); set => m_keywords = new HashSet<string>(value ?? new string[0]); }
        public void EnableKeyword(string keyword) => m_keywords.Add(keyword);
        public void DisableKeyword(string keyword) => m_keywords.Remove(keyword);
        public bool IsKeywordEnabled(string keyword) => m_keywords.Contains(keyword);
        public void SetOverrideTag(string tag, string val) => m_tags[tag] = val;
        public string GetTag(string tag, bool searchFallbacks, string defaultValue = "") => m_tags.TryGetValue(tag, out var v) ? v : defaultValue;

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
        static readonly ShaderValues s_globals = new ShaderValues();
        static readonly HashSet<string> s_keywords = new HashSet<string>();

        public static Shader Find(string name)
        {
            if (string.IsNullOrEmpty(name)) return null;
            if (!s_shaders.TryGetValue(name, out var s) || s == null) s_shaders[name] = s = new Shader { name = name };
            return s;
        }
        public static int PropertyToID(string name)
        {
            if (!s_ids.TryGetValue(name, out int id)) { id = s_names.Count; s_ids[name] = id; s_names.Add(name); }
            return id;
        }
        internal static string IDToName(int id) => id >= 0 && id < s_names.Count ? s_names[id] : "#" + id;

        public bool isSupported => true;
        public int maximumLOD { get; set; } = -1;
        public int renderQueue { get; set; } = 2000;
        public static int globalMaximumLOD { get; set; } = int.MaxValue;

        public static void SetGlobalFloat(string name, float value) => s_globals.SetFloat(name, value);
        public static void SetGlobalFloat(int id, float value) => s_globals.SetFloat(id, value);
        public static void SetGlobalInt(string name, int value) => s_globals.SetInt(name, value);
        public static void SetGlobalColor(string name, Color value) => s_globals.SetColor(name, value);
        public static void SetGlobalColor(int id, Color value) => s_globals.SetColor(id, value);
        public static void SetGlobalVector(string name, Vector4 value) => s_globals.SetVector(name, value);
        public static void SetGlobalVector(int id, Vector4 value) => s_globals.SetVector(id, value);
        public static void SetGlobalTexture(string name, Texture value) => s_globals.SetTexture(name, value);
        public static void SetGlobalTexture(int id, Texture value) => s_globals.SetTexture(id, value);
        public static void SetGlobalMatrix(string name, Matrix4x4 value) => s_globals.SetMatrix(name, value);
        public static void SetGlobalMatrix(int id, Matrix4x4 value) => s_globals.SetMatrix(id, value);
        public static float GetGlobalFloat(string name) => s_globals.GetFloat(name);
        public static Color GetGlobalColor(string name) => s_globals.GetColor(name);
        public static Vector4 GetGlobalVector(string name) => s_globals.GetVector(name);
        public static Texture GetGlobalTexture(string name) => s_globals.GetTexture(name);
        public static Matrix4x4 GetGlobalMatrix(string name) => s_globals.GetMatrix(name);
        public static void EnableKeyword(string keyword) => s_keywords.Add(keyword);
        public static void DisableKeyword(string keyword) => s_keywords.Remove(keyword);
        public static bool IsKeywordEnabled(string keyword) => s_keywords.Contains(keyword);
    }
}
