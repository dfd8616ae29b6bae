/*
 * Extends the FTP transfer with a Telnet session around it. The before-hooks log in over Telnet
 * and poll until one of FtpServerProcessNames is reported running; the after-hooks, only when
 * connected, run the stop step and close the session. Each blocking Telnet call has a background
 * thread beside it that raises animated progress until a volatile stop flag is set and the thread
 * is joined. The constructor adds four steps to MaxSteps for this work.
 */
using Zallevia.Scan.Interfaces;
using System;
using System.Collections.Generic;
using System.Threading;
using Zallevia.Data;
using Zallevia.EditorSDK;
using Zallevia.Scan.Net.Utils;

namespace Zallevia.Scan.Services
{
    public class PlcFtpTelnetServiceBase : FtpFileServiceBase, IPlcFtpTelnetService
    {
        /// <summary>
        /// Candidate process names; the first one reported running becomes FoundProcessName.
        /// </summary>
        public string[] FtpServerProcessNames { get; protected set; }
        /// <summary>
        /// The single prompt that StartFTPServer passes to the Telnet login.
        /// </summary>
        public string Prompt { get; protected set; }
        protected string FoundProcessName { get; private set; }

        /// <summary>
        /// Read by the animation threads and set by the waiting thread, hence volatile.
        /// </summary>
        private volatile bool stop;

        /// <summary>
        /// Set by the flag overloads of UploadFiles and DownloadFiles; protected so derived classes
        /// can read them.
        /// </summary>
        protected bool _killCodeSysRuntime;
        protected bool _startCodeSysRuntime;

        /// <summary>
        /// One Telnet client per instance; its Connected state is the Connected of this class.
        /// </summary>
        protected readonly Telnet telnet;

        public PlcFtpTelnetServiceBase(IEditorServiceProvider serviceProvider)
            : base(serviceProvider)
        {
            IncreaseMaxSteps(4);
            telnet = new Telnet();
        }
        
        /// <summary>
        /// Closes the session and reports the logout state with progress 1.
        /// </summary>
        protected void TelnetClose()
        {
            telnet.Close();
            OnProgress(FtpFileDownloadState.TelnetLogout, this.ServiceProvider.TransTable.Translate("WaitingForWithParamConnection", "Telnet"), 1);
        }

        /// <summary>
        /// Does nothing when Telnet is already connected; otherwise counts a step and runs the
        /// animation thread during the blocking login, stopping and joining it before it returns or
        /// throws.
        /// </summary>
        protected void TelnetLogin(string hostname, string user, string pwd, string[] prompts)
        {
            if (Connected) return;
            CurrentStep++;
            stop = false;
            OnProgress(FtpFileDownloadState.StartTelnetLogin, this.ServiceProvider.TransTable.Translate("WaitingForWithParamConnection", "Telnet"), 0);
            var worker = new Thread(TelnetLoginProgressWorker) { IsBackground = true };
            worker.Start();
            AddMessage(MessageType.OK, "Telnet login ...", 0, null);
            try
            {
                telnet.Login(TelnetPortSetting.Host(hostname), user, pwd, prompts, this.Timeout);
            }
            catch (Exception ex)
            {
                AddMessage(MessageType.OK, string.Format("Telnet login failed: {0}", ex.Message), 0, null);
                stop = true;
                worker.Join();
                telnet.Close();
                // A failure closes the session and is rethrown as a FileServiceException with
                // TelnetConnectionNotPossible and the original message.
                throw new FileServiceException(FileServiceError.TelnetConnectionNotPossible, ex.Message);
            }
            AddMessage(MessageType.OK, "Telnet login successful ...", 0, null);
            stop = true;
            worker.Join();
        }

