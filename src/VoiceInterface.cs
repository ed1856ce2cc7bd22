/*
 * A single shared object wraps a gcloud_voice GCloudVoiceEngine for Lua: recording voice messages
 * to cache files, uploading, downloading and playing them, speech-to-text, and speech and text
 * translation. Calls must come in a set order. Init stores the app settings, SetLuaCallback stores
 * the Lua functions that receive results, and Login creates and configures the engine and
 * subscribes its completion events. After that, the per-tick Update polls the engine so those
 * events reach Lua. The methods share the engine reference, the last recording path, the recording
 * flag and a pending play id. The pending id links PlayVoice to the download handler.
 */
using Core;
using gcloud_voice;
using LuaInterface;
using System;
using UnityEngine;

public class VoiceInterface : Common.Utils.Tick
{
    /// <summary>
    /// The engine stays null until Login succeeds. RecordStart, RecordStop, StopPlayVoice,
    /// PlayVoice and PlayVoiceFile check for null, but UnloadVoice, SpeechToText, the translation
    /// calls and DownloadRecordedFile need Login to have run first.
    /// </summary>
    private GCloudVoiceEngine m_voiceengine;
    private string _appid;
    private string _appKey;
    private string _serverURL;
    public string s_strLog = "";
    private string m_fileid;
    public string userId = "";
    public bool isAdd;
    /// <summary>
    /// The constructor is private, so _ins is the only instance. It registers a pause callback that
    /// pauses the engine when the app pauses and resumes it afterward, and the callback does
    /// nothing before Login.
    /// </summary>
    private VoiceInterface()
    {
        ApplicationEventHandler.Instance.AddPauseCallback((bool isPause) =>
        {
            if (m_voiceengine != null)
            {
                if (isPause)
                    m_voiceengine.Pause();
                else
                    m_voiceengine.Resume();
            }
        });
    }
    private string filePath;
    /// <summary>
    /// The trailing slash lets file names be appended directly, as in cachePath + fileID.
    /// </summary>
    private static string cachePath = Application.temporaryCachePath + "/";
    private static VoiceInterface _ins = new VoiceInterface();
    private float voiceTime;

    private LuaFunction unloadEnd;
    private LuaFunction speechToTextEnd;
    private LuaFunction playEnd;
    private LuaFunction speechTranslateEnd;
    private LuaFunction speechFileTranslateEnd;
    private LuaFunction textTranslateEnd;
    private LuaFunction downloadRecordFileEnd;

    private bool isRecording;
    /// <summary>
    /// PlayVoice sets this when the file must be downloaded first. The download handler plays a
    /// file only when its id matches, so a later PlayVoice or PlayVoiceFile call replaces or clears
    /// it and stops an older download from starting playback.
    /// </summary>
    private string curPlayVoiceId;

    /*获得该实例*/
    public static VoiceInterface GetIns()
    {
        return _ins;
    }

    public GCloudVoiceEngine VoiceEngine
    {
        set { m_voiceengine = value; }
        get { return m_voiceengine; }
    }

    /// <summary>
    /// Poll lets the engine deliver its completion events. Without this tick, none of the handlers
    /// added in _AddVoiceDelegate run and no Lua callback fires.
    /// </summary>
    override public void Update(float delay)
    {
        if (m_voiceengine != null)
        {
            m_voiceengine.Poll();
        }
    }

    /// <summary>
    /// Init only stores the values, and Login reads them. Init must therefore come before Login. It
    /// always returns 0.
    /// </summary>
    public int Init(string appid, string appKey, string serverURL)
    {
        _appid = appid;
        _appKey = appKey;
        _serverURL = serverURL;

        return 0;
    }

    /// <summary>
    /// The engine handlers call these stored functions, so they must be set before Login starts any
    /// engine activity.
    /// </summary>
    public void SetLuaCallback(LuaFunction unloadEnd, LuaFunction speechToTextEnd, LuaFunction playEnd, LuaFunction speechTranslateEnd,
        LuaFunction textTranslateEnd, LuaFunction speechFileTranslateEnd, LuaFunction downloadRecordFileEnd)
    {
        this.unloadEnd = unloadEnd;
        this.playEnd = playEnd;
        this.speechToTextEnd = speechToTextEnd;
        this.speechTranslateEnd = speechTranslateEnd;
        this.textTranslateEnd = textTranslateEnd;
        this.speechFileTranslateEnd = speechFileTranslateEnd;
        this.downloadRecordFileEnd = downloadRecordFileEnd;
    }

