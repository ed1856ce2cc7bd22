/*
 * Downloads one URL to a file with WebClient, resuming from the bytes already on disk, and reports
 * through the three callbacks given to the constructor. LoadAssets stores the target and StartLoad
 * sends the request once; later calls to StartLoad or ThreadRun do nothing. The WebClient events
 * report progress and completion, and every end of the download, success or failure, goes through
 * _OnDownEnd, which lets only the first end through.
 */
using System;
using System.IO;
using System.Net;
using UnityEngine;
using UnityEngine.Networking;

namespace GameFramework
{
    public class WebClientLoader
    {
        private Action<bool> _onComplete;
        public Action<int, int> OnUpdateProcess;
        public Action<string> OnUpdateError;
        public string error { get; private set; }
        public bool isDone { get; private set; }

        string uri;
        string saveFile;

        bool _isStart;

        public WebClientLoader(Action<bool> onComplete, Action<int, int> onProcess, Action<string>  onError)
        {

            _onComplete = onComplete;
            OnUpdateProcess = onProcess;
            OnUpdateError = onError;
        }
        public void LoadAssets(string url, string savePath, bool immediatelyStart = true)
        {
            // Sets the process-wide connection limit to 5 and the certificate callback the first
            // time any loader starts, through WebLoader's shared setup.
            WebLoader.InitWebRequest(5);
            uri = url;
            saveFile = savePath;
            if (immediatelyStart)
            {
                StartLoad();
            }
        }

        public void StartLoad()
        {
            if (!_isStart)
            {
                _isStart = true;
                try
                {
                    // The length of an existing file is the resume offset, e.g. a 300-byte file
                    // asks for bytes=300- and the reply goes to the .tail file.
                    long startPos = 0;
                    if (File.Exists(saveFile))
                    {
                        FileInfo fileInfo = new FileInfo(saveFile);
                        startPos = fileInfo.Length;
                    }
                    else
                    {
                        // Only needed for a fresh download, since the directory of an existing
                        // file already exists.
                        string dirPath = Path.GetDirectoryName(saveFile);
                        if (!Directory.Exists(dirPath))
                        {
                            Directory.CreateDirectory(dirPath);
                        }
                    }
                    using (WebClient wc = new WebClient())
                    {
                        // A resumed tail goes to a side file and is then appended, since
                        // DownloadFileAsync truncates its target.
                        string tailFile = startPos > 0 ? saveFile + ".tail" : saveFile;
                        if (startPos > 0)
                        {
                            wc.Headers.Add("Range", "bytes=" + startPos + "-");
                        }
                        wc.DownloadProgressChanged += (sender, e) =>
                        {
                            // Sizes are cast to int, so counts over about 2 GB overflow. Events run on
                            // pool threads in any order: one coming after the end is dropped.
                            lock (this)
                                if (!isDone)
                                    OnUpdateProcess?.Invoke((int)(startPos + e.BytesReceived), (int)(startPos + e.TotalBytesToReceive));

                        };

                        wc.DownloadFileCompleted += (sender, e) =>
                        {
                            if (e.Error != null)
                            {
                                // HTTP errors arrive here, not in the catch below: the same rule applies.
                                if (e.Error is WebException we && we.Status == WebExceptionStatus.ProtocolError && ((HttpWebResponse)we.Response).StatusCode != HttpStatusCode.NotFound)
                                {
                                    if (tailFile != saveFile)
                                        File.Delete(tailFile);
                                    _OnDownEnd(true);
                                }
                                else
                                    _OnDownEnd(false, e.Error.ToString());
                                return;
                            }
                            try
                            {
                                // Copying or deleting can fail, which ends the download through
                                // the error callback instead of the completion callback.
                                if (tailFile != saveFile)
                                {
                                    // Without Content-Range the server sent the whole file instead of the tail.
                                    using (var tail = File.OpenRead(tailFile))
                                    using (var file = new FileStream(saveFile, ((WebClient)sender).ResponseHeaders["Content-Range"] != null ? FileMode.Append : FileMode.Create))
                                    {
                                        tail.CopyTo(file);
                                    }
                                    File.Delete(tailFile);
                                }
                            }
                            catch (Exception ex)
                            {
                                _OnDownEnd(false, ex.ToString());
                                return;
                            }
                            // The same lock as the progress handler, and _OnDownEnd sets isDone
                            // inside it, so any progress event after this point is dropped.
                            lock (this)
                            {
                                // The final size is reported here, since an older event may have run last.
                                int size = (int)new FileInfo(saveFile).Length;
                                OnUpdateProcess?.Invoke(size, size);
                                _OnDownEnd(true);
                            }

                        };
                        wc.DownloadFileAsync(new Uri(uri), tailFile);
                    }
                }
                catch (WebException ex)
                {
                    // Covers exceptions from the request setup itself: a protocol error other than
                    // 404 ends as finished, other failures go to the error callback.
                    if (ex.Status == WebExceptionStatus.ProtocolError)
                    {
                        var response = (HttpWebResponse)ex.Response;
                        if (response.StatusCode != HttpStatusCode.NotFound)
                        {
                            _OnDownEnd(true);
                        }
                        response.Close();
                    }
                    else
                    {
                        _OnDownEnd(false, ex.ToString());
                    }
                }
                catch (Exception e)
                {
                    _OnDownEnd(false, e.ToString());
                }
            }
        }

        void _OnDownEnd(bool success,string errStr = null)
        {
            // Only the first end counts. A null errStr goes to _onComplete with success, a message
            // goes only to OnUpdateError, so a failure never calls _onComplete.
            if(!isDone)
            {
                error = errStr;
                isDone = true;
                if(errStr == null)
                {
                    _onComplete?.Invoke(success);
                }else
                {
                    OnUpdateError?.Invoke(errStr);
                }

            }

        }

        public void ThreadRun()
        {
            StartLoad();
        }

        public void Pause(bool val)
        {
        }
        public void Clear()
        {
            // Callbacks are read at each event, so after this the WebClient events still run but
            // report nothing.
            OnUpdateProcess = null;
            _onComplete = null;
            OnUpdateError = null;
        }
    }
}
