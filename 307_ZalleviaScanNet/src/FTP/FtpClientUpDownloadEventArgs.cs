/*
 * Mutable progress record for one transfer, with size and file count fixed at construction and the
 * current byte count advanced by IncreaseSize. The transfer code keeps raising the same instance
 * as bytes arrive, so handlers see it change. Successful starts true and stays so unless a handler
 * or the sender clears it. FilePath is not stored; it is split into directory and name on set and
 * rebuilt on get.
 */
using System;
using System.IO;

namespace Zallevia.Scan.Net.FTP {
  public class FtpClientUpDownloadEventArgs : EventArgs {
    private readonly int fileCount;
    private readonly long maxSize;

    public FtpClientUpDownloadEventArgs (long maxSize, int fileCount, int currentFile)
    {
      this.fileCount = fileCount;
      this.maxSize = maxSize;
      this.CurrentFile = currentFile;
      this.CurrentSize = 0;
      this.Successful = true;
      this.Finished = false;
      this.Started = false;
      this.Exception = null;
    }

    public Exception Exception {
      get;
      set;
    }

    /// <summary>
    /// 1024 of 4096 bytes gives 0.25; the equality check returns 1 when both are 0 instead of
    /// dividing zero by zero.
    /// </summary>
    public double Progress {
      get {
        if (this.CurrentSize == this.maxSize)
          return 1;
        return (double)this.CurrentSize / (double)this.maxSize;
      }
    }

    public long CurrentSize {
      get;
      set;
    }

    public long MaxSize {
      get {
        return this.maxSize;
      }
    }

    public int FileCount {
      get {
        return this.fileCount;
      }
    }

    public int CurrentFile {
      get;
      set;
    }

    /// <summary>
    /// Setting null leaves both parts null, and Path.Combine then throws on the next read.
    /// </summary>
    public string FilePath {
      get {
        return Path.Combine(FileDirectory, FileName);
      }
      set {
        FileDirectory = Path.GetDirectoryName(value);
        FileName = Path.GetFileName(value);
      }
    }

    public string FileName {
      get;
      set;
    }

    public string FileDirectory {
      get;
      set;
    }

    public string HostFileName {
      get;
      set;
    }

    public bool Finished {
      get;
      set;
    }

    public bool Started {
      get;
      set;
    }

    public bool Successful {
      get;
      set;
    }

    /// <summary>
    /// Internal, so only this assembly advances the count; callers pass the number of bytes just
    /// transferred.
    /// </summary>
    internal void IncreaseSize (long size)
    {
      this.CurrentSize += size;
    }

    public override string ToString ()
    {
      return String.Format("File: {0}, CurrentFile: {1}, MaxFile: {2}, MaxSize: {3}, Current: {4}",
        this.FilePath, CurrentFile, this.FileCount, this.MaxSize, this.CurrentSize);
    }
  }
}
