/*
 * Runs a batch of FTP file transfers on a background worker thread while the calling thread blocks
 * until the batch ends. UploadFiles and DownloadFiles copy the host, credentials and file list
 * into instance fields, start UpDownloadWorker and wait on an AutoResetEvent. The worker calls the
 * virtual before-hook, connects, transfers each file or hands it to its CustomHandler, disconnects
 * and then calls the after-hook. Client file events go to UpDownloadProgress, which tracks failed
 * files and the latest error, raises Progress and writes percentages to the console. Once the
 * worker signals, the caller receives the failed-file list and any recorded error is rethrown.
 */
using Zallevia.Scan.Interfaces;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading;
using Zallevia.Data;
using Zallevia.EditorSDK;
using Zallevia.Scan.Net.FTP;
using Zallevia.Common.Logging;
using System.Reflection;

namespace Zallevia.Scan.Services
{
    /// <summary>
    /// Subclasses extend the flow through the virtual hooks and CreateInnerClient; each step
    /// counted in CurrentStep against MaxSteps feeds the overall progress computed by
    /// FtpFileServiceBaseEventArgs.
    /// </summary>
    public class FtpFileServiceBase : IFtpService
    {
        /// <summary>
        /// Divided by 1000 before it is passed to the FTP client's Connect; PlcFtpTelnetServiceBase
        /// passes it unchanged to the Telnet login.
        /// </summary>
        public uint Timeout { get; set; }

        /// <summary>
        /// Files that failed to transfer, matched case-insensitively on both Path and Uri.
        /// </summary>
        private class ServiceFileList
        {
            public void Clear()
            {
                list.Clear();
            }
            /// <summary>
            /// Returns a copy, so the list handed to the caller does not change with later edits to
            /// this one.
            /// </summary>
            public List<ServiceFile> GetList()
            {
                var res = new List<ServiceFile>(list);
                return res;
            }

            /// <summary>
            /// Does not check for an existing entry, so a file reported as failed twice is listed
            /// twice.
            /// </summary>
            public void Add(string path, string uri)
            {
                list.Add(new ServiceFile { Path = path, Uri = uri });
            }

            /// <summary>
            /// Removes only the first matching entry.
            /// </summary>
            public void Remove(string path, string uri)
            {
                ServiceFile serviceFile;
                if(Contains(path, uri, out serviceFile))
                {
                    list.Remove(serviceFile);
                }
            }

            public bool Contains(string path, string uri)
            {
                ServiceFile serviceFile;
                return Contains(path, uri, out serviceFile);
            }

            /// <summary>
            /// Compares ToUpperInvariant on both sides, so C:\Data\A.TXT matches c:\data\a.txt when
            /// the URIs also match; stored and given values must be non-null or ToUpperInvariant
            /// throws.
            /// </summary>
            private bool Contains(string path, string uri, out ServiceFile serviceFile)
            {
                serviceFile = null;
                foreach(var f in list)
                {
                    if(f.Path.ToUpperInvariant() == path.ToUpperInvariant() && 
                        f.Uri.ToUpperInvariant() == uri.ToUpperInvariant())
                    {
                        serviceFile = f;
                        return true;
                    }
                }
                return false;
            }

            private readonly List<ServiceFile> list = new List<ServiceFile>();
        }

        /// <summary>
        /// The ToString of the current value becomes the action text of each progress event.
        /// </summary>
        public enum Action
        {
            Connecting,
            Connected,
            Disconnecting,
            Disconnected,
            Upload,
            Download
        }

        /// <summary>
        /// Connect, Disconnect and each file add one step, and subclasses add their own; reset to 0
        /// at the start of each transfer.
        /// </summary>
        protected uint CurrentStep { get; set; }
        /// <summary>
        /// Set only through IncreaseMaxSteps, so it only grows; it is the denominator of the
        /// overall progress.
        /// </summary>
        protected uint MaxSteps { get; private set; }

        /// <summary>
        /// 1-based index of the file being transferred; together with fileCount it gives the
        /// console's overall percentage.
        /// </summary>
        private uint currentFile;
        private uint fileCount;
        /// <summary>
        /// Exceptions from failed file events, so a later success for the same file can drop one
        /// error and expose the previous one.
        /// </summary>
        private Stack<Exception> errorStack = new Stack<Exception>();

