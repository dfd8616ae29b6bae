using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Zallevia.EditorSDK;
using Zallevia.Sys.Net;
using Zallevia.Sys.Persistance;

namespace Zallevia.Scan.Services.InternetUpdate
{
    /// <summary>
    /// The application (frame) part of the internet update: reads the server's control file (directory "Frame"),
    /// returns the newest listed file, downloads it to the temp folder on a worker thread (Progress reports the
    /// outcome) and starts the downloaded installer. The server address is the setting SecureInternetUpdateUrl
    /// (default Definitions.DefaultSecureDownloadUrl).
    /// </summary>
    public class FrameManager
    {
        public const string ControlFileName = "ControlFile.xml";
        public const string FrameDirectory = "Frame";

        private Process installProcess;

        public class ProgressEventArgs : EventArgs
        {
            public ProgressEventArgs(IFileInformation file, double progress, bool finished, bool succeed)
            {
                File = file;
                Progress = progress;
                Finished = finished;
                Succeed = succeed;
            }

            public IFileInformation File { get; private set; }
            public double Progress { get; private set; }
            public bool Finished { get; private set; }
            public bool Succeed { get; private set; }
        }

        public event EventHandler<ProgressEventArgs> Progress;

        public IEditorServiceProvider ServiceProvider { get; set; }

        public static string BaseUrl
        {
            get
            {
                string url = Settings.Contains(Definitions.KeyInternetSecureUpdateUrl) ? Settings.Get(Definitions.KeyInternetSecureUpdateUrl).GetStringValue() : null;
                return (string.IsNullOrEmpty(url) ? Definitions.DefaultSecureDownloadUrl : url).TrimEnd('/');
            }
        }

        public string FrameControlFileUrl
        {
            get { return BaseUrl + "/" + FrameDirectory + "/" + ControlFileName; }
        }

        public bool InstallationInProgress
        {
            get { return installProcess != null && !installProcess.HasExited; }
        }

        /// <summary>Newest file of the control file's Frame directory (null when none is listed).</summary>
        public IFileInformation GetFrameInformation()
        {
            string localControlFile = Path.Combine(Path.GetTempPath(), "Frame." + ControlFileName);
            IFileUpdateService service = new FileUpdateService();
            // The copy of an earlier check goes first: the control file download does not overwrite.
            File.Delete(localControlFile);
            service.UploadControlFile(FrameControlFileUrl, localControlFile);
            service.DeSerializeControlFile(localControlFile);
            List<IFileInformation> files = service.GetFiles(FrameDirectory);
            IFileInformation newest = null;
            if (files != null)
                foreach (IFileInformation file in files)
                    if (newest == null || new Version(file.Version) > new Version(newest.Version))
                        newest = file;
            if (newest != null && string.IsNullOrEmpty(newest.Url))
                newest.Url = BaseUrl + "/" + FrameDirectory + "/" + newest.File;
            return newest;
        }

        /// <summary>Downloads the file on a worker thread; on success File.File holds the local path.</summary>
        public void DownloadFrame(IFileInformation frameFile)
        {
            new Thread(() =>
            {
                bool succeed = false;
                try
                {
                    string target = Path.Combine(Path.GetTempPath(), Path.GetFileName(frameFile.File));
                    succeed = new HttpDownloader().Download(frameFile.Url, target, true);
                    if (succeed)
                        frameFile.File = target;
                }
                catch (Exception)
                {
                    succeed = false;
                }
                OnProgress(new ProgressEventArgs(frameFile, 100, true, succeed));
            }) { IsBackground = true }.Start();
        }

        public void Install(string path)
        {
            installProcess = Process.Start(path);
        }

        private void OnProgress(ProgressEventArgs e)
        {
            EventHandler<ProgressEventArgs> handler = Progress;
            if (handler != null)
                handler(this, e);
        }
    }
}
