/*
 * Moves a list of files between this machine and a device over FTP, using a Telnet shell on the
 * device to start and stop its FTP server, and reports progress either in a Progress dialog or on
 * the console. UploadFiles and DownloadFiles store their arguments in fields, hand the work to
 * UpDownloadWorker on a background thread, and then wait for it, either in the modal dialog or on
 * upDownloadFinished. The worker logs in over Telnet, starts the FTP server, runs the before hook,
 * connects, transfers each file and disconnects. In its finally block it runs the after hook,
 * stops the server and closes the shell. Errors from the worker and from failed transfers are kept
 * in LastError and thrown again on the calling thread.
 */
using System;
using System.IO;
using System.Net;
using System.Windows.Forms;
using System.Threading;
using System.Collections.Generic;
using Zallevia.Scan.Forms;
using Zallevia.Scan.Net;
using Zallevia.Scan.Net.FTP;
using Zallevia.Scan.Net.Utils;
using Zallevia.EditorSDK;
using Zallevia.Common.Translation;

namespace Zallevia.Scan.Services
{
    public class FtpFileService
    {
        /// <summary>
        /// Shell session on the device; every remote command, process check and kill goes through
        /// it, and Connected reports its state.
        /// </summary>
        protected readonly Telnet telnet;
        protected readonly MessageHandler messages;

        /// <summary>
        /// Result of the polling in ActivateProcess; it is only read there after the loop has
        /// ended.
        /// </summary>
        private bool processRunning;
        /// <summary>
        /// Set to false before a progress worker thread starts and to true to end its loop in
        /// ProgressWorker; the starting method then joins that thread.
        /// </summary>
        private bool stop;
        private readonly FtpClient ftp;
        /// <summary>
        /// Signalled at the end of UpDownloadWorker, but waited on only in console mode, where no
        /// dialog blocks the caller.
        /// </summary>
        private readonly AutoResetEvent upDownloadFinished;
        /// <summary>
        /// Console progress in tenths (0 to 10); WriteConsoleProgress prints a dot only when the
        /// new value is above it.
        /// </summary>
        private int lastProgress;

        /// <summary>
        /// These operation fields are overwritten by each UploadFiles or DownloadFiles call and
        /// read by the worker thread, so two transfers on one instance must not overlap.
        /// </summary>
        private string ipAddress;
        private List<ServiceFile> files;
        private string user;
        private string pwd;

        /// <summary>
        /// One-based index of the file being transferred, used with fileCount for the console
        /// "Overall" percentage.
        /// </summary>
        private uint currentFile;
        private uint fileCount;
        /// <summary>
        /// Stays null unless a transfer reports failure, so callers get null, not an empty list,
        /// when every file succeeded.
        /// </summary>
        private List<ServiceFile> notLoadedFiles;

        private Actions action;
        string ftpServerProcessName = "vsftpd";

        /// <summary>
        /// Name used both to check whether the FTP server runs and as the killall argument when
        /// stopping it.
        /// </summary>
        public string FtpServerProcessName
        {
            get
            { 
                return ftpServerProcessName; }
            set
            {
                ftpServerProcessName = value;
            }
        }

        string ftpServerStartCommand = "startftp";

        /// <summary>
        /// Shell command sent over Telnet to start the FTP server when its process is not found.
        /// </summary>
        public string FtpServerStartCommand
        {
            get
            { return ftpServerStartCommand; }
            set
            {
                ftpServerStartCommand = value;
            }
        }

         
        /// <summary>
        /// Reflects the Telnet session only, not the FTP connection.
        /// </summary>
        protected bool Connected
        {
            get { return telnet.Connected; }
        }

        protected Progress ProgressDialog
        {
            get;
            private set;
        }

        protected IEditorServiceProvider ServiceProvider
        {
            get;
            private set;
        }

        protected string Prompt
        {
            get;
            private set;
        }

