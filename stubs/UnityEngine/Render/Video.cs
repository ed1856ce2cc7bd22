// Stand-in for UnityEngine.Video's VideoPlayer (engine not available): the type, its render modes and the
// delegate types the Lua bindings name; no video is decoded.
namespace UnityEngine.Video
{
    public enum VideoRenderMode { CameraFarPlane = 0, CameraNearPlane = 1, RenderTexture = 2, MaterialOverride = 3, APIOnly = 4 }

    public sealed class VideoPlayer : Behaviour
    {
        public delegate void EventHandler(VideoPlayer source);
        public delegate void ErrorEventHandler(VideoPlayer source, string message);
        public delegate void TimeEventHandler(VideoPlayer source, double seconds);
        public delegate void FrameReadyEventHandler(VideoPlayer source, long frameIdx);
    }
}
