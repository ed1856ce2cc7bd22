/*
 * Downloads one URL to a file with a blocking HttpWebRequest, read in timed slices so a polling
 * thread can drive it step by step. LoadAssets stores the target, and StartLoad opens the
 * connection once through FPointDown, which resumes from the bytes already on disk. Each Step then
 * reads one slice, or ends the load once isDone or error is set. ThreadRun calls Step in a loop
 * under lockObj until Clear nulls uri, and Pause and Clear take the same lock. Errors are stored
 * by Err and reported only after a delay counted in Step calls.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.IO;
using System.Threading;
using UnityEngine;

namespace GameFramework
{
    public class WebLoader : IClear
    {

        static bool _inited;



        /// <summary>
        /// 初始化连接请求
        /// </summary>
        /// <param name="limitConnection"></param>
        public static void InitWebRequest( int limitConnection)
        {
            // Runs once per process: later calls keep the first connection limit. A limit below 1
            // is raised to 1, e.g. 0 becomes 1.
            if (_inited)
            {
                return;
            }
            if (limitConnection < 1)
            {
                limitConnection = 1;
            }
            if (ServicePointManager.DefaultConnectionLimit != limitConnection)
            {
                ServicePointManager.DefaultConnectionLimit = limitConnection;
            }

            _inited = true;

            // Replaces the process-wide certificate check used by every ServicePointManager
            // request, WebClient included.
            ServicePointManager.ServerCertificateValidationCallback = TrustCertificate;
        }

        private static bool TrustCertificate(object sender, System.Security.Cryptography.X509Certificates.X509Certificate certificate, System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors)
        {
            // Accepts a certificate only when validation found no policy error.
            return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
        }
        HttpWebRequest _request;
        HttpWebResponse _response;
        Stream _responesStream;
        FileStream _fileStream;
        Action<bool> _onComplete;
        /// <summary>
        /// Number of Step calls an error waits before it is reported.
        /// </summary>
        int _loadGap = 10;
        byte[] _bufferBytes;
        int _bufferSize;
        public string error { get; private set; }
        public bool isDone { get; private set; }

        public long countLength { get; private set; }
        public long currentLength { get; private set; }
        public Action<int, int> OnUpdateProcess;
        public Action<string> OnUpdateError;

        /// <summary>
        /// Most bytes asked for per Step, 256 KiB; ReadByLenth also caps it at the buffer size.
        /// </summary>
        public int readSize = 1024 * 256;
        public int MaxReadSize = 1024 * 256;
        /// <summary>
        /// Milliseconds, used for both the connect and the read/write timeout.
        /// </summary>
        public int timeout = 10000;
        /// <summary>
        /// Milliseconds slept between Steps in ThreadRun.
        /// </summary>
        public int readSleep = 300;
        int _errorDelay = 0;
        bool loading = false;

        string uri;
        string saveFile;



        /// <summary>
        /// 下载请求
        /// </summary>
        /// <param name="url"></param>
        /// <param name="savePath"></param>
        /// <param name="onComplete"></param>
        /// <param name="bufferSize">缓冲区大小，单位Kb</param>
        /// <param name="loadGap"></param>
        /// <param name="immediatelyStart"></param>
        public void LoadAssets(string url, string savePath, Action<bool> onComplete, int bufferSize = 1024, int loadGap = 30 , bool immediatelyStart = true)
        {
            if (!_inited)
            {
                InitWebRequest( 5);
            }
            uri = url;
            saveFile = savePath;
            _onComplete = onComplete;
            _loadGap = loadGap;
            // E.g. the default 1024 gives a 1,048,576-byte buffer.
            _bufferSize = bufferSize * 1024; // Kb 转成字节
            // Resetting _isStart lets the same loader be started again for a new target.
            _isStart = false;
            if (immediatelyStart)
            {
                StartLoad();
            }
        }

        bool _isStart = false;
        public void StartLoad()
        {
            if (!_isStart)
            {
                _isStart = true;
                FPointDown();
            }
        }

        void FPointDown()
        {
            loading = true;
            isDone = false;
            error = null;
            currentLength = 0;
            long startPos = 0;
            if (File.Exists(saveFile))
            {
                // OpenWrite keeps the existing bytes and starts at position 0; their count is the
                // resume offset.
                _fileStream = File.OpenWrite(saveFile);
                startPos = _fileStream.Length;
            }
            else
            {
                var dirName = Path.GetDirectoryName(saveFile);
                if (!Directory.Exists(dirName))
                {
                    Directory.CreateDirectory(dirName);
                }
                _fileStream = new FileStream(saveFile, FileMode.Create);
            }
            try
            {
                _request = (HttpWebRequest)HttpWebRequest.Create(uri);
                _request.Timeout = timeout;
                _request.Proxy = null;
                _request.KeepAlive = false;
                _request.ReadWriteTimeout = timeout;
                _request.ServicePoint.ConnectionLimit = ServicePointManager.DefaultConnectionLimit;
            }
            catch (Exception e)
            {
                Close();
                Err("--create--", e);
                return;
            }
            //set downLoad position
            try
            {
                if (startPos > 0)
                {
                    // Asks for bytes from startPos to the end, e.g. 300 bytes on disk request
                    // bytes=300-.
                    _request.AddRange((int)startPos);
                }
                _response = (HttpWebResponse)_request.GetResponse();
            }
            catch (WebException e)
            {
                if (e.Status == WebExceptionStatus.ProtocolError && startPos > 0 && ((HttpWebResponse)e.Response).StatusCode == HttpStatusCode.RequestedRangeNotSatisfiable)
                {
                    // A 416 to a resume request means the file is already complete; other HTTP
                    // errors (404...) go to the error path below.
                    isDone = true;
                    Close();
                    if (_onComplete != null)
                    {
                        _onComplete(true);
                    }
                    loading = false;
                }
                else
                {
                    Close();
                    Err("--" + e.Status.ToString() + "--", e, true);
                }
                return;
            }
            catch (Exception e)
            {
                Close();
                Err("--GetResponse--", e);
                return;
            }

            try
            {
                // ContentLength is what this response carries: the remaining part on a 206, or -1
                // when the server sends no length.
                countLength = _response.ContentLength;
                if (startPos > 0 && _response.StatusCode == HttpStatusCode.OK)
                {
                    // The server ignored the Range header and sends the whole file: write it from 0.
                    _fileStream.SetLength(0);
                    startPos = 0;
                }
                //断点续传时，如果HttpStatusCode不是206或者200，或者ContentLength<0，说明有问题
                if (startPos > 0 && _response.StatusCode != HttpStatusCode.PartialContent && _response.StatusCode != HttpStatusCode.OK || countLength < 0)
                {
                    // Closed first, so that the open file can be deleted.
                    Close();
                    if(File.Exists(saveFile))
                    {
                        File.Delete(saveFile);
                    }
                    Err("--ContentLength=" + countLength + ",fileLen=" + startPos, null, true);
                    
                    return;
                }
                // Reached only with a 206 on resume, a 200 written from 0, or a fresh request,
                // each with a known length. The seek below moves from position 0 by startPos, so
                // writing continues after the kept bytes; after a truncation it stays at 0.
                _responesStream = _response.GetResponseStream();
                //seek to the end of file
                _fileStream.Seek(startPos, SeekOrigin.Current);
            }
            catch (Exception e)
            {
                Close();
                Err("--GetResponseStream--", e, true);
                return;
            }
            // countLength becomes the full file size: e.g. 300 bytes kept plus a 206 of 700 gives
            // 1000, and the first progress report is (300, 1000).
            countLength += startPos;
            _bufferBytes = new byte[_bufferSize];
            currentLength = startPos;
            if (OnUpdateProcess != null)
            {
                OnUpdateProcess(
                    (int)startPos,
                    (int)countLength);
            }

        }

        /// <summary>
        /// 线程运行 需要传入readSleep = 1 来 保证下载速度
        /// </summary>
        public void ThreadRun()
        {
            // Keeps looping after the download ends, since Step returns at once while loading is
            // false; only Clear, by nulling uri, ends it.
            while (uri != null)
            {
                lock (lockObj)
                {
                    Step();
                }
                if (readSleep > 0)
                {
                    Thread.Sleep(readSleep);
                }
                
            }
        }


        public void Step()
        {
            if (!loading)
            {
                return;
            }
            // An error with a file already as long as the expected total becomes a success, e.g.
            // countLength 1000 and 1000 bytes on disk. A countLength of 0 never matches, because
            // fLen must be above 0.
            if (error != null && File.Exists(saveFile))
            {
                long fLen = Core.FileTool.GetFileSize(saveFile);
                if (fLen > 0 && countLength == fLen)
                {
                    isDone = true;
                    error = null;
                }
            }

            if (error != null)

            {
                // The report waits _loadGap + 1 Steps: with the default 30 and readSleep 300 ms,
                // 31 Steps come about 9.3 seconds after the error.
                if (_errorDelay++ == _loadGap)
                {

                    _errorDelay = 0;
                    Close();
                    if (_onComplete != null)
                    {
                        _onComplete(false);
                        loading = false;

                    }
                    // Reported after the completion so the error status is the last one set.
                    if (OnUpdateError != null)
                    {
                        OnUpdateError(error);
                    }
                }
            }
            else if (isDone)
            {
                // Close closes the file before _onComplete(true), so the callback sees the
                // complete file.
                Close();
                if (_onComplete != null)
                {
                    _onComplete(true);
                }
                loading = false;
            }
            else
            {
                Read();
            }

        }



        int ReadByLenth(byte[] buff, int offset, int size)
        {
            int curSize = 0;

            // Ticks are 100 ns, so the 300000 limit below is 30 ms between two reads.
            var preTick = DateTime.Now.Ticks;

            // size is capped at the buffer, and each Read asks only for what is left, so curSize
            // never passes size.
            size = Math.Min(_bufferSize, size); 
            int readStep = 0;
            int readCount = 0;
            while (curSize < size)
            {
                //读取时网络波动  在.net4.8中会发生报错 System.Net.WebException: 操作超时
                int realSize = _responesStream.Read(_bufferBytes, offset, size - curSize);
                readStep++;

                if (realSize <= 0)
                {
                    break;
                }
                readCount++;
                curSize += realSize;
                offset += realSize;

                var curTick = DateTime.Now.Ticks;
                var delta = curTick - preTick;
                preTick = curTick;
                // A slice ends when it is full, the stream is exhausted, a read came more than 30
                // ms after the previous one, or after 17 reads; e.g. 8 KiB chunks arriving quickly
                // end the slice at 136 KiB.
                if (delta > 300000 || readStep > 16)
                {
                    break;
                }

            }
            return curSize;
        }
        int Read()
        {
            int gzipLength = 0;

            if (currentLength < countLength)
            {
                try
                {
                    // Asks for no more than remains, e.g. countLength 1000 and currentLength 900
                    // ask for 100 bytes even though readSize is 256 KiB.
                    gzipLength = ReadByLenth(_bufferBytes, 0, Math.Min(readSize, (int)(countLength - currentLength)));


                }
                catch (WebException e)
                {


                    if (e.Status == WebExceptionStatus.Timeout)
                    {
                        Close();
                        Err("--Timeout--", e);
                    }
                    else
                    {
                        Close();
                        Err("--WebException--", e);
                    }
                }
                catch (Exception e)
                {
                    Close();
                    Err("--read--", e);
                }
                // A failed read closed the file: Step reports the error.
                if (error != null)
                {
                    return gzipLength;
                }
                if (gzipLength > 0)
                {
                    _fileStream.Write(_bufferBytes, 0, gzipLength);
                }
                // The length is taken from the file, which already holds the resumed part, so it
                // stays in the same units as countLength.
                currentLength = _fileStream.Length;
                if (OnUpdateProcess != null)
                {
                    OnUpdateProcess((int)currentLength, (int)countLength);
                }
                // isDone is only raised here; the next Step closes the file and calls _onComplete.
                if (currentLength >= countLength)
                {
                    isDone = true;
                }
            }
            else
            {
                // Nothing left to read, e.g. a response with ContentLength 0 on a fresh file; the
                // load ends at the next Step.
                isDone = true;
            }
            return gzipLength;
        }

        void Err(string str, Exception e , bool report = false)
        {

            // isDone is set too, but Step checks error first, so a failed load is only treated as
            // done when the file already has its full length.
            error = e != null ? str + e.GetType().FullName + "---" + e.Message + "\n" + e.StackTrace : str;
            string text = DateTime.Now.ToString("yyyy-MM-dd_HH-mm-ss") + ":\t" + error + "\n";
            isDone = true;
            return;

        }
        object lockObj = new object();

        public void Clear()
        {
            // Nulling uri ends ThreadRun's loop after the current Step; holding lockObj keeps this
            // from running in the middle of a Step.
            lock (lockObj)
            {
                Close();
                _onComplete = null;
                _bufferBytes = null;
                OnUpdateProcess = null;
                OnUpdateError = null;
                loading = false;
                uri = null;
                error = null;
                saveFile = null;
            }
        }
        public void Pause(bool val)
        {
            lock (lockObj)
            {
                // Only a change is acted on: Pause(true) while loading stops, Pause(false) while
                // paused resumes, and other calls return at once.
                if (loading != val)
                {
                    return;
                }
                loading = !val;
                // Pausing drops the connection; resuming runs FPointDown again, which reopens the
                // file and asks for the rest with a Range from its current length.
                Close();
                if (!val)
                {
                    FPointDown();
                }
            }
        }
        void Close()
        {
            // Each part is closed in turn; an exception is logged and the fields are still nulled,
            // so a second Close does nothing.
            try
            {
                if (_fileStream != null)
                {
                    _fileStream.Close();
                }
                if (_responesStream != null)
                {
                    _responesStream.Close();
                }
                if (_response != null)
                {
                    _response.Close();
                }
                if (_request != null)
                {
                    _request.Abort();
                }
            }
            catch (Exception e)
            {
                Logger.LogError(string.Format("WebLoader.Clear,msg={0}", e.Message));
            }


            _request = null;
            _response = null;
            _responesStream = null;
            _fileStream = null;
        }


    }
}
