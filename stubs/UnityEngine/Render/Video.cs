// Stand-in for UnityEngine.Video's VideoPlayer (engine not available): no video is decoded; the settings are
// kept, Prepare/Play raise prepareCompleted and started, Stop and Pause change the play state.
namespace UnityEngine.Video
{
    public enum VideoRenderMode { CameraFarPlane = 0, CameraNearPlane = 1, RenderTexture = 2, MaterialOverride = 3, APIOnly = 4 }
    public enum VideoSource { VideoClip = 0, Url = 1 }

    public sealed class VideoPlayer : Behaviour
    {
        public delegate void EventHandler(VideoPlayer source);
        public delegate void ErrorEventHandler(VideoPlayer source, string message);
        public delegate void TimeEventHandler(VideoPlayer source, double seconds);
        public delegate void FrameReadyEventHandler(VideoPlayer source, long frameIdx);

        public event EventHandler prepareCompleted, started, loopPointReached, seekCompleted, frameDropped;
        public event ErrorEventHandler errorReceived;
        public event TimeEventHandler clockResyncOccurred;
        public event FrameReadyEventHandler frameReady;

        public VideoSource source { get; set; }
        public string url { get; set; }
        public VideoRenderMode renderMode { get; set; } = VideoRenderMode.CameraFarPlane;
        public RenderTexture targetTexture { get; set; }
        public Camera targetCamera { get; set; }
        public float targetCameraAlpha { get; set; } = 1f;
        public bool playOnAwake { get; set; } = true;
        public bool isLooping { get; set; }
        public bool waitForFirstFrame { get; set; } = true;
        public bool skipOnDrop { get; set; } = true;
        public float playbackSpeed { get; set; } = 1f;
        public double time { get; set; }
        public long frame { get; set; } = -1;
        public bool sendFrameReadyEvents { get; set; }
        public bool isPrepared { get; private set; }
        public bool isPlaying { get; private set; }
        public bool isPaused { get; private set; }

        public void Prepare()
        {
            if (isPrepared) return;
            if (string.IsNullOrEmpty(url) && source == VideoSource.Url) { errorReceived?.Invoke(this, "No URL set"); return; }
            isPrepared = true;
            prepareCompleted?.Invoke(this);
        }
        public void Play()
        {
            Prepare();
            if (!isPrepared) return;
            bool wasPaused = isPaused;
            isPlaying = true; isPaused = false;
            if (!wasPaused) started?.Invoke(this);
        }
        public void Pause() { if (isPlaying) { isPlaying = false; isPaused = true; } }
        public void Stop() { isPlaying = false; isPaused = false; isPrepared = false; time = 0; frame = -1; }
    }
}
