// Stand-in for UnityEngine's Font (engine not available): a named font asset; no glyphs are rasterised.
namespace UnityEngine
{
    public sealed class Font : Object
    {
        public Font() { }
        public Font(string name) { this.name = name; }
        public Material material { get; set; }
        public bool dynamic => true;
        public int fontSize { get; set; } = 16;
        public int lineHeight { get; set; } = 16;
        public string[] fontNames { get; set; } = new string[0];
    }
}
