/*
 * Wraps an inner FTP client with background threads for connecting and transfers, reporting
 * through two delegate fields. Connect stores the credentials and timeout in a shared parameter
 * object and runs ConnectionWorker on its own thread or inline, while ProgressWorker emits
 * elapsed-time fractions until that attempt ends. Upload and Download pass a parameter object to
 * FileWorker, which sizes the file, raises a start event, calls DoUpload or DoDownload and always
 * raises a finish event. UploadDirectory repeats DoUpload per file. All workers write failures to
 * one shared Error string, and uploads share a locked cache of remote directories that Connect
 * clears.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading;

namespace Zallevia.Scan.Net.FTP {
  using Sys = Zallevia.Sys.Net.FtpClient;

  public class FtpClient
  {
    /// <summary>
    /// Host, User, Pwd and Timeout are written by Connect; Error is the single last-error slot that
    /// every worker resets or overwrites.
    /// </summary>
    private class FtpClientParameters
    {
      public string Host { get; set; }
      public string User { get; set; }
      public string Pwd { get; set; }
      public string Error { get; set; }
      /// <summary>
      /// In seconds: both ConnectionWorker and ProgressWorker multiply it by 1000.
      /// </summary>
      public int Timeout { get; set; }
    }

    /// <summary>
    /// Here Host carries the URI passed to Upload, Download or UploadDirectory, not the connect
    /// host.
    /// </summary>
    private class FtpClientThreadParameters : FtpClientParameters
    {
      public string File { get; set; }
      public string Directory { get; set; }
      public bool Recursive { get; set; }
      public bool Backup { get; set; }
      public bool Upload { get; set; }
    }

    /// <summary>
    /// Invoked on the worker thread unless sync is used; handlers receive the same args object
    /// repeatedly during a transfer and may set Successful to false to reject it.
    /// </summary>
    public EventHandler<FtpClientUpDownloadEventArgs> Progress;
    /// <summary>
    /// Fraction events always come from the progress thread; the final connected-flag event comes
    /// from the connection thread or, with sync, the caller.
    /// </summary>
    public EventHandler<FtpClientConnectionProgressEventArgs> ConnectionProgress;

    /// <summary>
    /// Shared by all operations, so GetLastError returns whichever operation wrote Error last.
    /// </summary>
    private readonly FtpClientParameters connectionParameters;
    /// <summary>
    /// Non-null only while an asynchronous connect runs; it keeps ProgressWorker looping and makes
    /// a second Connect call return early.
    /// </summary>
    private Thread connectionThread;
    /// <summary>
    /// Plays the role of connectionThread for synchronous connects, keeping ProgressWorker looping
    /// until the inline connect returns.
    /// </summary>
    private bool doProgress;
    private readonly Sys.FtpClient client;
    /// <summary>
    /// Remote directories already known to exist; only the keys matter, and every access is locked
    /// because uploads may run on several threads.
    /// </summary>
    private readonly Dictionary<string, int> knownPaths = new Dictionary<string, int> ();

    /// <summary>
    /// Attempts per transfer and per size query; with 0 or less DoUpload makes no attempt and
    /// throws its IOException, and DoDownload returns without doing anything.
    /// </summary>
    public int Retry { get; set; }
    public int Timeout { get; set; }
    private const int SleepTime = 100;
    /// <summary>
    /// Set to true before the connect attempt, so it reads true while connecting and drops back to
    /// false only if Connect throws.
    /// </summary>
    public bool Connected { get; private set; }

    public FtpClient()
    {
      Retry = 3;
      this.connectionParameters = new FtpClientParameters ();
      this.connectionThread = null;
      Timeout = 5000;
      // Being virtual and called from the constructor, an override runs before the derived class's
      // own constructor body has executed.
      this.client = CreateInnerClient ();
    }

    protected virtual Sys.FtpClient CreateInnerClient()
    {
      return new Sys.FtpClient ();
    }

    /// <summary>
    /// Lets a subclass mark a remote directory as existing so DoUpload skips the DirectoryExists
    /// and CreateDirectory calls for it.
    /// </summary>
    protected void RegisterKnownPath(string path)
    {
      lock (knownPaths)
        knownPaths [path] = 0;
    }

    /// <summary>
    /// Emits one event per 100 ms tick as ticks over the timeout; with a 5 second timeout maxTime
    /// is 5000, the first fraction is 100/5000 = 0.02 and it reaches 1.0 after 50 ticks.
    /// </summary>
    private void ProgressWorker ()
    {
      int connectionBase = SleepTime;
      int maxTime = connectionParameters.Timeout * 1000;
      if (this.ConnectionProgress != null)
        this.ConnectionProgress (this, new FtpClientConnectionProgressEventArgs ());
      while ((this.connectionThread != null) || this.doProgress) {
        if (this.ConnectionProgress != null) {
          // Past the timeout no further fractions are raised, but the loop keeps running until the
          // connect attempt finishes; with a timeout of 0 no fraction is ever raised.
          if (connectionBase <= maxTime) {
            var ev = new FtpClientConnectionProgressEventArgs (1.0 / maxTime * connectionBase);
            connectionBase += SleepTime;
            this.ConnectionProgress (this, ev);
          }
          Thread.Sleep (SleepTime);
        }
      }
    }

    /// <summary>
    /// Connected is cleared only if the inner disconnect succeeds; either way an event reports the
    /// resulting state.
    /// </summary>
    public void Disconnect ()
    {
      try {
        client.Disconnect ();
        Connected = false;
      } catch (Exception ex) {
        connectionParameters.Error = ex.Message;
      }
      if (this.ConnectionProgress != null)
        this.ConnectionProgress (this, new FtpClientConnectionProgressEventArgs (Connected));
    }

    private void ConnectionWorker ()
    {
      client.Credentials = new NetworkCredential (connectionParameters.User, connectionParameters.Pwd);
      client.ConnectTimeout = connectionParameters.Timeout * 1000;
      client.Host = connectionParameters.Host;

      // Optimistically true so the final event reports success unless the catch below resets it.
      Connected = true;
      try {
        client.Connect ();
      } catch (Exception ex) {
        connectionParameters.Error = ex.Message;
        Connected = false;
      } finally {
        // Clearing the thread in finally ends ProgressWorker's loop in asynchronous mode and
        // allows Connect to be called again, even when connecting failed.
        this.connectionThread = null;
      }
      if (this.ConnectionProgress != null)
        this.ConnectionProgress (this, new FtpClientConnectionProgressEventArgs (Connected));
    }

    public string GetLastError ()
    {
      return this.connectionParameters.Error;
    }

    public void Connect(string host, string user, string pwd, int timeout)
    {
      this.Connect(host, user, pwd, timeout, false);
    }
    /// <summary>
    /// Timeout is in seconds; with sync true the call blocks until the connect attempt and the
    /// progress thread have both ended.
    /// </summary>
    public void Connect (string host, string user, string pwd, int timeout, bool sync)
    {
      if (this.connectionThread != null)
        return;
      this.connectionParameters.Host = host;
      this.connectionParameters.User = user;
      this.connectionParameters.Pwd = pwd;
      this.connectionParameters.Timeout = timeout;

      // A new connection may reach a different server, so cached directory knowledge is dropped.
      lock (this.knownPaths)
        this.knownPaths.Clear ();
      // The connection thread is assigned before the progress thread starts, so ProgressWorker's
      // loop condition already sees it as non-null.
      if (sync == false)
        this.connectionThread = new Thread (ConnectionWorker) { IsBackground = true };
      else
        this.doProgress = true;
      var progressThread = new Thread (ProgressWorker) { IsBackground = true };
      progressThread.Start ();

      // Clearing doProgress after the inline connect lets ProgressWorker leave its loop before
      // Join waits on it.
      if (sync == true) {
        this.ConnectionWorker ();
        this.doProgress = false;
        progressThread.Join ();
      } else {
        this.connectionThread.Start ();
      }
    }

    /// <summary>
    /// Makes up to retry calls, sleeping 100 ms between them, and rethrows the last failure; retry
    /// 3 means at most three queries and two sleeps.
    /// </summary>
    private long GetFileSize (string path, int retry)
    {
      while (retry > 0) {
        try {
          var ret = this.client.GetFileSize (path);
          // The inner client's -1 is turned into an exception so a missing file is retried like
          // any other failure.
          if (ret == -1)
            throw new Sys.FtpException ("File not found!");
          return ret;
        } catch (Exception) {
          retry--;
          if (retry == 0)
            throw;
          Thread.Sleep (SleepTime);
        }
      }
      // Reached only when retry starts at 0 or less.
      return 0;
    }

    /// <summary>
    /// Uploads each listed file until it succeeds, then raises a single finished event describing
    /// the last file attempted.
    /// </summary>
    private void DirectoryUploadWorker(object uploadParameters)
    {
      var p = (FtpClientThreadParameters)uploadParameters;
      var files = Files.GetFiles(p.Host, p.Directory, p.Recursive ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly);

      FileInfo fi = null;
      int currentFile = 1;

      // Reset first because Successful in the final event is judged by Error still being empty.
      this.connectionParameters.Error = String.Empty;
      try {
        foreach (var file in files) {
          bool done = false;
          while (!done) {
            fi = new FileInfo (file.File);
            try {
            this.DoUpload (file.File, file.Uri, p.Backup, files.Count, currentFile);
            currentFile++;
            done = true;
            } catch (IOException ex) {
              this.connectionParameters.Error = ex.Message;
              throw;
            } catch (Exception) {
              try {
                this.client.Rename (GetRemotePathFromURI (file.Uri), String.Format ("{0}.accessviolation", fi.Name));
              } catch (Exception ex2) {
                this.connectionParameters.Error = ex2.Message;
                throw;
              }
            }
          }
        }
      } catch (Exception ex) {
        this.connectionParameters.Error = ex.Message;
      }

      // The final event always reports file 1 of 1, with the length and name of the last file
      // attempted, or 0 and empty when no file was tried.
      var ev = new FtpClientUpDownloadEventArgs
            (
              fi != null ? fi.Length : 0,
              1,
              1 )
      {
        FilePath = fi != null ? fi.FullName : String.Empty,
        HostFileName = String.Format("{0}/{1}", p.Host, fi != null ? fi.Name : String.Empty ),
        Finished = true,
        Successful = (connectionParameters.Error == String.Empty)
      };

      if (this.Progress != null)
        this.Progress (this, ev);
    }

    /// <summary>
    /// Drops everything up to and including the first slash or backslash, so "host/dir/a.txt"
    /// becomes "dir/a.txt"; with no separator, or one only at the end, the input is returned
    /// unchanged.
    /// </summary>
    private string GetRemotePathFromURI(string uri)
    {
      int idx = uri.IndexOfAny (new[] { '\\', '/' });
      if (idx < 0)
        return uri;
      idx++;
      if (uri.Length <= idx)
        return uri;
      return uri.Substring (idx);
    }

    /// <summary>
    /// Returns at once; completion is reported only through the Progress event with Finished set.
    /// </summary>
    public void UploadDirectory(string directory, string uri, string user, string pwd, bool recursive, bool backup)
    {
      var p = new FtpClientThreadParameters
      {
        Upload = true,
        Directory = directory,
        Host = uri,
        User = user,
        Pwd = pwd,
        Recursive = recursive,
        Backup = backup
      };

      var thread = new Thread (DirectoryUploadWorker) { IsBackground = true };
      thread.Start (p);      
    }

    /// <summary>
    /// Raises at most two events: a start event if sizing succeeds, then always a finish event
    /// whose Successful and Exception reflect the first failure.
    /// </summary>
    private void FileWorker(object threadParameters)
    {
      FtpClientUpDownloadEventArgs e;
      Exception te = null;

      connectionParameters.Error = String.Empty;
      var p = (FtpClientThreadParameters)threadParameters;
      long size;
      try {
        // Uploads take the local file length, downloads the remote size with retries; a failure
        // here skips the transfer entirely.
        if (p.Upload) {
          var fileInfo = new FileInfo (p.File);
          size = fileInfo.Length;
        } else {
          size = this.GetFileSize (this.GetRemotePathFromURI (p.Host), this.Retry);
        }
      } catch (Exception ex) {
        size = 0;
        te = ex;
        connectionParameters.Error = ex.Message;
      }

      if (te == null) {
        // CurrentSize is set to the full size, so Progress on this start event reads 1.
        e = new FtpClientUpDownloadEventArgs
          (
           size,
           1,
           1)
        {
          FilePath = p.File,
            CurrentSize = size,
            HostFileName = p.Host,
            Started = true,
            Finished = false,
            Successful = (connectionParameters.Error == String.Empty)
          };
        try {
          if (this.Progress != null)
            this.Progress (this, e);
          if (p.Upload)
            this.DoUpload (p.File, p.Host, p.Backup, 1, 1);
            else
              this.DoDownload (p.File, p.Host, 1, 1);
        } catch (Exception ex) {
          System.Diagnostics.Debug.WriteLine(String.Format("FileWorker (2): {0}", ex));
          te = ex;
          e.Exception = ex;
          connectionParameters.Error = ex.Message;
        }
      }

      e = new FtpClientUpDownloadEventArgs
        (
         size,
         1,
         1 )
      {
        FilePath = p.File,
          CurrentSize = size,
          HostFileName = p.Host,
          Started = false,
          Finished = true,
          Exception = te,
          Successful = te == null
      };

      if (this.Progress != null)
        this.Progress (this, e);
    }

    public void Upload (string file, string uri, string user, string pwd, bool backup)
    {
      this.Upload(file, uri, user, pwd, backup, false);
    }

    /// <summary>
    /// With sync true the transfer and both events run on the caller's thread and return before the
    /// call does.
    /// </summary>
    public void Upload (string file, string uri, string user, string pwd, bool backup, bool sync)
    {
      var p = new FtpClientThreadParameters
      {
        Upload = true,
        File = file,
        Host = uri,
        User = user,
        Pwd = pwd,
        Backup = backup
      };

      if (sync == true)
      {
        this.FileWorker(p);
      }
      else
      {
        var thread = new Thread(FileWorker) { IsBackground = true };
        thread.Start(p);
      }
    }

    /// <summary>
    /// Returns "&lt;name&gt;.bck", or "&lt;name&gt;(1).bck", "&lt;name&gt;(2).bck" and so on, for
    /// the first name not present on the server.
    /// </summary>
    private string GetNotExistingBackupFile (string rootedFileName)
    {
      string backupFileName = String.Format ("{0}.bck", rootedFileName);
      int i = 0;
      for (;;) {
        // Only -1 counts as absent; an exception from the probe propagates to DoUpload and counts
        // as a failed attempt.
        if (this.client.GetFileSize (backupFileName) == -1)
          return backupFileName;
        i++;
        backupFileName = String.Format ("{0}({1}).bck", rootedFileName, i);
      }
    }

    /// <summary>
    /// Each attempt reopens the local file, optionally moves an existing remote file to a backup
    /// name, ensures the parent directory exists, then copies in 2048-byte chunks, raising Progress
    /// after each chunk.
    /// </summary>
    private void DoUpload (string file, string uri, bool backup, int fileCount, int currentFile)
    {
      Stream remoteOut = null;
      FileStream fs = null;
      FtpClientUpDownloadEventArgs progress = null;
      int retry = this.Retry;
      bool isSuccessful = false;
      while ((isSuccessful == false) && (retry > 0)) {
        try {
          var uploadFileInfo = new FileInfo (file);
          fs = uploadFileInfo.OpenRead ();
          var remotePath = GetRemotePathFromURI (uri);
          // The backup rename receives only the local file name, not the remote path.
          if (backup == true && this.client.GetFileSize (remotePath) != -1)
            this.client.Rename (remotePath, GetNotExistingBackupFile (uploadFileInfo.Name));

          var idx = remotePath.LastIndexOfAny(new[]{'/','\\'});
          // A separator at position 0, as in "/a.txt", means the file sits at the root and no
          // directory is checked.
          if (idx > 0) {
            var directory = remotePath.Substring (0, idx);
            // The check and the insert share one lock so two concurrent uploads into the same
            // directory do not both try to create it.
            lock (knownPaths) {
              if (knownPaths.ContainsKey (directory) == false && client.DirectoryExists (directory) == false)
                this.client.CreateDirectory (directory, true);
              this.knownPaths[directory] = 0;
            }
          }

          remoteOut = this.client.OpenWrite (remotePath, Zallevia.Sys.Net.FtpClient.FtpDataType.Binary);
          var readBuf = new byte[2048];
          progress = new FtpClientUpDownloadEventArgs
           (
            uploadFileInfo.Length,
            fileCount,
            currentFile )
          {
            FilePath = file,
            HostFileName = uri
          };
          int read;
          while ((read = fs.Read (readBuf, 0, 2048)) > 0) {
            remoteOut.Write (readBuf, 0, read);
            progress.IncreaseSize (read);
            if (this.Progress != null)
              this.Progress (this, progress);
          }
          // Successful starts true in the constructor, so this is false only if a Progress handler
          // rejected the transfer.
          isSuccessful = progress.Successful;
        } catch (Exception ex) {
          Thread.Sleep (SleepTime);
          // retry is decremented only in finally, so on the last attempt it is still 1 here and
          // the failure is rethrown.
          if (retry == 1) {
            Console.WriteLine();
            Console.WriteLine(ex);
            throw;
          }
        } finally {
          if (remoteOut != null) {
            try {
              remoteOut.Close ();
            } catch {
            }
          }
          if (fs != null) {
            try {
              fs.Close ();
            } catch {
            }
          }
          // Post-processing runs only after the streams are closed and the copy was accepted;
          // returning false makes this attempt count as failed.
          if (isSuccessful == true)
            isSuccessful = this.DoUploadPostProcessing(file, uri, backup, fileCount, currentFile);
          // With Retry 3, the first failure leaves retry at 2 and logs "Retry 1", since Retry -
          // retry = 3 - 2.
          retry--;
          if ((retry > 0) && (isSuccessful == false)) {
            Console.WriteLine ();
            Console.WriteLine ("Retry {0}: {1}", Retry - retry, uri);
          }
          // This extra event is skipped for the last file of a batch, which includes every
          // single-file upload since those pass 1 and 1.
          if (this.Progress != null && progress != null && !(fileCount == currentFile))
            this.Progress (this, progress);
        }
      }
      // Every attempt streamed, but post-processing refused each one.
      if (isSuccessful == false)
        throw new IOException (String.Format ("Upload of {0} failed after {1} attempts.", uri, this.Retry));
    }

    /// <summary>
    /// Hook for subclasses; the default accepts every upload.
    /// </summary>
    protected virtual bool DoUploadPostProcessing(string file, string uri, bool backup, int fileCount, int currentFile)
    {
      return true;
    }

    public void Download (string file, string uri, string user, string pwd)
    {
      this.Download (file, uri, user, pwd, false);
    }

    /// <summary>
    /// Download overwrites or creates the local file; with sync true everything runs on the
    /// caller's thread.
    /// </summary>
    public void Download (string file, string uri, string user, string pwd, bool sync)
    {
      var p = new FtpClientThreadParameters
      {
        Upload = false,
        File = file,
        Host = uri,
        User = user,
        Pwd = pwd
      };

      if (sync) {
        this.FileWorker (p);
      } else {
        var thread = new Thread (FileWorker) { IsBackground = true };
        thread.Start (p);
      }
    }

    private void DoDownload (string file, string uri, int fileCount, int currentFile)
    {
      Stream remoteInput = null;
      FileStream fs = null;
      int retry = this.Retry;
      bool isSuccessful = false;
      while ((isSuccessful == false) && (retry > 0)) {
        try {
          var remotePath = GetRemotePathFromURI (uri);
          // GetFileSize retries on its own, so one download attempt may make up to Retry size
          // queries.
          var maxSize = GetFileSize (remotePath, this.Retry);
          remoteInput = this.client.OpenRead (remotePath, Zallevia.Sys.Net.FtpClient.FtpDataType.Binary);
          // FileMode.Create truncates any existing local file on each attempt.
          fs = new FileStream (file, FileMode.Create);
          var readBuffer = new byte[2048];
          var progress = new FtpClientUpDownloadEventArgs
           (
            maxSize,
            fileCount,
            currentFile )
          {
            FilePath = file,
            HostFileName = uri
          };
          // When the inner client returns no stream, the attempt leaves an empty local file and
          // still counts as successful unless a handler objects.
          if (remoteInput != null) {
            int read;
            while ((read = remoteInput.Read (readBuffer, 0, 2048)) > 0) {
              // Counting stops at the remote size so Progress never exceeds 1, while any extra
              // bytes are still written to disk.
              if ((progress.CurrentSize + read) <= maxSize) {
                progress.IncreaseSize (read);
              }
              fs.Write (readBuffer, 0, read);
              if (this.Progress != null)
                this.Progress (this, progress);
            }
          }
          isSuccessful = progress.Successful;
        } catch (Exception ex) {
          Thread.Sleep (SleepTime);
          if (retry == 1) {
            Console.WriteLine();
            Console.WriteLine(ex);
            throw;
          }
        } finally {
          // Exceptions from all but the last attempt are swallowed after a 100 ms pause; the last
          // one is rethrown once this finally block has closed both streams.
          retry--;
          if ((retry > 0) && (isSuccessful == false)) {
            Console.WriteLine();
            Console.WriteLine("Retry {0}: {1}", Retry - retry, uri);
          }
          if (fs != null) {
            try {
              fs.Close ();
            } catch {
            }
          }
          if (remoteInput != null) {
            try {
              remoteInput.Close ();
            } catch {
            }
          }
        }
      }
    }
  }
}
