using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Zallevia.EditorSDK;
using Zallevia.Scan.Firmware;
using Zallevia.Sys.Net;
using Zallevia.Sys.Persistance;

namespace Zallevia.Scan.Services.InternetUpdate
{
    /// <summary>
    /// The device firmware part of the internet update: the device types of all scan handlers that support a
    /// firmware update, their favourite flag (stored per device type), and per device type the firmware files of
    /// the local repository compared with those listed in the device type's control file on the update server
    /// (BaseUrl/Firmware/HardwareTypeName/ControlFile.xml). The files chosen with AddFiles are downloaded into the
    /// local firmware repository by DownloadFiles on a worker thread, reported through Progress.
    /// </summary>
    public class DeviceManager
    {
        private readonly ScanHandlerList scanHandlers;
        private readonly Dictionary<IDeviceType, DeviceFirmwareFiles> firmwareFileLists = new Dictionary<IDeviceType, DeviceFirmwareFiles>();
        private readonly List<KeyValuePair<IDeviceType, IFileInformationBase>> filesToDownload = new List<KeyValuePair<IDeviceType, IFileInformationBase>>();
        private readonly object sync = new object();

        public DeviceManager(ScanHandlerList scanHandlers)
        {
            this.scanHandlers = scanHandlers;
        }

        public event EventHandler<ProgressEventArgs> Progress;

        public IEditorServiceProvider ServiceProvider { get; set; }

        public class ControlFileDownloadException : Exception
        {
            public ControlFileDownloadException(string message, Exception inner) : base(message, inner) { }
        }

        public class ControlFileUnavailableException : Exception
        {
            public ControlFileUnavailableException(string message) : base(message) { }
        }

        public class ControlFileAccessException : Exception
        {
            public ControlFileAccessException(string message, Exception inner) : base(message, inner) { }
        }

        public class ProgressEventArgs : EventArgs
        {
            public ProgressEventArgs(IFileInformationBase firmwareFile, double progress, bool finished, bool succeed, bool finishedAll)
            {
                FirmwareFile = firmwareFile;
                Progress = progress;
                Finished = finished;
                Succeed = succeed;
                FinishedAll = finishedAll;
            }

            public IFileInformationBase FirmwareFile { get; private set; }
            public double Progress { get; private set; }
            public bool Finished { get; private set; }
            public bool Succeed { get; private set; }
            public bool FinishedAll { get; private set; }
        }

        /// <summary>Local and online firmware files of one device type, sorted by availability.</summary>
        public class DeviceFirmwareFiles
        {
            private readonly Dictionary<FileAvailability, List<IFileInformationBase>> files = new Dictionary<FileAvailability, List<IFileInformationBase>>();
            private readonly List<IFileInformationBase> localFiles = new List<IFileInformationBase>();
            private readonly List<IFileInformationBase> onlineFiles = new List<IFileInformationBase>();

            public DeviceFirmwareFiles(IEnumerable<IFileInformationBase> local, IEnumerable<IFileInformationBase> online, Exception exception)
            {
                if (local != null)
                    localFiles.AddRange(local);
                if (online != null)
                    onlineFiles.AddRange(online);
                Exception = exception;
                Sort();
            }

            public Exception Exception { get; private set; }

            public List<IFileInformationBase> GetFirmwareFiles(FileAvailability availability)
            {
                return files[availability];
            }

            public void AddFirmwareFile(IFileInformationBase firmwareFile)
            {
                if (firmwareFile == null)
                    return;
                localFiles.Add(firmwareFile);
                Sort();
            }

            /// <summary>
            /// An online file whose version is not in the repository is an update; a local file listed online is up to date;
            /// a local file the server does not list is local only.
            /// </summary>
            private void Sort()
            {
                foreach (FileAvailability availability in Enum.GetValues(typeof(FileAvailability)))
                    files[availability] = new List<IFileInformationBase>();
                foreach (IFileInformationBase online in onlineFiles)
                    files[Contains(localFiles, online) ? FileAvailability.NoUpdateAvailable : FileAvailability.UpdateAvailable].Add(online);
                foreach (IFileInformationBase local in localFiles)
                    if (!Contains(onlineFiles, local))
                        files[FileAvailability.LocalOnly].Add(local);
            }

            private static bool Contains(List<IFileInformationBase> list, IFileInformationBase file)
            {
                return list.Exists(f => string.Equals(f.Version, file.Version, StringComparison.OrdinalIgnoreCase));
            }
        }

        public List<IDeviceType> GetDevicesThatSupportFirmwareUpdate()
        {
            List<IDeviceType> result = new List<IDeviceType>();
            foreach (IScanHandler scanHandler in scanHandlers)
                if (scanHandler.DeviceTypeFactory != null)
                    foreach (IDeviceType deviceType in scanHandler.DeviceTypeFactory.GetDeviceTypes())
                        if (deviceType.IsFirmwareDownloadPossible(null) && !result.Contains(deviceType))
                            result.Add(deviceType);
            return result;
        }

        public List<IDeviceType> GetDevicesWithInternetUpdate()
        {
            return GetDevicesThatSupportFirmwareUpdate().FindAll(d => d.SupportsInternetUpdate);
        }

        public bool IsDeviceFirmwareFavorite(IDeviceType deviceType)
        {
            bool favorite = false;
            StorageManager.LoadBoolValue(Definitions.GetFavoriteStoragePath(deviceType), Definitions.KeyFavoriteDeviceTypes, ref favorite);
            return favorite;
        }

        public static string GetControlFileUrl(IDeviceType deviceType)
        {
            return FrameManager.BaseUrl + "/Firmware/" + deviceType.HardwareTypeName + "/" + FrameManager.ControlFileName;
        }

