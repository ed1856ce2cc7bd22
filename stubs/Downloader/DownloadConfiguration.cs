// Stand-in for the Downloader library's DownloadConfiguration and RequestConfiguration (the library
// is not served): the settings Downloader_DownloadConfigurationWrap.cs reads and writes, each change
// raised through PropertyChanged. DownloadService honours them where it can (see DownloadService.cs).
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Downloader
{
    /// <summary>Request settings slot of a configuration; the project only stores and passes it.</summary>
    public class RequestConfiguration
    {
    }

    public class DownloadConfiguration : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        int _bufferBlockSize = 8192, _chunkCount = 1, _maxTryAgainOnFailover = 5, _parallelCount = 1, _timeout = 10000;
        bool _checkDiskSize, _parallelDownload, _rangeDownload, _clearPackageOnFailure, _reserveStorage;
        long _maximumBytesPerSecond, _rangeLow, _rangeHigh, _minimumSizeOfChunking = 512, _maximumMemoryBufferBytes;
        RequestConfiguration _requestConfiguration = new RequestConfiguration();

        void Set<T>(ref T field, T value, [CallerMemberName] string name = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
                return;
            field = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }

        /// <summary>Bytes read from the response per read call.</summary>
        public int BufferBlockSize { get => _bufferBlockSize; set => Set(ref _bufferBlockSize, value); }
        public bool CheckDiskSizeBeforeDownload { get => _checkDiskSize; set => Set(ref _checkDiskSize, value); }
        /// <summary>Number of byte ranges the file is split into when the server accepts ranges.</summary>
        public int ChunkCount { get => _chunkCount; set => Set(ref _chunkCount, value); }
        /// <summary>Speed limit of the whole download; 0 or less means no limit.</summary>
        public long MaximumBytesPerSecond { get => _maximumBytesPerSecond; set => Set(ref _maximumBytesPerSecond, value); }
        /// <summary>The limit's share for each chunk running at once.</summary>
        public long MaximumSpeedPerChunk => MaximumBytesPerSecond <= 0 ? 0
            : MaximumBytesPerSecond / System.Math.Max(1, ParallelDownload ? System.Math.Min(ChunkCount, ParallelCount) : 1);
        /// <summary>Retries of a failed chunk, each resuming where it stopped.</summary>
        public int MaxTryAgainOnFailover { get => _maxTryAgainOnFailover; set => Set(ref _maxTryAgainOnFailover, value); }
        public bool ParallelDownload { get => _parallelDownload; set => Set(ref _parallelDownload, value); }
        public int ParallelCount { get => _parallelCount; set => Set(ref _parallelCount, value); }
        /// <summary>Download only bytes RangeLow..RangeHigh (inclusive; RangeHigh 0 or less = to the end).</summary>
        public bool RangeDownload { get => _rangeDownload; set => Set(ref _rangeDownload, value); }
        public long RangeLow { get => _rangeLow; set => Set(ref _rangeLow, value); }
        public long RangeHigh { get => _rangeHigh; set => Set(ref _rangeHigh, value); }
        public RequestConfiguration RequestConfiguration { get => _requestConfiguration; set => Set(ref _requestConfiguration, value); }
        /// <summary>Milliseconds to wait for an answer or for the next bytes.</summary>
        public int Timeout { get => _timeout; set => Set(ref _timeout, value); }
        /// <summary>Delete the file when the download fails or is cancelled.</summary>
        public bool ClearPackageOnCompletionWithFailure { get => _clearPackageOnFailure; set => Set(ref _clearPackageOnFailure, value); }
        /// <summary>Files smaller than this are not split into chunks.</summary>
        public long MinimumSizeOfChunking { get => _minimumSizeOfChunking; set => Set(ref _minimumSizeOfChunking, value); }
        public bool ReserveStorageSpaceBeforeStartingDownload { get => _reserveStorage; set => Set(ref _reserveStorage, value); }
        /// <summary>Stored only: bytes go straight to the file, never held beyond one read buffer.</summary>
        public long MaximumMemoryBufferBytes { get => _maximumMemoryBufferBytes; set => Set(ref _maximumMemoryBufferBytes, value); }

        /// <summary>A copy of every setting, without the original's PropertyChanged listeners.</summary>
        public object Clone()
        {
            var copy = (DownloadConfiguration)MemberwiseClone();
            copy.PropertyChanged = null;
            return copy;
        }
    }
}