        /// <summary>
        /// Transfer arguments copied in by UploadFiles or DownloadFiles for the worker thread to
        /// read.
        /// </summary>
        private List<ServiceFile> files;
        private string user;
        private string pwd;
        private string ipAddress;

        private Action currentAction;
        /// <summary>
        /// Requested transfer direction; currentAction instead follows the connection stage for
        /// progress text.
        /// </summary>
        private Action command;

        /// <summary>
        /// Collects OK and ERROR messages under the name FtpFileService; AddMessage forwards to it.
        /// </summary>
        private readonly MessageHandler messages;
        /// <summary>
        /// Set by the worker's innermost finally block, releasing the caller blocked in UploadFiles
        /// or DownloadFiles.
        /// </summary>
        private readonly AutoResetEvent upDownloadFinished;
        /// <summary>
        /// Created once through CreateInnerClient and reused for every transfer of this instance.
        /// </summary>
        private readonly FtpClient ftp;

        /// <summary>
        /// Recreated at the start of each transfer and filled from client file events.
        /// </summary>
        private ServiceFileList notLoadedFiles;

        /// <summary>
        /// Cleared at the start of a transfer, then set to the worker's exception or the latest
        /// failed-file exception; the caller rethrows it when it is non-null.
        /// </summary>
        public Exception LastError { get; set; }

        protected IEditorServiceProvider ServiceProvider { get; private set; }
        protected int LastProgress { get; set; }

        protected ILogger Logger { get; private set; }

        public event EventHandler<FtpFileServiceBaseEventArgs> Progress;

        /// <summary>
        /// CreateInnerClient is virtual and called here, so an override runs before the derived
        /// class's constructor body.
        /// </summary>
        public FtpFileServiceBase(IEditorServiceProvider serviceProvider)
        {
            FTPServerRunning = false;
            ServiceProvider = serviceProvider;
            messages = new MessageHandler("FtpFileService");
            ftp = CreateInnerClient();
            upDownloadFinished = new AutoResetEvent(false);
            Connected = false;            
            Logger = LoggerFactory.GetLogger(MethodBase.GetCurrentMethod().DeclaringType.FullName);
        }

        protected virtual FtpClient CreateInnerClient()
        {
            return new FtpClient();
        }

        /// <summary>
        /// Set by Connect and Disconnect in this class; PlcFtpTelnetServiceBase overrides it with
        /// the Telnet connection state.
        /// </summary>
        public virtual bool Connected { get; private set; }

        public bool FTPServerRunning { get; protected set; }
        public virtual void StartFTPServer(string ipAddress, string user, string pwd) { }
        public virtual void StopFTPServer() { }

        /// <summary>
        /// Blocks until the worker finishes. MaxSteps grows by 4 plus the file count, e.g. 3 files
        /// add 7. notUploadedFiles is assigned before any recorded error is thrown.
        /// </summary>
        public void UploadFiles(string ipAddress, string user, string pwd, List<ServiceFile> files, out List<ServiceFile> notUploadedFiles)
        {
            command = Action.Upload;
            currentAction = command;
            notLoadedFiles = new ServiceFileList();
            this.ipAddress = ipAddress;
            this.user = user;
            this.pwd = pwd;
            this.files = files;
            LastError = null;
            CurrentStep = 0;
            IncreaseMaxSteps(4 + (uint)files.Count);
            errorStack.Clear();
            // A background thread, so it does not keep the process alive if the application exits.
            Thread worker = new Thread(UpDownloadWorker) { IsBackground = true, Name = "FtpFileService(Upload)(UpdownloadWorker)" };                        
            worker.Start(this);
            // Waits with no timeout; the worker sets the event in its finally block on success and
            // on failure alike.
            upDownloadFinished.WaitOne();
            notUploadedFiles = notLoadedFiles.GetList();
            // Rethrows the worker's exception object on the calling thread, so errors from the
            // worker reach the caller.
            if (LastError != null) throw LastError;
        }

