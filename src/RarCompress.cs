using System;
using System.IO;
using System.Linq;
using System.Threading;
using SharpCompress.Archives;
using SharpCompress.Common;

/// <summary>
/// Extracts every file of an archive (rar, zip, 7z, tar...) through SharpCompress, reporting
/// progress as (bytes extracted, total bytes of the files). An archive that cannot be read throws.
/// </summary>
public class RarCompress
{
    volatile bool _stop;

    /// <param name="sleep">毫秒 每个文件解压后的间隔时间</param>
    /// <param name="isOverWrite">false keeps files that already exist in toPath</param>
    public void DeCompress(string file, string toPath, Action<int, int> progress, int sleep = 10, bool isOverWrite = true)
    {
        using (var archive = ArchiveFactory.Open(file))
        {
            var entries = archive.Entries.Where(e => !e.IsDirectory).ToList();
            long total = entries.Sum(e => Math.Max(0, e.Size));
            long done = 0;
            Directory.CreateDirectory(toPath);
            var options = new ExtractionOptions { ExtractFullPath = true, Overwrite = true };
            progress?.Invoke(0, (int)total);
            foreach (var entry in entries)
            {
                // A stopped extractor stays stopped; the next extraction uses a new one.
                if (_stop)
                {
                    return;
                }
                if (isOverWrite || !File.Exists(Path.Combine(toPath, entry.Key)))
                {
                    entry.WriteToDirectory(toPath, options);
                }
                done += Math.Max(0, entry.Size);
                progress?.Invoke((int)done, (int)total);
                if (sleep > 0)
                {
                    Thread.Sleep(sleep);
                }
            }
        }
    }

    /// <summary>Ends the extraction after the file being written.</summary>
    public void Stop()
    {
        _stop = true;
    }
}