        protected Exception LastError
        {
            get;
            set;
        }

        /// <summary>
        /// The used timeout while downloading the program to the device.
        /// </summary>
        /// <remarks>The timeout is specified in milliseconds.</remarks>
        public uint Timeout
        {
            // Connect and Disconnect pass this to the FTP client in whole seconds, so 15000
            // becomes 15 and any value below 1000 becomes 0.
            get;
            set;
        }

        /// <summary>
        /// When true, progress goes to the console and the caller waits on upDownloadFinished
        /// instead of showing ProgressDialog.
        /// </summary>
        public bool ConsoleMode
        {
            get;
            set;
        }

        public IWin32Window ParentWindow
        {
            get;
            set;
        }

        /// <summary>
        /// Initializes a new instance of the FtpFileService.
        /// </summary>
        /// <param name="serviceProvider">The provide to access services.</param>
        /// <param name="prompt">The prompt of a linux shell.</param>
        public FtpFileService(IEditorServiceProvider serviceProvider, string prompt)
        {
            ServiceProvider = serviceProvider;

            messages = new MessageHandler("FtpFileService");

            telnet = new Telnet();
            ftp = new FtpClient();
            ConsoleMode = false;

            ProgressDialog = new Progress();

            upDownloadFinished = new AutoResetEvent(false);
            Prompt = prompt;
        }

        /// <summary>
        /// Close the active session between the device and this instance.
        /// </summary>
        protected void TelnetClose()
        {
            telnet.Close();
        }

        /// <summary>
        /// Login to the device using the given values.
        /// </summary>
        /// <param name="hostname">The IP-Address or hostname of the duty.</param>
        /// <param name="user">The user name.</param>
        /// <param name="pwd">The password.</param>
        /// <param name="prompts">The prompt markers of a linux shell.</param>
        protected void TelnetLogin(string hostname, string user, string pwd, string[] prompts)
        {
            // An open session is reused as is, and no progress thread is started in that case.
            if (Connected)
            {
                return;
            }

            stop = false;

            // Runs the animated "waiting for connection" progress while the blocking login call
            // runs on this thread.
            var telnetThread = new Thread(TelnetLoginProgressWorker) { IsBackground = true };
            telnetThread.Start();

            messages.AddMessage(  Message.Types.Debug, "Telnet login ..." );

            try
            {
                telnet.Login(hostname, user, pwd, prompts, Timeout);
            }
            catch (Exception e)
            {
                messages.AddMessage( Message.Types.Debug, string.Format("Telnet login failed: {0}", e.Message) );

                // The progress thread is stopped and joined before closing, so it no longer
                // reports once the exception leaves.
                stop = true;
                telnetThread.Join();
                telnet.Close();
                // Whatever the login throws is wrapped, keeping only its message.
                throw new FtpFileServiceException(FtpFileServiceException.Errors.TelnetConnectionNotPossible, e.Message);
            }

            messages.AddMessage(Message.Types.Debug, "Telnet login successful ...");

            stop = true;
            telnetThread.Join();
        }

        /// <summary>
        /// Kills all active processes of the specified process name.
        /// </summary>
        /// <param name="process">The process name.</param>
        /// <remarks>This only works, if a telnet session is active (shared with this instance)</remarks>
        protected void KillAllProcesses(string process)
        {
            if (!Connected)
            {
                throw new FtpFileServiceException(FtpFileServiceException.Errors.TelnetNotConnected, "A telnet session is not established.");
            }

            // Sends killall with the name and returns without checking that the process ended.
            telnet.SendCommand(string.Format("killall {0}", process));
        }