    /// <summary>
    /// A second Login returns 0 at once and ignores the new uid and mode. If GetEngine yields no
    /// GCloudVoiceEngine, the result is -1000. Otherwise the result is SetAppInfo's return code.
    /// Mode 0 selects RealTime, 1 Messages and 2 Translation (the default), and any other mode
    /// leaves the engine's mode unchanged.
    /// </summary>
    public int Login(string uid, int mode = 2, int maxTime = 60000)
    {
        if (m_voiceengine != null)
        {
            return 0;
        }

        object obj = IGCloudVoice.GCloudVoice.GetEngine();
        m_voiceengine = obj as GCloudVoiceEngine;

        if (m_voiceengine == null)
        {
            return -1000;
        }


        m_voiceengine.SetServerInfo(_serverURL, "");
        // ret is only returned: the steps after it run whatever SetAppInfo reported.
        int ret = Convert.ToInt32(m_voiceengine.SetAppInfo(_appid, _appKey, uid));
        m_voiceengine.Init();
        if (mode == 0)
        {
            m_voiceengine.SetMode(GCloudVoiceMode.RealTime);
        }
        else if (mode == 1)
        {
            m_voiceengine.SetMode(GCloudVoiceMode.Messages);
        }
        else if (mode == 2)
        {
            m_voiceengine.SetMode(GCloudVoiceMode.Translation);
        }

        // The outcome of this request only reaches the OnApplyMessageKeyComplete handler, which
        // logs it.
        m_voiceengine.ApplyMessageKey(15 * 1000);
        _AddVoiceDelegate();

        // Recordings and downloads are written under cachePath, so the directory has to exist
        // before either happens.
        if (!FileTool.IsExistDirectory(cachePath))
        {
            FileTool.CreateDirectory(cachePath);
        }

        Debug.Log("GCloudVoice Login ret=" + ret);
        return ret;
    }

