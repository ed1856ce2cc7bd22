// Stand-in for UnityEngine's Font (engine not available): a named font asset; no glyphs are rasterised.
namespace UnityEngine
{
    public sealed class Font : Object
    {
        public Font() { }
        public Font(string name) { this.name = name; }
    }
}