        /// <summary>
        /// Polls over Telnet whether any of processNames is running while an animation thread
        /// reports progress; throws a FileServiceException with ProcessNotStarted if none is found.
        /// </summary>
        protected void ActivateProcess(string[] processNames)
        {            
            stop = false;
            FoundProcessName = null;
            var worker = new Thread(ProcessActivationProgressWorker) { IsBackground = true };
            worker.Start(processNames);
            var checkCount = 3;
            var isRunning = false;            
            try
            {
                // checkCount-- >= 0 tests 3, 2, 1 and 0, so there are up to four passes with a 500
                // ms pause after each failed one, about 2 seconds in all.
                while (checkCount-- >= 0)
                {
                    foreach (var processName in processNames)
                    {                                    
                        // The first name for which IsProcessRunning returns true is taken;
                        // isRunning holds the out value of the last name checked.
                        if (telnet.IsProcessRunning(processName, out isRunning))
                        {
                            FoundProcessName = processName;
                            break;
                        }
                    }
                    // A set isRunning also ends the polling, but only a true return value fills
                    // FoundProcessName.
                    if (FoundProcessName != null || isRunning) break;
                    Thread.Sleep(500);
                }
            }
            finally
            {
                // Stops and joins the animation thread even when a Telnet call throws.
                stop = true;
                worker.Join();
            }
            if (FoundProcessName == null) throw new FileServiceException(FileServiceError.ProcessNotStarted, string.Format("A timeout occured while trying to start the process '{0}'.", GetCSVNames(processNames)));
        }

        /// <summary>
        /// Joins the names with ", ", e.g. a, b and c give "a, b, c"; an empty array gives an empty
        /// string.
        /// </summary>
        private string GetCSVNames(string[] names)
        {
            var str = string.Empty;
            int i;
            for (i = 0; i < names.Length - 1; i++)
                str += names[i] + ", ";
            if (names.Length != 0) str += names[i];
            return str;
        }

        /// <summary>
        /// Marks the server running only after ActivateProcess found a process name, since it
        /// throws otherwise.
        /// </summary>
        protected virtual void InternalStartFTPServer()
        {                        
            CurrentStep++;                                                                                                                                                                      
            this.ActivateProcess(this.FtpServerProcessNames);            
            FTPServerRunning = true;
        }

        /// <summary>
        /// In this class it only clears the flag and prints a translated message.
        /// </summary>
        protected virtual void InternalStopFTPServer()
        {                        
            FTPServerRunning = false;
            SystemInstances.MessageService.WriteLine();
            SystemInstances.MessageService.Write(this.ServiceProvider.TransTable.Translate("DeactivatingFTP"));
        }        

        private void OnBefore(string ipAddress, string user, string pwd)
        {
            StartFTPServer(ipAddress, user, pwd);
        }

        /// <summary>
        /// Skips the stop and the logout when no connection was made, e.g. after a failed Telnet
        /// login.
        /// </summary>
        private void OnAfter(bool connected, bool success)
        {            
            if (!connected) return;
            StopFTPServer();
        }

        protected override void OnBeforeUploadingFiles(string ipAddress, string user, string pwd)
        {
            OnBefore(ipAddress, user, pwd);
        }

        protected override void OnBeforeDownloadingFiles(string ipAddress, string user, string pwd)
        {
            OnBefore(ipAddress, user, pwd);
        }

        protected override void OnAfterUploadingFiles(bool connected, bool success)
        {
            OnAfter(connected, success);
        }

        protected override void OnAfterDownloadingFiles(bool connected, bool success)
        {
            OnAfter(connected, success);
        }

        /// <summary>
        /// Returns the Telnet state, so the base worker passes it on as isConnected and TelnetLogin
        /// skips a second login.
        /// </summary>
        public override bool Connected
        {
            get
            {
                return telnet.Connected;
            }
        }

        /// <summary>
        /// Logs in and then waits for the FTP server process; during a transfer it runs from the
        /// before-hooks on the worker thread.
        /// </summary>
        public override void StartFTPServer(string ipAddress, string user, string pwd)
        {
            Logger.Info(string.Format("{0}: Telnet login ...", DateTime.Now.ToLongTimeString()));                                    
            TelnetLogin(ipAddress, user, pwd, new[] { Prompt });            
            Logger.Info(string.Format("{0}: Starting FTP server ...", DateTime.Now.ToLongTimeString()));                        
            InternalStartFTPServer();
        }