        /// <summary>
        /// Activates the specified process remotly.
        /// </summary>
        /// <param name="processName">The process name.</param>
        /// <param name="activationCommand">The command used to start the process.</param>
        protected void ActivateProcess(string processName, string activationCommand)
        {
            stop = false;
            // Reset so that a result from an earlier call cannot leak into this one.
            processRunning = false;

            if (!Connected)
            {
                throw new FtpFileServiceException(FtpFileServiceException.Errors.TelnetNotConnected, "A telnet session is not established.");
            }
            
            // The process name is passed as the thread argument so the progress text can include
            // it.
            var ftpThread = new Thread(ProcessActivationProgressWorker) { IsBackground = true };
            ftpThread.Start( processName );

            try
            {
                if (!telnet.IsProcessRunning(processName))
                {
                    telnet.SendCommand(activationCommand);

                    // When the process is not running, it is checked at most four times with three
                    // 500 ms pauses, so about 1.5 s of waiting in all before giving up.
                    uint i = 3;
                    while (!(processRunning = telnet.IsProcessRunning(processName)) && (i != 0))
                    {
                        Thread.Sleep(500);
                        i--;
                    }
                }
                else
                {
                    processRunning = true;
                }
            }
            finally
            {
                // Runs even when a Telnet call throws, so the progress thread never outlives this
                // method.
                stop = true;
                ftpThread.Join();
            }

            // An exception thrown by the Telnet calls above leaves before this check; only a timed
            // out wait reaches it.
            if (!processRunning)
            {
                throw new FtpFileServiceException(FtpFileServiceException.Errors.ProcessNotStarted, string.Format("A timeout occured while trying to start the process '{0}'.", processName));
            }
        }

        /// <summary>
        /// Connects to the ftp server of the device.
        /// </summary>
        /// <param name="ipAddress">The ip-address of the device.</param>
        /// <param name="user">THe user name.</param>
        /// <param name="pwd">The password.</param>
        protected void Connect(string ipAddress, string user, string pwd)
        {
            // The progress handler is attached only while the connect call runs; if Connect
            // throws, the removal below is skipped.
            ftp.ConnectionProgress += FtpConnectionProgress;

            messages.AddMessage(Message.Types.Debug, "Trying to connect to the ftp server ...");
            ftp.Connect(ipAddress, user, pwd, (int)(Timeout / 1000), true);

            ftp.ConnectionProgress -= FtpConnectionProgress;

            if (!ftp.Connected)
            {
                messages.AddMessage(Message.Types.Debug, "NOT connected to the ftp server ...");
                // The FTP client's last error text becomes the WebException message.
                throw new WebException(ftp.GetLastError());
            }

            messages.AddMessage(Message.Types.Debug, "Connected to the ftp server ...");
        }

        /// <summary>
        /// Disconnects from the ftp server of the device.
        /// </summary>
        /// <param name="ipAddress">The ip-address of the device.</param>
        /// <param name="user">THe user name.</param>
        /// <param name="pwd">The password.</param>
        protected void Disconnect(string ipAddress, string user, string pwd)
        {
            ftp.ConnectionProgress += FtpConnectionProgress;

            messages.AddMessage(Message.Types.Debug, "Trying to disconnect from the ftp server ...");
            ftp.Disconnect(ipAddress, user, pwd, (int)(Timeout / 1000));

            ftp.ConnectionProgress -= FtpConnectionProgress;

            // Staying connected after the disconnect call counts as a failure and throws.
            if (ftp.Connected)
            {
                messages.AddMessage(Message.Types.Debug, "STILL connected to the ftp server ...");
                throw new WebException(ftp.GetLastError());
            }

            messages.AddMessage(Message.Types.Debug, "Disconnected from the ftp server ...");
        }

        /// <summary>
        /// Activates the ftp server on the device.
        /// </summary>
        protected void StartFTPServer()
        {
            ActivateProcess(FtpServerProcessName, FtpServerStartCommand);
        }

        protected virtual void OnBeforeUploadingFiles(string ipAddress, string user, string pwd)
        {
        }

