// Stand-in for UnityEngine's AudioClip and AudioSource (engine not available): the types and the clip's
// callback delegate types the Lua bindings name; no sound is played.
namespace UnityEngine
{
    public sealed class AudioClip : Object
    {
        public delegate void PCMReaderCallback(float[] data);
        public delegate void PCMSetPositionCallback(int position);
    }

    public class AudioSource : Behaviour { }
}
