// Stand-in for UnityEngine's AudioClip and AudioSource (engine not available): no sound is played; a clip
// keeps its sample data (or asks its PCM reader callback for it) and a source keeps its play state and settings.
using System;

namespace UnityEngine
{
    public enum AudioDataLoadState { Unloaded = 0, Loading = 1, Loaded = 2, Failed = 3 }

    public sealed class AudioClip : Object
    {
        public delegate void PCMReaderCallback(float[] data);
        public delegate void PCMSetPositionCallback(int position);

        float[] m_data = new float[0];
        PCMReaderCallback m_reader;
        PCMSetPositionCallback m_setPosition;
        public int samples { get; private set; }
        public int channels { get; private set; } = 1;
        public int frequency { get; private set; } = 44100;
        public float length => frequency > 0 ? (float)samples / frequency : 0f;
        public AudioDataLoadState loadState { get; private set; } = AudioDataLoadState.Unloaded;
        public bool preloadAudioData { get; set; } = true;

        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream) => Create(name, lengthSamples, channels, frequency, stream, null, null);
        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream, PCMReaderCallback pcmreadercallback) => Create(name, lengthSamples, channels, frequency, stream, pcmreadercallback, null);
        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream, PCMReaderCallback pcmreadercallback, PCMSetPositionCallback pcmsetpositioncallback)
        {
            if (channels <= 0 || frequency <= 0 || lengthSamples <= 0) throw new ArgumentException("AudioClip.Create: length, channels and frequency must be > 0");
            return new AudioClip
            {
                name = name, samples = lengthSamples, channels = channels, frequency = frequency,
                m_data = new float[lengthSamples * channels], m_reader = pcmreadercallback, m_setPosition = pcmsetpositioncallback,
                loadState = AudioDataLoadState.Loaded
            };
        }
        public bool LoadAudioData() { loadState = AudioDataLoadState.Loaded; return true; }
        public bool UnloadAudioData() { loadState = AudioDataLoadState.Unloaded; return true; }
        public bool GetData(float[] data, int offsetSamples)
        {
            if (m_reader != null) { m_setPosition?.Invoke(offsetSamples); m_reader(data); return true; }
            int start = offsetSamples * channels;
            for (int i = 0; i < data.Length; i++) data[i] = m_data.Length == 0 ? 0f : m_data[(start + i) % m_data.Length];
            return true;
        }
        public bool SetData(float[] data, int offsetSamples)
        {
            int start = offsetSamples * channels;
            for (int i = 0; i < data.Length && m_data.Length > 0; i++) m_data[(start + i) % m_data.Length] = data[i];
            return true;
        }
    }

    public class AudioSource : Behaviour
    {
        bool m_playing, m_paused;
        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        public float pitch { get; set; } = 1f;
        public bool loop { get; set; }
        public bool mute { get; set; }
        public bool playOnAwake { get; set; } = true;
        public float time { get; set; }
        public int oneShotCount { get; private set; }
        public bool isPlaying => m_playing && !m_paused;
        public void Play() { if (!m_paused) time = 0f; m_playing = clip != null; m_paused = false; }
        public void Play(ulong delay) => Play();
        public void Stop() { m_playing = false; m_paused = false; time = 0f; }
        public void Pause() { if (m_playing) m_paused = true; }
        public void UnPause() => m_paused = false;
        public void PlayOneShot(AudioClip clip) => PlayOneShot(clip, 1f);
        public void PlayOneShot(AudioClip clip, float volumeScale) { if (clip != null) oneShotCount++; }
    }
}