        /// <summary>
        /// Counts two steps, one for stopping the server and one for the Telnet logout.
        /// </summary>
        public override void StopFTPServer()
        {
            Logger.Info(string.Format("{0}: Stopping FTP server ...", DateTime.Now.ToLongTimeString()));
            CurrentStep++;                        
            InternalStopFTPServer();
            Logger.Info(string.Format("{0}: Telnet logout ...", DateTime.Now.ToLongTimeString()));
            CurrentStep++;
            TelnetClose();
        }

        public void UploadFiles(string ipAddress, string user, string pwd, List<ServiceFile> files, bool killCodeSysRuntimeBeforeUpload, bool startCodeSysRuntimeAfterUpload, out List<ServiceFile> notUploadedFiles)
        {
            _killCodeSysRuntime = killCodeSysRuntimeBeforeUpload;
            _startCodeSysRuntime = startCodeSysRuntimeAfterUpload;
            UploadFiles(ipAddress, user, pwd, files, out notUploadedFiles);
        }

        public void DownloadFiles(string ipAddress, string user, string pwd, List<ServiceFile> files, bool killCodeSysRuntimeBeforeDownload, bool startCodeSysRuntimeAfterDownload, out List<ServiceFile> notDownloadedFiles)
        {
            _killCodeSysRuntime = killCodeSysRuntimeBeforeDownload;
            _startCodeSysRuntime = startCodeSysRuntimeAfterDownload;
            DownloadFiles(ipAddress, user, pwd, files, out notDownloadedFiles);
        }

        /// <summary>
        /// Raises Progress with the state name as action. Start states then print the action on a
        /// new line and reset the dot counter, and other states print dots.
        /// </summary>
        protected void OnProgress(FtpFileDownloadState state, string action, double progressValue)
        {
            OnProgress(new FtpFileServiceBaseEventArgs(state.ToString(), this.CurrentStep, MaxSteps, progressValue));            
            switch (state)
            {
                case FtpFileDownloadState.StartTelnetLogin:
                case FtpFileDownloadState.StartKillingCodeSysProcess:
                case FtpFileDownloadState.StartProcessActivation:
                    LastProgress = 0;
                    SystemInstances.MessageService.WriteLine();
                    SystemInstances.MessageService.Write(action);
                    break;
                default:
                    WriteConsoleProgress(progressValue);
                    // Once the value rounds to 1 (above 0.5, e.g. 0.6), LastProgress goes back to
                    // 0, so the next call prints a dot again.
                    if ((uint)Math.Round(progressValue) == 1) LastProgress = 0;
                    break;
            }
        }

        /// <summary>
        /// Animates until stop is set: every 100 ms the value rises by 0.1 and goes back to 0 once
        /// it exceeds 1.0.
        /// </summary>
        private void ProgressWorker(FtpFileDownloadState state, string action)
        {
            var progress = 0.0;
            while (!stop)
            {
                if (progress > 1.0) progress = 0;
                OnProgress(state, action, progress);
                progress += 0.1;
                Thread.Sleep(100);                                    
            }            
        }

        private void TelnetLoginProgressWorker()
        {
            ProgressWorker(FtpFileDownloadState.TelnetLogin, this.ServiceProvider.TransTable.Translate("WaitingForWithParamConnection", "Telnet"));
        }
        
        /// <summary>
        /// Announces the process names once with the start state, then animates.
        /// </summary>
        private void ProcessActivationProgressWorker(object processNames)
        {
            var names = GetCSVNames((string[])processNames);
            var action = this.ServiceProvider.TransTable.Translate("WaitingForProcessActivationWithParam", names);
            OnProgress(FtpFileDownloadState.StartProcessActivation, action, 0);
            ProgressWorker(FtpFileDownloadState.ProcessActivation, action);
        }
    }
}