        protected virtual void OnBeforeDownloadingFiles(string ipAddress, string user, string pwd)
        {
        }
        /// <summary>
        /// Kills the ftp server process on the device.
        /// </summary>
        protected void StopFTPServer()
        {
            // A translated status text is shown before the kill, so the user sees that the server
            // is being stopped.
            string stopFtpServerString = ServiceProvider.TransTable.Translate("DeactivatingFTP");

            if (!ConsoleMode)
            {
                ProgressDialog.CurrentAction = stopFtpServerString;
            }
            else
            {
                Console.WriteLine();
                Console.WriteLine(stopFtpServerString);
            }

            // Throws FtpFileServiceException when no Telnet session is open.
            KillAllProcesses(FtpServerProcessName);
        }

        protected virtual void OnAfterUploadingFiles(bool connected, bool success)
        {
        }

        protected virtual void OnAfterDownloadingFiles(bool connected, bool success)
        {
        }

        public void UploadFiles(string ipAddress, string user, string pwd, List<ServiceFile> files, out List<ServiceFile> notUploadedFiles)
        {
            // Clearing the shared fields here keeps results of an earlier transfer out of this
            // one.
            action = Actions.Upload;
            notLoadedFiles = null;

            this.ipAddress = ipAddress;
            this.user = user;
            this.pwd = pwd;
            this.files = files;

            LastError = null;

            // The thread is not started here in dialog mode; it is given to ProgressDialog along
            // with this instance.
            var thread = new Thread(UpDownloadWorker) { IsBackground = true };

            if (!ConsoleMode)
            {
                ProgressDialog.SetWorkerThread(thread, this);
                ProgressDialog.StartPosition = FormStartPosition.CenterParent;

                // ShowDialog is modal, so this line returns only after the worker's finally block
                // closes the dialog.
                ProgressDialog.ShowDialog(ParentWindow);

            }
            else
            {
                thread.Start();

                upDownloadFinished.WaitOne();
            }

            // Read only after the worker has finished, so the list is complete.
            notUploadedFiles = notLoadedFiles;

            if (LastError != null)
            {
                // The worker's exception is thrown again on the caller's thread, after the out
                // value has been set.
                throw LastError;
            }
        }

        /// <summary>
        /// Same flow as UploadFiles; only the action differs, and with it the transfer direction
        /// and hooks the worker uses.
        /// </summary>
        public void DownloadFiles(string ipAddress, string user, string pwd, List<ServiceFile> files, out List<ServiceFile> notDownloadedFiles)
        {
            action = Actions.Download;
            notLoadedFiles = null;

            this.ipAddress = ipAddress;
            this.user = user;
            this.pwd = pwd;
            this.files = files;

            LastError = null;

            var thread = new Thread(UpDownloadWorker) { IsBackground = true };

            if (!ConsoleMode)
            {
                ProgressDialog.SetWorkerThread(thread, this);
                ProgressDialog.StartPosition = FormStartPosition.CenterParent;

                ProgressDialog.ShowDialog(ParentWindow);
            }
            else
            {
                thread.Start();

                upDownloadFinished.WaitOne();
            }

            notDownloadedFiles = notLoadedFiles;

            if (LastError != null)
            {
                throw LastError;
            }
        }

        private void WriteConsoleProgress(double progress)
        {
            // For example, with lastProgress 2, a progress of 0.25 gives 2 and prints nothing,
            // while 0.34 gives 3, prints one dot and stores 3; a jump of several tenths still
            // prints only one dot.
            if ((int)(progress * 10) > lastProgress)
            {
                lastProgress = (int)(progress * 10);

                Console.Write(".");
            }
        }

