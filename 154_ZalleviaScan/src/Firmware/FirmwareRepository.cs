using System;
using System.Collections.Generic;
using System.IO;
using Zallevia.Sys.Persistance;

namespace Zallevia.Scan.Firmware
{
    /// <summary>
    /// The local folder of firmware files (setting "FirmwareRepository", else "Zallevia/FirmwareRepository" in the local
    /// application data). Lists the files in it the given firmware handler accepts and reports changes of the folder.
    /// </summary>
    public class FirmwareRepository : IDisposable
    {
        private readonly IFirmwareHandler firmwareHandler;
        private FileSystemWatcher watcher;

        public FirmwareRepository(IFirmwareHandler firmwareHandler)
        {
            this.firmwareHandler = firmwareHandler;
            DirectoryInfo repository = GetRepository();
            if (repository != null)
            {
                watcher = new FileSystemWatcher(repository.FullName) { IncludeSubdirectories = true };
                watcher.Created += OnRepositoryChanged;
                watcher.Deleted += OnRepositoryChanged;
                watcher.Renamed += OnRepositoryChanged;
                watcher.EnableRaisingEvents = true;
            }
        }

        /// <summary>
        /// Raised when files are added to, removed from or renamed in the repository.
        /// </summary>
        public event EventHandler RepositoryContentChanged;

        /// <summary>
        /// The path of the repository folder.
        /// </summary>
        public static string Directory
        {
            get
            {
                if (Settings.Contains(Definitions.KeyRepositoryPath))
                {
                    string configured = Settings.Get(Definitions.KeyRepositoryPath).GetStringValue();
                    if (!string.IsNullOrEmpty(configured))
                        return configured;
                }
                if (!string.IsNullOrEmpty(defaultDirectory))
                    return defaultDirectory;
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Zallevia", "FirmwareRepository");
            }
            // The scan handler container sets the default folder (under the common application data) used while none is configured.
            set { defaultDirectory = value; }
        }

        private static string defaultDirectory;

        /// <summary>
        /// The given repository folder (the configured one when null), created when missing; null when it cannot be created.
        /// </summary>
        public static DirectoryInfo GetRepository(string directory)
        {
            if (directory == null)
                return GetRepository();
            try
            {
                return System.IO.Directory.CreateDirectory(directory);
            }
            catch (IOException)
            {
                return null;
            }
            catch (UnauthorizedAccessException)
            {
                return null;
            }
        }

        /// <summary>
        /// The repository folder, created when missing; null when it cannot be created.
        /// </summary>
        public static DirectoryInfo GetRepository()
        {
            try
            {
                return System.IO.Directory.CreateDirectory(Directory);
            }
            catch (IOException)
            {
                return null;
            }
            catch (UnauthorizedAccessException)
            {
                return null;
            }
        }

        /// <summary>
        /// The files of the repository (with the handler's extensions) that the handler accepts as firmware for its device.
        /// </summary>
        public List<IFirmwareInformation> GetFirmwareFiles()
        {
            List<IFirmwareInformation> files = new List<IFirmwareInformation>();
            DirectoryInfo repository = GetRepository();
            if (repository == null || firmwareHandler == null)
                return files;
            foreach (string extension in firmwareHandler.GetFirmwareFileExtensions())
            {
                string pattern = "*." + extension.TrimStart('.', '*');
                foreach (FileInfo file in repository.GetFiles(pattern, SearchOption.AllDirectories))
                {
                    IFirmwareInformation information;
                    string error;
                    if (firmwareHandler.IsValidFirmwareFile(file.FullName, out information, out error) && information != null)
                        files.Add(information);
                }
            }
            return files;
        }

        /// <summary>
        /// Takes a firmware file into the repository: the handler must accept it (else FirmwareRepositoryException with its
        /// information and error); it is copied into the repository folder unless it is already there (exists: a file of that
        /// name was there before; a failed copy throws FirmwareRepositoryException without information and error).
        /// </summary>
        public IFirmwareInformation RegisterFirmwareFile(string firmwareFile, out bool exists)
        {
            IFirmwareInformation information;
            string error;
            if (firmwareHandler == null || !firmwareHandler.IsValidFirmwareFile(firmwareFile, out information, out error) || information == null)
                throw new FirmwareRepositoryException(firmwareFile, null, "No valid firmware file!");
            if (information.FirmwareFileLoadState != FirmwareLoadState.FirmwareFileLoaded && information.FirmwareFileLoadState != FirmwareLoadState.FirmwareFileMatch)
                throw new FirmwareRepositoryException(firmwareFile, information, error);
            DirectoryInfo repository = GetRepository();
            if (repository == null)
                throw new FirmwareRepositoryException(firmwareFile, null, null);
            string target = Path.Combine(repository.FullName, Path.GetFileName(firmwareFile));
            exists = File.Exists(target);
            if (!string.Equals(Path.GetFullPath(firmwareFile), Path.GetFullPath(target), StringComparison.OrdinalIgnoreCase))
            {
                try
                {
                    File.Copy(firmwareFile, target, true);
                }
                catch (Exception)
                {
                    throw new FirmwareRepositoryException(firmwareFile, null, null);
                }
            }
            IFirmwareInformation registered;
            return firmwareHandler.IsValidFirmwareFile(target, out registered, out error) && registered != null ? registered : information;
        }

        /// <summary>
        /// The entry of the device type's last downloaded server control file with the version of the local file (its release
        /// notes and date as published), or null.
        /// </summary>
        public static IFileInformationBase GetExistingFirmwareInformationFromTheControlFile(IDeviceType deviceType, IFileInformationBase localFile)
        {
            if (deviceType == null || localFile == null)
                return null;
            try
            {
                List<Services.InternetUpdate.IFileInformation> files =
                    Services.InternetUpdate.FileUpdateService.GetFirmwareFilesFromControlFile(Services.InternetUpdate.DeviceManager.GetLocalControlFile(deviceType));
                return files == null ? null : files.Find(f => string.Equals(f.Version, localFile.Version, StringComparison.OrdinalIgnoreCase));
            }
            catch (Exception)
            {
                return null;
            }
        }

        public void Dispose()
        {
            if (watcher != null)
            {
                watcher.EnableRaisingEvents = false;
                watcher.Dispose();
                watcher = null;
            }
        }

        private void OnRepositoryChanged(object sender, FileSystemEventArgs e)
        {
            EventHandler handler = RepositoryContentChanged;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }
    }
}