        /// <summary>
        /// Same sequence as UploadFiles with the Download command; only the command, thread name
        /// and out parameter differ.
        /// </summary>
        public void DownloadFiles(string ipAddress, string user, string pwd, List<ServiceFile> files, out List<ServiceFile> notDownloadedFiles)
        {
            command = Action.Download;
            currentAction = command;
            notLoadedFiles = new ServiceFileList();
            this.ipAddress = ipAddress;
            this.user = user;
            this.pwd = pwd;
            this.files = files;
            LastError = null;
            CurrentStep = 0;
            IncreaseMaxSteps(4 + (uint)files.Count);
            errorStack.Clear();
            Thread worker = new Thread(UpDownloadWorker) { IsBackground = true, Name = "FtpFileService(Download)(UpdownloadWorker)" };
            worker.Start(this);
            upDownloadFinished.WaitOne();
            notDownloadedFiles = notLoadedFiles.GetList();
            if (LastError != null) throw LastError;
        }

        protected void IncreaseMaxSteps(uint steps)
        {
            MaxSteps += steps;
        }

        /// <summary>
        /// These hooks run on the worker thread: the before-hooks ahead of Connect,
        /// OnAfterConnected after it, and the after-hooks in the finally block with whether a
        /// connection was made and whether LastError is null; an exception from a before-hook skips
        /// the connection and becomes LastError.
        /// </summary>
        protected virtual void OnBeforeUploadingFiles(string ipAddress, string user, string pwd) { }
        protected virtual void OnBeforeDownloadingFiles(string ipAddress, string user, string pwd) { }
        protected virtual void OnAfterConnected(string ipAddress, string user, string pwd) { }
        protected virtual void OnAfterUploadingFiles(bool connected, bool success) { }
        protected virtual void OnAfterDownloadingFiles(bool connected, bool success) { }

        /// <summary>
        /// Counts one step, reports Connecting, connects with the connection-progress handler
        /// attached only for this call, and throws a WebException with the client's last error if
        /// the client is not connected afterwards.
        /// </summary>
        protected void Connect(string ipAddress, string user, string pwd)
        {
            CurrentStep++;
            ftp.ConnectionProgress += FtpConnectionProgress;
            AddMessage(MessageType.OK, "Trying to connect to the ftp server ...", 0, null);
            currentAction = Action.Connecting;
            OnProgress(new FtpFileServiceBaseEventArgs(this.currentAction.ToString(), CurrentStep, MaxSteps));
            // Integer division truncates, so a Timeout of 15000 gives 15 and 500 gives 0.
            ftp.Connect(FtpPortSetting.Host(ipAddress), user, pwd, (int)(Timeout / 1000), true);
            ftp.ConnectionProgress -= FtpConnectionProgress;
            if (!ftp.Connected)
            {
                currentAction = Action.Disconnected;
                AddMessage(MessageType.OK, "NOT connected to the ftp server ...", 0, null);
                throw new WebException(ftp.GetLastError());
            }
            Connected = true;
            this.currentAction = Action.Connected;
            OnProgress(new FtpFileServiceBaseEventArgs(this.currentAction.ToString(), CurrentStep, MaxSteps));
            AddMessage(MessageType.OK, "Connected to the ftp server ...", 0, null);
        }

        /// <summary>
        /// Mirrors Connect: throws a WebException if the client still reports a connection; on
        /// success the final event carries sub-progress 1.
        /// </summary>
        protected void Disconnect()
        {
            CurrentStep++;
            ftp.ConnectionProgress += FtpConnectionProgress;
            AddMessage(MessageType.OK, "Trying to disconnect from the ftp server ...", 0, null);
            currentAction = Action.Disconnecting;
            OnProgress(new FtpFileServiceBaseEventArgs(this.currentAction.ToString(), CurrentStep, MaxSteps));
            ftp.Disconnect();
            ftp.ConnectionProgress -= FtpConnectionProgress;
            if (ftp.Connected)
            {
                currentAction = Action.Connected;
                AddMessage(MessageType.OK, "STILL connected to the ftp server ...", 0, null);
                throw new WebException(ftp.GetLastError());
            }
            Connected = false;
            currentAction = Action.Disconnected;
            OnProgress(new FtpFileServiceBaseEventArgs(this.currentAction.ToString(), CurrentStep, MaxSteps, 1));
            AddMessage(MessageType.OK, "Disconnected from the ftp server ...", 0, null);            
        }