        private void FtpConnectionProgress(object sender, FtpClientConnectionProgressEventArgs args)
        {
            string FtpConnectionProgressString = ServiceProvider.TransTable.Translate("WaitingForWithParamConnection", "FTP");

            // In dialog mode the label and sub action bar are updated on every event; in console
            // mode the Started and Finished events print text, and other events add dots.
            if (!ConsoleMode)
            {
                ProgressDialog.CurrentAction = FtpConnectionProgressString;
                ProgressDialog.SetProgressBarSubActionPercentage(args.Progress);
                ProgressDialog.SubActionPercent = args.Progress;
            }
            else
            {
                if (args.Started)
                {
                    // Reset so the dots for this connection attempt start from zero.
                    lastProgress = 0;

                    Console.WriteLine();

                    Console.Write(FtpConnectionProgressString);
                }
                else if (args.Finished)
                {
                    Console.WriteLine();

                    Console.WriteLine(args.Connected ? ServiceProvider.TransTable.Translate("ConnectedToDevice") : ServiceProvider.TransTable.Translate("NotConnectedWithDevice"));
                }
                else
                {
                    WriteConsoleProgress(args.Progress * 10);
                }
            }
        }

        /// <summary>
        /// Shared by the Telnet login and process activation progress threads, which call it
        /// repeatedly while they wait.
        /// </summary>
        protected void OnProgress(FtpFileDownloadEventArgs.States state, string action, double progressValue)
        {
            if (!ConsoleMode)
            {
                ProgressDialog.CurrentAction = action;
                ProgressDialog.SetProgressBarSubActionPercentage(progressValue);
                ProgressDialog.SubActionPercent = progressValue;
            }
            else
            {
                // A start state opens a new console line with the label; every other state only
                // adds dots after it.
                if ((state == FtpFileDownloadEventArgs.States.StartTelnetLogin) || (state == FtpFileDownloadEventArgs.States.StartProcessActivation))
                {
                    lastProgress = 0;

                    Console.WriteLine();

                    Console.Write(action);
                }
                else
                {
                    WriteConsoleProgress(progressValue);

                    // Math.Round gives 1 for values from just above 0.5 up to 1.5, so from about
                    // 0.6 onward lastProgress is reset on each tick and the next tick can print a
                    // dot again.
                    if (Math.Round(progressValue) == 1)
                    {
                        lastProgress = 0;
                    }
                }
            }
        }

        private void UpDownloadProgress(object sender, FtpClientUpDownloadEventArgs args)
        {
            // A failed file is recorded with its local path and host name, whether or not an
            // exception came with it.
            if (!args.Successful)
            {
                if (notLoadedFiles == null)
                {
                    notLoadedFiles = new List<ServiceFile>();
                }

                notLoadedFiles.Add(new ServiceFile { Path = args.FilePath, Uri = args.HostFileName });

                if (args.Exception != null)
                {
                    // Only the most recent exception is kept; the caller rethrows it after the
                    // worker ends.
                    LastError = args.Exception;
                }
            }

            if (args.Finished)
            {
                if (ConsoleMode)
                {
                    Console.CursorLeft = 0;
                    // The overall figure is currentFile out of fileCount; for example, file 2 of 4
                    // shows 50, and the current figure turns a progress of 0.37 into 37.
                    Console.Write(string.Format("Overall: {0}, Current: {1}    ", (int)(currentFile / (double)fileCount * 100), (int)(args.Progress * 100)));
                }
            }
            else if (args.Started)
            {
                if (!ConsoleMode)
                {
                    if (action == Actions.Download)
                    {
                        // In dialog mode the label uses the file name, while the debug message and
                        // the console text use the full file path.
                        ProgressDialog.CurrentAction = ServiceProvider.TransTable.Translate("FileDownloadWithParam", args.FileName);

                        messages.AddMessage(Message.Types.Debug, string.Format("Downloading file {0} ...", args.FilePath));
                    }
                    else
                    {
                        ProgressDialog.CurrentAction = ServiceProvider.TransTable.Translate("FileUploadWithParam", args.FileName);

                        messages.AddMessage(Message.Types.Debug, string.Format("Uploading file {0} ...", args.FilePath));
                    }
                }
                else
                {
                    Console.WriteLine();

                    if (action == Actions.Download)
                    {
                        Console.WriteLine(ServiceProvider.TransTable.Translate("FileDownloadWithParam", args.FilePath));
                    }
                    else
                    {
                        Console.WriteLine(ServiceProvider.TransTable.Translate("FileUploadWithParam", args.FilePath));
                    }
                }
            }
            else
            {
                if (!ConsoleMode)
                {
                    ProgressDialog.SetProgressBarSubActionPercentage(args.Progress);
                    ProgressDialog.SubActionPercent = args.Progress;
                }
                else
                {
                    // Setting CursorLeft to 0 overwrites the same console line on each event; the
                    // trailing spaces clear digits left by a longer earlier line.
                    Console.CursorLeft = 0;
                    Console.Write(string.Format("Overall: {0}, Current: {1}    ", (int)(currentFile / (double)fileCount * 100), (int)(args.Progress * 100)));
                }
            }
        }

