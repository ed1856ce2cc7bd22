// Stand-in for the GCloudVoice SDK (`gcloud_voice`: a voice service and a microphone, neither available
// here), holding only what VoiceInterface.cs calls. Every call answers success and queues its completion,
// which the next Poll() raises from the call's own arguments: a recording is a small file written at the
// path asked for ("#!VOICE\n" + its length in ms, timed by the game clock); an upload's file id is "fid-" +
// MD5 of the file's bytes and the path is remembered; a download copies the remembered file to the path
// asked for; playing ends on the next Poll; speech-to-text and translation answer with text made from their
// arguments. Nothing is raised while paused.
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace gcloud_voice
{
    public enum GCloudVoiceErr { GCLOUD_VOICE_SUCC = 0 }
    public enum GCloudVoiceMode { RealTime, Messages, Translation }
    public enum GCloudVoiceCompleteCode
    {
        GV_ON_MESSAGE_KEY_APPLIED_SUCC, GV_ON_UPLOAD_RECORD_DONE, GV_ON_DOWNLOAD_RECORD_DONE, GV_ON_PLAYFILE_DONE,
        GV_ON_STT_SUCC, GV_ON_ST_SUCC,
        /// <summary>The file to upload or play, or the file id to download, is not there.</summary>
        GV_ON_FAILED,
    }
    /// <summary>Language codes pass through as the numbers Lua gives.</summary>
    public enum SpeechLanguageType { }
    public enum SpeechTranslateType { SPEECH_TRANSLATE_STTS }

    public interface IGCloudVoice
    {
        public static class GCloudVoice
        {
            static GCloudVoiceEngine s_engine;
            public static IGCloudVoice GetEngine() => s_engine ??= new GCloudVoiceEngine();
        }
    }

    public class GCloudVoiceEngine : IGCloudVoice
    {
        /// <summary>The service's store: file id to the uploaded file.</summary>
        static readonly Dictionary<string, string> s_uploaded = new Dictionary<string, string>();
        readonly List<Action> _pending = new List<Action>();
        bool _paused;
        string _recordPath;
        float _recordStart;

        public string ServerUrl, AppId, AppKey, OpenId;
        public GCloudVoiceMode Mode;

        public event Action<GCloudVoiceCompleteCode> OnApplyMessageKeyComplete;
        public event Action<GCloudVoiceCompleteCode, string, string> OnUploadReccordFileComplete;
        public event Action<GCloudVoiceCompleteCode, string, string> OnDownloadRecordFileComplete;
        public event Action<GCloudVoiceCompleteCode, string> OnPlayRecordFilComplete;
        public event Action<GCloudVoiceCompleteCode, string, string> OnSpeechToText;
        public event Action<GCloudVoiceCompleteCode, string, string, string, int> OnSpeechTranslate;
        public event Action<GCloudVoiceCompleteCode, SpeechLanguageType, string, SpeechLanguageType, string> OnTextTranslate;
        public event Action<GCloudVoiceCompleteCode, string, string, string, int> OnSpeechFileTranslate;

        GCloudVoiceErr Later(Action a) { _pending.Add(a); return GCloudVoiceErr.GCLOUD_VOICE_SUCC; }
        const GCloudVoiceErr Ok = GCloudVoiceErr.GCLOUD_VOICE_SUCC;

        /// <summary>Raises the completions queued before this call; those queued by its handlers wait for the next one.</summary>
        public GCloudVoiceErr Poll()
        {
            if (_paused) return Ok;
            Action[] due = _pending.ToArray();
            _pending.Clear();
            foreach (Action a in due) a();
            return Ok;
        }
        public GCloudVoiceErr Pause() { _paused = true; return Ok; }
        public GCloudVoiceErr Resume() { _paused = false; return Ok; }

        public GCloudVoiceErr SetServerInfo(string url, string unused) { ServerUrl = url; return Ok; }
        public GCloudVoiceErr SetAppInfo(string appId, string appKey, string openId) { AppId = appId; AppKey = appKey; OpenId = openId; return Ok; }
        public GCloudVoiceErr Init() => Ok;
        public GCloudVoiceErr SetMode(GCloudVoiceMode mode) { Mode = mode; return Ok; }
        public GCloudVoiceErr ApplyMessageKey(int msTimeout) => Later(() => OnApplyMessageKeyComplete?.Invoke(GCloudVoiceCompleteCode.GV_ON_MESSAGE_KEY_APPLIED_SUCC));

        public GCloudVoiceErr StartRecording(string filePath, bool unused)
        {
            _recordPath = filePath;
            _recordStart = UnityEngine.Time.unscaledTime;
            return Ok;
        }
        /// <summary>Writes the recording: a header and its length in milliseconds.</summary>
        public GCloudVoiceErr StopRecording(bool unused)
        {
            if (_recordPath == null) return Ok;
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(_recordPath)));
            File.WriteAllText(_recordPath, "#!VOICE\n" + (int)Math.Round((UnityEngine.Time.unscaledTime - _recordStart) * 1000));
            _recordPath = null;
            return Ok;
        }
        /// <summary>bytes[0] gets the file's size and seconds[0] the length written by StopRecording.</summary>
        public GCloudVoiceErr GetFileParam(string filePath, int[] bytes, float[] seconds)
        {
            bytes[0] = File.Exists(filePath) ? (int)new FileInfo(filePath).Length : 0;
            seconds[0] = DurationMs(filePath) / 1000f;
            return Ok;
        }
        static int DurationMs(string filePath)
        {
            string[] lines = File.Exists(filePath) ? File.ReadAllLines(filePath) : new string[0];
            return lines.Length == 2 && lines[0] == "#!VOICE" && int.TryParse(lines[1], out int ms) ? ms : 0;
        }

        public GCloudVoiceErr UploadRecordedFile(string filePath, int msTimeout) => Later(() =>
        {
            if (!File.Exists(filePath)) { OnUploadReccordFileComplete?.Invoke(GCloudVoiceCompleteCode.GV_ON_FAILED, filePath, null); return; }
            string fid = "fid-" + Convert.ToHexString(MD5.HashData(File.ReadAllBytes(filePath))).ToLowerInvariant();
            s_uploaded[fid] = filePath;
            OnUploadReccordFileComplete?.Invoke(GCloudVoiceCompleteCode.GV_ON_UPLOAD_RECORD_DONE, filePath, fid);
        });
        public GCloudVoiceErr DownloadRecordedFile(string fileID, string downloadFilePath, int msTimeout) => Later(() =>
        {
            if (!s_uploaded.TryGetValue(fileID ?? "", out string src) || !File.Exists(src))
            { OnDownloadRecordFileComplete?.Invoke(GCloudVoiceCompleteCode.GV_ON_FAILED, downloadFilePath, fileID); return; }
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(downloadFilePath)));
            File.Copy(src, downloadFilePath, true);
            OnDownloadRecordFileComplete?.Invoke(GCloudVoiceCompleteCode.GV_ON_DOWNLOAD_RECORD_DONE, downloadFilePath, fileID);
        });

        Action _playEnd;
        public GCloudVoiceErr PlayRecordedFile(string downloadFilePath)
        {
            GCloudVoiceCompleteCode code = File.Exists(downloadFilePath) ? GCloudVoiceCompleteCode.GV_ON_PLAYFILE_DONE : GCloudVoiceCompleteCode.GV_ON_FAILED;
            _playEnd = () => OnPlayRecordFilComplete?.Invoke(code, downloadFilePath);
            return Later(_playEnd);
        }
        /// <summary>A stopped play never reports its end.</summary>
        public GCloudVoiceErr StopPlayFile()
        {
            if (_playEnd != null) _pending.Remove(_playEnd);
            _playEnd = null;
            return Ok;
        }

        static string Text(object lang, string of) => "[" + Convert.ToInt32(lang) + "] " + of;
        public GCloudVoiceErr SpeechToText(string fileID, int language, int msTimeout) =>
            Later(() => OnSpeechToText?.Invoke(GCloudVoiceCompleteCode.GV_ON_STT_SUCC, fileID, Text(language, fileID)));
        public GCloudVoiceErr SpeechTranslate(string fileID, SpeechLanguageType srcLang, SpeechLanguageType targetLang, SpeechTranslateType type, int msTimeout) =>
            Later(() => OnSpeechTranslate?.Invoke(GCloudVoiceCompleteCode.GV_ON_ST_SUCC, Text(srcLang, fileID), Text(targetLang, fileID), fileID, DurationMs(s_uploaded.GetValueOrDefault(fileID ?? "", ""))));
        public GCloudVoiceErr SpeechFileTranslate(string filePath, SpeechLanguageType srcLang, SpeechLanguageType targetLang, int a, int b, int c, int msTimeout) =>
            Later(() => OnSpeechFileTranslate?.Invoke(GCloudVoiceCompleteCode.GV_ON_ST_SUCC, Text(srcLang, Path.GetFileName(filePath)), Text(targetLang, Path.GetFileName(filePath)), filePath, DurationMs(filePath)));
        public GCloudVoiceErr TextTranslate(string text, SpeechLanguageType srcLang, SpeechLanguageType targetLang, int msTimeout) =>
            Later(() => OnTextTranslate?.Invoke(GCloudVoiceCompleteCode.GV_ON_ST_SUCC, srcLang, text, targetLang, Text(targetLang, text)));
    }
}