    private void _AddVoiceDelegate()
    {
        // isAdd makes sure the handlers are subscribed only once, so each event calls its Lua
        // function once.
        if (isAdd)
            return;

        isAdd = true;
        m_voiceengine.OnApplyMessageKeyComplete += delegate (GCloudVoiceCompleteCode code) {
            if (code == GCloudVoiceCompleteCode.GV_ON_MESSAGE_KEY_APPLIED_SUCC)
            {
                Debug.Log("OnApplyMessageKeyComplete ok  " + code.ToString());
            }
            else
            {
                Debug.Log("OnApplyMessageKeyComplete error : " + code.ToString());
            }
        };

        // On success, the handler stores the file id and calls unloadEnd(filepath, fileid). On
        // failure it calls unloadEnd(filepath, nil, code).
        m_voiceengine.OnUploadReccordFileComplete += delegate (GCloudVoiceCompleteCode code, string filepath, string fileid) {
            Debug.Log("OnUploadReccordFileComplete c# callback");
            if (code == GCloudVoiceCompleteCode.GV_ON_UPLOAD_RECORD_DONE)
            {
                m_fileid = fileid;
                unloadEnd.Call(filepath, m_fileid);
                Debug.Log("OnUploadReccordFileComplete succ, filepath:" + filepath + " fileid len=" + fileid.Length + " fileid:" + fileid + " fileid len=" + fileid.Length);
            }
            else
            {
                unloadEnd.Call<string, object, object>(filepath, null, code);
                Debug.Log("OnUploadReccordFileComplete err, filepath:" + filepath + " fileid:" + fileid);
            }
        };

        m_voiceengine.OnDownloadRecordFileComplete += delegate (GCloudVoiceCompleteCode code, string filepath, string fileid) {
            Debug.Log("OnDownloadRecordFileComplete c# callback");
            if (code == GCloudVoiceCompleteCode.GV_ON_DOWNLOAD_RECORD_DONE)
            {
                Debug.Log("OnDownloadRecordFileComplete succ, filepath:" + filepath + " fileid:" + fileid);
                // The file plays only if it is the one the latest PlayVoice is waiting for.
                // Otherwise Lua receives playEnd(false). Either way, downloadRecordFileEnd(true,
                // filepath, fileid) follows.
                if (curPlayVoiceId != null && fileid.Equals(curPlayVoiceId))
                {
                    m_voiceengine.StopPlayFile();
                    m_voiceengine.PlayRecordedFile(filepath);
                }
                else
                {
                    playEnd.Call(false);
                }
                downloadRecordFileEnd.Call(true, filepath, fileid);
            }
            else
            {
                Debug.Log("OnDownloadRecordFileComplete error");
                playEnd.Call(false);
                // The failure callback has a different shape from success: (false, code) instead
                // of (true, filepath, fileid).
                downloadRecordFileEnd.Call(false, code);
            }
        };

        m_voiceengine.OnPlayRecordFilComplete += delegate (GCloudVoiceCompleteCode code, string filepath) {
            Debug.Log("OnPlayRecordFilComplete c# callback");
            if (code == GCloudVoiceCompleteCode.GV_ON_PLAYFILE_DONE)
            {
                Debug.Log("OnPlayRecordFilComplete succ, filepath:" + filepath);
                playEnd.Call(true);
            }
            else
            {
                Debug.Log("OnPlayRecordFilComplete error");
                playEnd.Call(false);
            }
        };

        m_voiceengine.OnSpeechToText += delegate (GCloudVoiceCompleteCode code, string fileID, string result) {
            Debug.Log("OnSpeechToText c# callback");
            if (code == GCloudVoiceCompleteCode.GV_ON_STT_SUCC)
            {
                Debug.Log("OnSpeechToText succ, result:" + result);
                speechToTextEnd.Call(true, fileID, result);
            }
            else
            {
                Debug.Log("OnSpeechToText error," + code.ToString());
                // Success passes the recognized text as the third value, and failure passes the
                // completion code in that position.
                speechToTextEnd.Call(false, fileID, code);
            }
        };

        m_voiceengine.OnSpeechTranslate += delegate (GCloudVoiceCompleteCode code, string srcText, string targetText, string targetFileID, int srcFileDuration) {
            Debug.LogFormat("OnSpeechTranslate c# callback code={0}, srcText={1}, targetText={2}, targetFileID={3}, srcFileDuration={4}", code, srcText, targetText, targetFileID, srcFileDuration);
            if (code == GCloudVoiceCompleteCode.GV_ON_ST_SUCC)
            {
                speechTranslateEnd.Call(true, srcText, targetText);
            }
            else
            {
                speechTranslateEnd.Call(false, code);
            }
        };

        m_voiceengine.OnTextTranslate += delegate (GCloudVoiceCompleteCode code, SpeechLanguageType srcLang, string srcText, SpeechLanguageType targetLang, string targetText) {
            Debug.LogFormat("OnTextTranslate c# callback code={0}, srcLang={1}, srcText={2}, targetLang={3}, targetText={4}", code, srcLang, srcText, targetLang, targetText);
            if (code == GCloudVoiceCompleteCode.GV_ON_ST_SUCC)
            {
                // Language enums reach Lua as ints. Success and failure send the same five values
                // and differ only in the leading bool.
                textTranslateEnd.Call(true, (int)srcLang, srcText, (int)targetLang, targetText);
            }
            else
            {
                Debug.Log("OnSpeechTranslate error," + code.ToString());
                textTranslateEnd.Call(false, (int)srcLang, srcText, (int)targetLang, targetText);
            }
        };

        m_voiceengine.OnSpeechFileTranslate += delegate (GCloudVoiceCompleteCode code, string srcText, string targetText, string filePath, int srcFileDuration) {
            Debug.LogFormat("OnSpeechFileTranslate c# callback code={0}, srcText={1}, targetText={2}, filePath={3}, srcFileDuration={4}", code, srcText, targetText, filePath, srcFileDuration);
            if (code == GCloudVoiceCompleteCode.GV_ON_ST_SUCC)
            {
                speechFileTranslateEnd.Call(true, filePath, srcText, targetText);
            }
            else
            {
                speechFileTranslateEnd.Call(false, filePath, code);
            }
        };
    }


    /// <summary>
    /// Logout does nothing: the engine and its subscribed handlers remain in place.
    /// </summary>
    public static void Logout()
    {
    }

    /// <summary>
    /// RecordStart returns null when a recording is already under way or Login has not created the
    /// engine.
    /// </summary>
    public string RecordStart()
    {
        if (isRecording)
        {
            Debug.Log("RecordStart error : isRecording");
            return null;
        }
        else
        {
            if (m_voiceengine == null)
            {
                Debug.Log("RecordStart error :  voiceEngine is null");
                return null;
            }
            // The file is named after the current time in file-time ticks, giving cachePath +
            // "<ticks>.amr". Two calls within the same tick would get the same name.
            filePath = string.Format("{0}{1}.amr", cachePath, DateTime.Now.ToFileTime());
            // Returns the path on success, otherwise the engine's error code as a string; callers
            // must tell these apart.
            int f = Convert.ToInt32(m_voiceengine.StartRecording(filePath, false));
            // isRecording is set only when the engine reports 0. A nonzero code comes back as its
            // string form, such as "5" for code 5.
            if (f == 0)
            {
                isRecording = true;
                return filePath;
            }
            else
            {
                return Convert.ToString(f);
            }
        }
    }