        private void UpDownloadWorker(object param)
        {
            int actionCount;
            bool connected;
            MethodInvoker close = null;

            // One step each for the setup and the connect, one per file, and one at the end, so 4
            // files give 7 steps.
            actionCount = files.Count + 3;
            currentFile = 1;
            fileCount = (uint)files.Count;

            connected = false;

            if (!ConsoleMode)
            {
                ProgressDialog.ActionMaxValue = actionCount;
                ProgressDialog.ActionMinValue = 0;
                ProgressDialog.ActionValue = 0;
            }

            try
            {
                // Telnet login comes first because starting the FTP server and the hooks all send
                // shell commands.
                TelnetLogin(ipAddress, user, pwd, new[] { Prompt });
                StartFTPServer();
                // The before hook runs once the FTP server is running and before the FTP client
                // connects.
                if (action == Actions.Download)
                {
                    OnBeforeDownloadingFiles(ipAddress, user, pwd);
                }
                else
                {
                    OnBeforeUploadingFiles(ipAddress, user, pwd);
                }

                if (!ConsoleMode)
                {
                    ProgressDialog.ActionValue += 1;
                    ProgressDialog.ActionPercent = (double)ProgressDialog.ActionValue / (double)actionCount;
                }

                // Connect throws if the FTP login fails, which skips all transfers and goes to the
                // catch block.
                Connect(ipAddress, user, pwd);
                connected = Connected;

                if (!ConsoleMode)
                {
                    ProgressDialog.ActionValue += 1;
                    ProgressDialog.ActionPercent = (double)ProgressDialog.ActionValue / (double)actionCount;
                }

                // Attached only for the file loop, so per file progress and failures go to
                // UpDownloadProgress; the finally block detaches it.
                ftp.Progress += UpDownloadProgress;

                foreach (ServiceFile file in files)
                {
                    // A custom handler replaces the default transfer for that file and gets the
                    // FTP client and credentials.
                    if (file.CustomHandler != null)
                    {
                        file.CustomHandler(ftp, file, user, pwd);
                    }
                    else
                    {
                        // Direction is seen from the device: Download sends the local file to the
                        // device with ftp.Upload, and Upload fetches it from the device with
                        // ftp.Download.
                        if (action == Actions.Download)
                        {
                            ftp.Upload(file.Path, file.Uri, user, pwd, false, true);
                        }
                        else
                        {
                            ftp.Download(file.Path, file.Uri, user, pwd, true);
                        }
                    }

                    if (!ConsoleMode)
                    {
                        ProgressDialog.ActionValue += 1;
                        ProgressDialog.ActionPercent = (double)ProgressDialog.ActionValue / (double)actionCount;
                    }

                    // Increments after the transfer, so the overall figure shown while file n is
                    // moving is based on n.
                    currentFile++;
                }

                if (connected)
                {
                    Disconnect(ipAddress, user, pwd);
                }
            }
            catch (Exception e)
            {
                // A failure in any step, from Telnet login to the last file, ends up here and
                // becomes the error the caller rethrows.
                LastError = e;
                messages.AddMessage(Message.Types.Error, "Error on the UpDownloadWorker thread", 0, e);

                // The FTP session is closed if it is still open; an error from that attempt is
                // only logged and does not replace LastError.
                if (ftp.Connected)
                {
                    try
                    {
                        Disconnect(ipAddress, user, pwd);
                    }
                    catch (Exception disconnectError)
                    {
                        messages.AddMessage(Message.Types.Error, "Error on the UpDownloadWorker thread", 0, disconnectError);
                    }
                }
            }
            finally
            {
                // The after hook runs even when a step failed, with success meaning no error was
                // stored, including failed file transfers that carried an exception.
                if (action == Actions.Download)
                {
                    OnAfterDownloadingFiles(connected, LastError == null);
                }
                else
                {
                    OnAfterUploadingFiles(connected, LastError == null);
                }
                // Cleanup keys off the shell session's state, so the server is stopped and the
                // shell is closed whenever the session is still open.
                if (Connected)
                {
                    StopFTPServer();
                }

                // The final step counts only when the connection flag was set, but the overall bar
                // is set to 100 percent regardless of how many steps were counted.
                if (connected && !ConsoleMode)
                {
                    ProgressDialog.ActionValue += 1;
                    ProgressDialog.ActionPercent = 1;
                }

                if (ftp != null)
                {
                    ftp.Progress -= UpDownloadProgress;
                }

                if (Connected)
                {
                    TelnetClose();
                }

                // The dialog is closed through BeginInvoke because this code runs on the
                // background worker thread, not the thread that owns the dialog.
                if (!ConsoleMode)
                {
                    ProgressDialog.BeginInvoke(close ?? (close = () => ProgressDialog.Close()));
                }
                else
                {
                    // Releases the caller waiting in console mode; this is the last step, so all
                    // results are set by then.
                    upDownloadFinished.Set();
                }
            }
        }