        /// <summary>
        /// The cached lists of the device type; online = true (or nothing cached yet with online) reads the control file from the server again.
        /// Without online and nothing cached, only the local repository is listed (not cached).
        /// </summary>
        public DeviceFirmwareFiles GetFirmwareFileLists(IDeviceType deviceType, bool online)
        {
            DeviceFirmwareFiles lists;
            lock (sync)
            {
                if (!online && firmwareFileLists.TryGetValue(deviceType, out lists))
                    return lists;
            }
            List<IFileInformationBase> localFiles = new List<IFileInformationBase>();
            Exception error = null;
            // A device type whose firmware handler cannot be made (no extension, no firmware assembly beside the
            // program) lists no local files and passes the error on, as the online errors are (the callers run on
            // worker threads).
            try
            {
                localFiles = GetLocalFiles(deviceType);
            }
            catch (Exception e)
            {
                error = e;
            }
            if (!online)
                return new DeviceFirmwareFiles(localFiles, null, error);
            List<IFileInformationBase> onlineFiles = null;
            try
            {
                onlineFiles = GetOnlineFiles(deviceType);
            }
            catch (Exception e)
            {
                error = e;
            }
            lists = new DeviceFirmwareFiles(localFiles, onlineFiles, error);
            lock (sync)
                firmwareFileLists[deviceType] = lists;
            return lists;
        }

        private static List<IFileInformationBase> GetLocalFiles(IDeviceType deviceType)
        {
            List<IFileInformationBase> result = new List<IFileInformationBase>();
            using (IFirmwareHandler handler = deviceType.CreateFirmwareHandler())
            {
                if (handler == null)
                    return result;
                using (FirmwareRepository repository = new FirmwareRepository(handler))
                    foreach (IFirmwareInformation information in repository.GetFirmwareFiles())
                        result.Add(information);
            }
            return result;
        }

        /// <summary>Where the last downloaded control file of the device type is kept.</summary>
        public static string GetLocalControlFile(IDeviceType deviceType)
        {
            return Path.Combine(Path.GetTempPath(), "Device." + deviceType.HardwareTypeName + "." + FrameManager.ControlFileName);
        }

        private static List<IFileInformationBase> GetOnlineFiles(IDeviceType deviceType)
        {
            string url = GetControlFileUrl(deviceType);
            string localControlFile = GetLocalControlFile(deviceType);
            try
            {
                // The copy of an earlier check goes first: the control file download does not overwrite.
                File.Delete(localControlFile);
                new FileUpdateService().UploadControlFile(url, localControlFile);
            }
            catch (Exception e)
            {
                throw new ControlFileDownloadException("Downloading '" + url + "' failed: " + e.Message, e);
            }
            List<IFileInformation> files;
            try
            {
                files = FileUpdateService.GetFirmwareFilesFromControlFile(localControlFile);
            }
            catch (Exception e)
            {
                throw new ControlFileAccessException("Reading '" + localControlFile + "' failed: " + e.Message, e);
            }
            if (files == null)
                throw new ControlFileUnavailableException("'" + url + "' lists no firmware.");
            string directoryUrl = url.Substring(0, url.LastIndexOf('/') + 1);
            List<IFileInformationBase> result = new List<IFileInformationBase>();
            foreach (IFileInformation file in files)
            {
                if (string.IsNullOrEmpty(file.Url))
                    file.Url = directoryUrl + file.File;
                result.Add(file);
            }
            return result;
        }

        public void ClearFiles()
        {
            lock (sync)
                filesToDownload.Clear();
        }

        public void AddFiles(IDeviceType deviceType, List<IFileInformationBase> files)
        {
            lock (sync)
                foreach (IFileInformationBase file in files)
                    filesToDownload.Add(new KeyValuePair<IDeviceType, IFileInformationBase>(deviceType, file));
        }

        /// <summary>Downloads the added files one after another into the firmware repository.</summary>
        public void DownloadFiles()
        {
            List<KeyValuePair<IDeviceType, IFileInformationBase>> files;
            lock (sync)
                files = new List<KeyValuePair<IDeviceType, IFileInformationBase>>(filesToDownload);
            new Thread(() => DownloadWorker(files)) { IsBackground = true }.Start();
        }

        private void DownloadWorker(List<KeyValuePair<IDeviceType, IFileInformationBase>> files)
        {
            if (files.Count == 0)
            {
                OnProgress(new ProgressEventArgs(null, 100, true, true, true));
                return;
            }
            for (int i = 0; i < files.Count; i++)
            {
                IFileInformationBase file = files[i].Value;
                OnProgress(new ProgressEventArgs(file, 0, false, false, false));
                bool succeed;
                try
                {
                    string target = Path.Combine(FirmwareRepository.Directory, Path.GetFileName(file.File));
                    System.IO.Directory.CreateDirectory(FirmwareRepository.Directory);
                    IFileInformation online = file as IFileInformation;
                    succeed = online != null && new HttpDownloader().Download(online.Url, target, true);
                    DeviceFirmwareFiles lists;
                    if (succeed)
                        lock (sync)
                            if (firmwareFileLists.TryGetValue(files[i].Key, out lists))
                                lists.AddFirmwareFile(file);
                }
                catch (Exception)
                {
                    succeed = false;
                }
                OnProgress(new ProgressEventArgs(file, 100, true, succeed, i == files.Count - 1));
            }
        }

        private void OnProgress(ProgressEventArgs e)
        {
            EventHandler<ProgressEventArgs> handler = Progress;
            if (handler != null)
                handler(this, e);
        }
    }
}