        /// <summary>
        /// Turns client connection events into console output: Started resets the dot counter and
        /// prints the waiting text, Finished prints the outcome, and any other event raises
        /// Progress and may print a dot.
        /// </summary>
        private void FtpConnectionProgress(object sender, FtpClientConnectionProgressEventArgs args)
        {
            var translationTable = this.ServiceProvider.TransTable;
            var waitingForConnection = translationTable.Translate("WaitingForWithParamConnection", "FTP");
            if (!args.Started && !args.Finished)
            {
                OnProgress(new FtpFileServiceBaseEventArgs(this.currentAction.ToString(), CurrentStep, MaxSteps, args.Progress));
            }
            if (args.Started)
            {
                this.LastProgress = 0;
                SystemInstances.MessageService.WriteLine();
                SystemInstances.MessageService.Write(waitingForConnection);
            }
            else
            {
                if (args.Finished)
                {
                    SystemInstances.MessageService.WriteLine();
                    SystemInstances.MessageService.WriteLine(args.Connected ? translationTable.Translate("ConnectedToDevice") : translationTable.Translate("NotConnectedWithDevice"));
                }
                else
                {
                    // args.Progress is multiplied by 10 here and again inside
                    // WriteConsoleProgress, so each dot stands for an increase of at least 0.01.
                    this.WriteConsoleProgress(args.Progress * 10);
                }
            }
        }

        protected void AddMessage(MessageType type, string message, int protocolErrors, Exception exception)
        {
            messages.AddMessage(type, message, protocolErrors, exception);            
        }
          
        /// <summary>
        /// Prints at most one dot per call, when the value times 10, truncated, exceeds
        /// LastProgress; e.g. 0.35 gives 3, so with LastProgress 2 one dot is printed and
        /// LastProgress becomes 3, while a jump to 0.9 still prints a single dot.
        /// </summary>
        protected void WriteConsoleProgress(double progress)
        {
            if ((int)(progress * 10) > LastProgress)
            {
                LastProgress = (int)(progress * 10);
                SystemInstances.MessageService.Write(".");
            }
        }

        /// <summary>
        /// Raises Progress synchronously on the reporting thread; during a transfer this is the
        /// worker or a helper thread.
        /// </summary>
        protected virtual void OnProgress(FtpFileServiceBaseEventArgs args)
        {
            if (Progress != null) Progress(this, args);            
        }

        #region private  methods

        /// <summary>
        /// Thread body for one transfer. Every exception is caught, stored in LastError and added
        /// to the messages, so the caller learns of a failure only through LastError.
        /// </summary>
        private void UpDownloadWorker(object ftpServiceBase)
        {
            Logger.Info(string.Format("{0}: ----- FTP service START ----- ", DateTime.Now.ToLongTimeString()));
            // Starts at 1 and advances after each file, so currentFile minus 1 counts the files
            // already finished.
            currentFile = 1;
            fileCount = (uint)files.Count;
            var isConnected = false;
            try
            {
                if (command == Action.Download)
                    OnBeforeDownloadingFiles(ipAddress, user, pwd);
                else
                    OnBeforeUploadingFiles(ipAddress, user, pwd);

                Logger.Info(string.Format("{0}: Connecting to FTP server ...", DateTime.Now.ToLongTimeString()));
                Connect(ipAddress, user, pwd);
                Logger.Info(string.Format("{0}: FTP server connected.", DateTime.Now.ToLongTimeString()));
                // Read after Connect so the after-hooks learn whether a connection was made; it
                // stays false if the before-hook or Connect throws. In PlcFtpTelnetServiceBase
                // this reads the Telnet state.
                isConnected = Connected;
                OnAfterConnected(ipAddress, user, pwd);
                // Subscribed only after connecting and removed in the innermost finally, so file
                // events reach UpDownloadProgress only during this transfer.
                ftp.Progress += UpDownloadProgress;

                foreach (var file in files)
                {
                    CurrentStep++;
                    // A CustomHandler replaces both the built-in transfer and the local folder
                    // creation for that file.
                    if (file.CustomHandler != null)
                    {
                        file.CustomHandler(ftp, file, user, pwd);
                    }
                    else
                    {
                        var localDir = Path.GetDirectoryName(file.Path);
                        // Creates the local folder of file.Path first; CreateDirectory does
                        // nothing when the folder already exists.
                        Directory.CreateDirectory(localDir);
                        OnProgress(new FtpFileServiceBaseEventArgs(Action.Download.ToString(), Path.GetFileName(file.Path), CurrentStep, MaxSteps, 0));                        
                        if (command == Action.Download)
                            ftp.Upload(file.Path, file.Uri, user, pwd, false, true);
                        else
                            ftp.Download(file.Path, file.Uri, user, pwd, true);
                    }
                    currentFile++;
                }

                // An exception anywhere in the loop skips the remaining files and the disconnect.
                if (isConnected)
                {
                    Logger.Info(string.Format("{0}: Disconnecting from FTP server ...", DateTime.Now.ToLongTimeString()));
                    Disconnect();
                }
            }
            catch (Exception ex)
            {
                LastError = ex;
                AddMessage(MessageType.ERROR, "Error on the UpDownloadWorker thread", 0, ex);                
            }
            finally
            {
                // The after-hook has its own try, so an exception from it is only logged and
                // cannot prevent the unsubscribe and the Set below.
                try
                {
                    if (command == Action.Download)
                        OnAfterDownloadingFiles(isConnected, LastError == null);
                    else
                        OnAfterUploadingFiles(isConnected, LastError == null);
                }
                catch (Exception ex)
                {
                    Logger.Error("Exception occured", ex);
                }
                finally
                {
                    if (ftp != null)
                        ftp.Progress -= UpDownloadProgress;

                    // Must run on every path, otherwise the caller waits forever.
                    upDownloadFinished.Set();
                    Logger.Info(string.Format("{0}: ----- FTP service END ----- ", DateTime.Now.ToLongTimeString()));
                }
            }
        }