        private void ProgressWorker(FtpFileDownloadEventArgs.States state, string action)
        {
            // Counts up by 0.1 every 100 ms; after eleven steps it is just above 1 and restarts at
            // 0, so the bar cycles about every 1.1 s until stop is set.
            double progressValue = 0;

            while (!stop)
            {
                if (progressValue > 1)
                {
                    progressValue = 0;
                }

                OnProgress(state, action, progressValue);

                progressValue += 0.1;

                Thread.Sleep(100);
            }
        }

        /// <summary>
        /// Telnet login progress.
        /// </summary>
        private void TelnetLoginProgressWorker()
        {
            var telnetLoginProgressString = ServiceProvider.TransTable.Translate("WaitingForWithParamConnection", "Telnet");

            // The start state is sent once, so a console run begins a new labelled line before the
            // dots.
            OnProgress(FtpFileDownloadEventArgs.States.StartTelnetLogin, telnetLoginProgressString, 0);
            ProgressWorker(FtpFileDownloadEventArgs.States.TelnetLogin, telnetLoginProgressString);
        }

        /// <summary>
        /// Process activation progress.
        /// </summary>
        /// <param name="processName">The name of the process being activated.</param>
        private void ProcessActivationProgressWorker(object processName)
        {
            // The process name arrives as an object because it comes from the thread start
            // argument.
            var processActivationProgressString = ServiceProvider.TransTable.Translate("WaitingForProcessActivationWithParam", processName);

            OnProgress(FtpFileDownloadEventArgs.States.StartProcessActivation, processActivationProgressString, 0);

            ProgressWorker(FtpFileDownloadEventArgs.States.ProcessActivationProgress, ServiceProvider.TransTable.Translate("WaitingForProcessActivationWithParam", processName));
        }

        private enum Actions
        {
            Upload,
            Download
        }
    }
}