    public string[] RecordStop()
    {
        if (m_voiceengine == null)
        {
            Debug.Log("RecordStop error :  voiceEngine is null");
            return null;
        }
        // The flag is cleared before the engine stops. filePath is the path from the last
        // RecordStart that got past the null-engine check.
        isRecording = false;
        m_voiceengine.StopRecording(false);
        // The engine fills seconds[0] with the recording's length, returned as the second string; bytes
        // is passed in as { 1 }.
        int[] bytes = new int[1] { 1 };
        float[] seconds = new float[1];
        m_voiceengine.GetFileParam(filePath, bytes, seconds);
        // The result is { path, duration in seconds as a string }.
        return new string[] { filePath, Convert.ToString(seconds[0]) };
    }

    public void UnloadVoice(string filePath)
    {
        // The result arrives through OnUploadReccordFileComplete and is passed to unloadEnd.
        m_voiceengine.UploadRecordedFile(filePath, 15 * 1000);
    }

    public void SpeechToText(string fileID)
    {
        // The result arrives through OnSpeechToText and is passed to speechToTextEnd.
        m_voiceengine.SpeechToText(fileID, 0, 6000);
    }

    public void SpeechTranslate(string fileID, int srcLang, int targetLang)
    {
        Debug.LogFormat("SpeechTranslate fileID={0}, srcLang={1}, targetLang={2}", fileID, srcLang, targetLang);
        // Lua passes the SpeechLanguageType values as plain ints. The result arrives through
        // OnSpeechTranslate.
        m_voiceengine.SpeechTranslate(fileID, (SpeechLanguageType)srcLang, (SpeechLanguageType)targetLang, SpeechTranslateType.SPEECH_TRANSLATE_STTS, 10 * 1000);
    }

    public void SpeechFileTranslate(string filePath, int srcLang, int targetLang)
    {
        Debug.LogFormat("SpeechFileTranslate filePath={0}, srcLang={1}, targetLang={2}", filePath, srcLang, targetLang);
        // This call works on a local file path rather than an uploaded file id, and its result
        // reaches speechFileTranslateEnd.
        m_voiceengine.SpeechFileTranslate(filePath, (SpeechLanguageType)srcLang, (SpeechLanguageType)targetLang, 0, 1, 0, 10 * 1000);
    }

    public void TextTranslate(string text, int srcLang, int targetLang)
    {
        Debug.LogFormat("TextTranslate text={0}, srcLang={1}, targetLang={2}", text, (SpeechLanguageType)srcLang, (SpeechLanguageType)targetLang);
        m_voiceengine.TextTranslate(text, (SpeechLanguageType)srcLang, (SpeechLanguageType)targetLang, 10 * 1000);
    }

    /// <summary>
    /// StopPlayVoice returns false only when there is no engine.
    /// </summary>
    public bool StopPlayVoice()
    {
        if (m_voiceengine == null)
        {
            Debug.Log("StopPlayVoice error :  voiceEngine is null");
            return false;
        }
        m_voiceengine.StopPlayFile();
        return true;
    }

    /// <summary>
    /// A file already cached under its id plays at once. Otherwise it is downloaded to that path,
    /// and the download handler plays it if the id still matches. The method returns true even
    /// though playback may start later or fail, and the outcome is reported through playEnd.
    /// </summary>
    public bool PlayVoice(string fileID)
    {
        if (m_voiceengine == null)
        {
            Debug.Log("PlayVoice error :  voiceEngine is null");
            return false;
        }
        // Clearing the pending id first means a cached play cancels auto-play of any download
        // still in flight.
        curPlayVoiceId = null;
        string Path = cachePath + fileID;
        if (FileTool.IsExistFile(Path))
        {
            m_voiceengine.StopPlayFile();
            m_voiceengine.PlayRecordedFile(Path);
        }
        else
        {
            curPlayVoiceId = fileID;
            m_voiceengine.DownloadRecordedFile(fileID, Path, 10 * 1000);
        }
        return true;
    }

    public void DownloadRecordedFile(string fileID)
    {
        string Path = cachePath + fileID;
        // This call does not set curPlayVoiceId, so the download handler reports playEnd(false)
        // unless a pending PlayVoice asked for the same id.
        m_voiceengine.DownloadRecordedFile(fileID, Path, 10 * 1000);
    }

    public bool PlayVoiceFile(string filePath)
    {
        if (m_voiceengine == null)
        {
            Debug.Log("PlayVoiceFile error :  voiceEngine is null");
            return false;
        }
        // Clearing the pending id stops a download still in flight from starting playback over
        // this file.
        curPlayVoiceId = null;
        m_voiceengine.StopPlayFile();
        m_voiceengine.PlayRecordedFile(filePath);
        return true;
    }
}