        /// <summary>
        /// Handles client file events. A failure adds the file to notLoadedFiles and pushes its
        /// exception; a later success for a listed file removes it, pops one exception and makes
        /// the next one, or null, the LastError.
        /// </summary>
        private void UpDownloadProgress(object sender, FtpClientUpDownloadEventArgs args)
        {
            if (!args.Successful)
            {
                notLoadedFiles.Add(args.FilePath, args.HostFileName);
                if (args.Exception != null)
                {
                    errorStack.Push(args.Exception);
                    LastError = args.Exception;
                }
            }
            else
            {
                if (notLoadedFiles.Contains(args.FilePath, args.HostFileName))
                {
                    notLoadedFiles.Remove(args.FilePath, args.HostFileName);
                    errorStack.Pop();
                    LastError = errorStack.Count ==0 ? null : errorStack.Peek();
                }
            }

            if (args.Finished)
            {
                // Example: currentFile 3 of fileCount 4 with args.Progress 0.25 gives "Overall:
                // 50, Current: 25"; the trailing spaces cover the end of longer earlier text.
                var text = string.Format("Overall: {0}, Current: {1}    ", (int)((currentFile-1) / (double)fileCount * 100), (int)(args.Progress * 100));                 
                try
                {
                    // Moving the cursor to column 0 rewrites the same console line; if setting the
                    // cursor throws, the text goes onto a new line instead.
                    SystemInstances.MessageService.CursorLeft = 0;
                    SystemInstances.MessageService.Write(text);
                }
                catch (Exception)
                {
                    SystemInstances.MessageService.WriteLine(text);
                }
            }
            else
            {
                // A started file is announced both in the messages and on a fresh console line.
                if (args.Started)
                {
                    var translationTable = this.ServiceProvider.TransTable;
                    var text = this.command == Action.Download
                                   ? translationTable.Translate("FileDownloadWithParam", args.FilePath)
                                   : translationTable.Translate("FileUploadWithParam", args.FilePath);
                    
                    AddMessage(MessageType.OK, text, 0, null);
                    SystemInstances.MessageService.WriteLine();
                    SystemInstances.MessageService.WriteLine(text);
                }
                else
                {
                    OnProgress(new FtpFileServiceBaseEventArgs(Action.Download.ToString(), string.Format("{0}", args.FileName), this.CurrentStep, this.MaxSteps, args.Progress));
                    var text = string.Format("Overall: {0}, Current: {1}    ", (int)((currentFile-1) / (double)fileCount * 100), (int)(args.Progress * 100));
                    try
                    {
                        SystemInstances.MessageService.CursorLeft = 0;
                        SystemInstances.MessageService.Write(text);
                    }
                    catch (Exception)
                    {
                        SystemInstances.MessageService.WriteLine(text);
                    }
                }
            }
        }

        #endregion
    }
}
