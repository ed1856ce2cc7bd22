// Stand-in for UnityEngine's Time, Screen, SleepTimeout and SystemInfo (engine not available): time
// advances by the frames EngineHost.Frame runs; the screen size is settable; SystemInfo answers the
// texture support the code asks about.
using System;
using System.Diagnostics;

namespace UnityEngine
{
    public static class Time
    {
        static readonly Stopwatch s_clock = Stopwatch.StartNew();
        static float s_levelLoad;
        public static float time { get; private set; }
        public static float deltaTime { get; private set; }
        public static float unscaledTime { get; private set; }
        public static float unscaledDeltaTime { get; private set; }
        public static float fixedDeltaTime { get; set; } = 0.02f;
        public static float maximumDeltaTime { get; set; } = 1f / 3;
        public static float timeScale { get; set; } = 1f;
        public static int frameCount { get; private set; }
        public static float realtimeSinceStartup => (float)s_clock.Elapsed.TotalSeconds;

        internal static void Advance(float dt)
        {
            frameCount++;
            unscaledDeltaTime = dt; unscaledTime += dt;
            deltaTime = Math.Min(dt, maximumDeltaTime) * timeScale; time += deltaTime;
        }
        internal static void LevelLoaded() => s_levelLoad = time;
        internal static void ResetState()
        {
            time = deltaTime = unscaledTime = unscaledDeltaTime = s_levelLoad = 0;
            frameCount = 0; timeScale = 1; fixedDeltaTime = 0.02f; maximumDeltaTime = 1f / 3;
            s_clock.Restart();
        }
    }

    public static class SleepTimeout { public const int NeverSleep = -1; public const int SystemSetting = -2; }
    public struct DisplayInfo
    {
        public int width, height;
        public string name;
    }

    public static class Screen
    {
        /// <summary>
        /// Settable here; in Unity width and height are read-only and follow the window.
        /// </summary>
        public static int width { get; set; } = 1920;
        public static int height { get; set; } = 1080;
        public static float dpi { get; set; } = 96f;
        public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;
        public static bool fullScreen { get; set; }
        public static DisplayInfo mainWindowDisplayInfo => new DisplayInfo { width = width, height = height, name = "Display 1" };
        internal static void ResetState() { width = 1920; height = 1080; dpi = 96f; sleepTimeout = SleepTimeout.SystemSetting; fullScreen = false; }
    }

    public enum CopyTextureSupport { None = 0, Basic = 1, Copy3D = 2, DifferentTypes = 4, TextureToRT = 8, RTToTexture = 16 }

    /// <summary>
    /// Reports every copy mode and every render texture format as supported; Unity answers for the
    /// running graphics device.
    /// </summary>
    public static class SystemInfo
    {
        public static CopyTextureSupport copyTextureSupport => CopyTextureSupport.Basic | CopyTextureSupport.Copy3D | CopyTextureSupport.DifferentTypes | CopyTextureSupport.TextureToRT | CopyTextureSupport.RTToTexture;
        public static bool SupportsRenderTextureFormat(RenderTextureFormat format) => true;
    }
}
