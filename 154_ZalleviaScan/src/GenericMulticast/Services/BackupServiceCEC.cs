/*
 * Backs up and restores a controller over telnet and FTP. For a backup, it asks the shell which
 * boot project and config files exist, adds the retained-memory image and any caller-supplied
 * files, and passes the list to the inherited FTP transfer. For a restore, it sorts local files
 * into the same categories by path and transfers only the selected ones. Retained memory always
 * goes through /tmp/fram0: OnBeforeUploadingFiles dumps the device there before files are fetched,
 * and OnAfterDownloadingFiles writes it back after a restore, guided by restoreFram, which
 * DownloadFiles sets. Each public call returns the transferred list and, through availableData,
 * the categories that actually had files.
 */
using Zallevia.EditorSDK;
using Zallevia.Scan.Services;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Zallevia.Scan.GenericMulticast.Services
{
    public class BackupServiceCEC : FtpServiceCEC, IBackupService
    {
        /// <summary>
        /// The same name is used for the device's /tmp file and for the local tmp subfolder, so a
        /// restore can recognise the image by its path ending.
        /// </summary>
        const string BackupFile = "fram0";

        /// <summary>
        /// This local relative path uses Windows separators and is what download sorting matches
        /// against; the device side is addressed through CoDeSysDir and CoDeSysConfigFile with
        /// forward slashes.
        /// </summary>
        const string ConfigFile = @"ffx\codesys\rts3s.cfg";

        const string CoDeSysConfigFile = "rts3s.cfg";

        const string CoDeSysDir = @"ffx/codesys";

        /// <summary>
        /// DownloadFiles sets this from the RemData category of the current restore, and
        /// OnAfterDownloadingFiles reads it. Uploads never change it, so it keeps its last value
        /// between calls.
        /// </summary>
        private bool restoreFram;

        public string DefaultUser { get => "root"; }

        public string DefaultPassword { get => "Zallevia"; }

        public bool NeedsScannedDevice => false;

        public BackupServiceCEC(IEditorServiceProvider serviceProvider) : base(serviceProvider)
        {

        }

        /// <summary>
        /// Runs once the files are on the controller: the retained-memory image just placed in /tmp
        /// is written back to the device, and this only happens when retained memory was part of
        /// the restore and while telnet is still connected.
        /// </summary>
        protected override void OnAfterDownloadingFiles(bool connected, bool success)
        {
          if (connected && restoreFram)
            telnet.SendCommand(RestoreFramCommand);

            base.OnAfterDownloadingFiles(connected, success);
        }

        /// <summary>
        /// The retained memory is dumped on every upload, after the base hook and whether or not
        /// RemData was selected, so the /tmp/fram0 entry that GetUploadServiceFiles queues has a
        /// file to fetch.
        /// </summary>
        protected override void OnBeforeUploadingFiles(string ipAddress, string user, string pwd)
        {
            base.OnBeforeUploadingFiles(ipAddress, user, pwd);

            telnet.SendCommand(SaveFramCommand);
        }
        /// <summary>
        /// Both commands copy the same dd block count with dd's default block size, in opposite
        /// directions, so a restore writes back exactly the range the backup read.
        /// </summary>
        private string SaveFramCommand
        {
            get { return "dd if=/dev/fram0 of=/tmp/fram0 count=32768"; }
        }
        private string RestoreFramCommand
        {
            get { return "dd if=/tmp/fram0 of=/dev/fram0 count=32768"; }
        }


        /// <summary>
        /// Builds the backup list. Each local Path lies under directory, and each Uri is the device
        /// path prefixed by ipAddress. Boot and config files are probed on the device and listed
        /// only if present. availableData gets a key only for a category that produced at least one
        /// file.
        /// </summary>
        private List<ServiceFile> GetUploadServiceFiles(string directory, string ipAddress, string user, string pwd, List<ServiceFile> files, DeviceType.BackupSelection selectedData, out Dictionary<DeviceType.BackupSelection, List<ServiceFile>> availableData)
        {
            var serviceFiles = new List<ServiceFile>();
            availableData = new Dictionary<DeviceType.BackupSelection, List<ServiceFile>>();          

            // One telnet session serves both the boot-file and the config-file probes. It is
            // closed before the caller's files are added, because those need no device query.
            TelnetLogin(ipAddress, user, pwd, new string[] { Prompt });

            if ((selectedData & DeviceType.BackupSelection.BootApp) != 0)
            {
                List<ServiceFile> bootFiles = new List<ServiceFile>();

                foreach (var fileName in CodeSysV2BootFileDownloadService.CoDeSysBootFiles)
                {
                    // The shell test prints 1 when the file exists and 0 otherwise; the file is
                    // listed only when the reply contains 1.
                    var result = telnet.SendCommand(string.Format("test -f /{0}/{1} && echo \"1\" || echo \"0\"", BootFileDownloadServiceCEC.CoDeSysProjectDir, fileName));
                    if (result.Contains("1"))
                    {
                        bootFiles.Add(new ServiceFile() { Path = Path.Combine(Path.Combine(directory, BootFileDownloadServiceCEC.CoDeSysProjectDir), fileName), Uri = string.Format("{0}//{1}/{2}", ipAddress, BootFileDownloadServiceCEC.CoDeSysProjectDir, fileName) });
                    }
                }

                // An empty group is left out, so availableData never maps BootApp to an empty
                // list.
                if (bootFiles.Count > 0)
                {
                    serviceFiles.AddRange(bootFiles);
                    availableData.Add(DeviceType.BackupSelection.BootApp, bootFiles);
                }
            }

            if ((selectedData & DeviceType.BackupSelection.RemData) != 0)
            {
                // This entry is queued without an existence check because OnBeforeUploadingFiles
                // creates /tmp/fram0 just before the transfer. Locally it lands in
                // directory\tmp\fram0, the ending GetDownloadServiceFiles looks for.
                var serviceFile = new ServiceFile() { Path = Path.Combine(Path.Combine(directory, @"tmp\"), BackupFile), Uri = string.Format(@"{0}//tmp/{1}", ipAddress, BackupFile) };

                serviceFiles.Add(serviceFile);
                availableData.Add(DeviceType.BackupSelection.RemData, new List<ServiceFile>() { serviceFile });


            }

            if ((selectedData & DeviceType.BackupSelection.ConfigFile) != 0)
            {
                // With CoDeSysDir and CoDeSysConfigFile, this probes /ffx/codesys/rts3s.cfg.
                var result = telnet.SendCommand(string.Format("test -f /{0}/{1} && echo \"1\" || echo \"0\"", CoDeSysDir, CoDeSysConfigFile));
                if (result.Contains("1"))
                {
                    var serviceFile = new ServiceFile() { Path = Path.Combine(directory, ConfigFile), Uri = string.Format("{0}//{1}/{2}", ipAddress, CoDeSysDir, CoDeSysConfigFile) };
                    serviceFiles.Add(serviceFile);
                    availableData.Add(DeviceType.BackupSelection.ConfigFile, new List<ServiceFile>() { serviceFile });
                }
            }

            TelnetClose();

            // Caller-supplied files pass through unchanged; a null or empty list adds nothing and
            // no Files key.
            if ((selectedData & DeviceType.BackupSelection.Files) != 0)

                if (files != null)
                {
                    var result = new List<ServiceFile>();
                    foreach (var file in files)
                    {
                        result.Add(file);
                    }

                    if (result.Count > 0)
                    {
                        serviceFiles.AddRange(result);
                        availableData.Add(DeviceType.BackupSelection.Files, result);
                    }
                }

            return serviceFiles;
        }

        /// <summary>
        /// Sorts local files into retained memory, boot project, config and other files, then keeps
        /// a group only if its flag is in selection and the group is not empty. The checks run in
        /// that order and the first match wins. For example, C:\b\tmp\fram0 becomes RemData, and
        /// C:\b\ffx\codesys\rts3s.cfg becomes ConfigFile unless the path also contains the project
        /// directory.
        /// </summary>
        private List<ServiceFile> GetDownloadServiceFiles(string ipAddress, string user, string pwd, List<ServiceFile> files, DeviceType.BackupSelection selection, out Dictionary<DeviceType.BackupSelection, List<ServiceFile>> availableData)
        {
            var result = new List<ServiceFile>();

            List<ServiceFile> variableFiles = new List<ServiceFile>();
            List<ServiceFile> bootAppFiles = new List<ServiceFile>();
            List<ServiceFile> configFiles = new List<ServiceFile>();
            List<ServiceFile> otherFiles = new List<ServiceFile>();


            availableData = new Dictionary<DeviceType.BackupSelection, List<ServiceFile>>();

            foreach (var file in files)
            {
                // Matched with Windows separators, as the local paths are built (a restore under Mono extracts with '/').
                var path = file.Path.Replace('/', '\\');
                if (path.EndsWith(string.Format(@"\tmp\{0}", BackupFile)))
                {
                    variableFiles.Add(file);
                }
                else if (path.Contains(BootFileDownloadServiceCEC.CoDeSysProjectDir.Replace("/", @"\")))
                {
                    bootAppFiles.Add(file);
                }
                else if (path.Contains(ConfigFile))
                {
                    configFiles.Add(file);
                }
                else
                    otherFiles.Add(file);
            }

            // The result order is always RemData, BootApp, ConfigFile, Files, whatever the input
            // order.
            if ((selection & DeviceType.BackupSelection.RemData) != 0 && variableFiles.Count > 0)
            {
                result.AddRange(variableFiles);
                availableData.Add(DeviceType.BackupSelection.RemData, variableFiles);
            }

            if ((selection & DeviceType.BackupSelection.BootApp) != 0 && bootAppFiles.Count > 0)
            {
                result.AddRange(bootAppFiles);
                availableData.Add(DeviceType.BackupSelection.BootApp, bootAppFiles);
            }


            if ((selection & DeviceType.BackupSelection.ConfigFile) != 0 && configFiles.Count > 0)
            {
                result.AddRange(configFiles);
                availableData.Add(DeviceType.BackupSelection.ConfigFile, configFiles);
            }

            if ((selection & DeviceType.BackupSelection.Files) != 0 && otherFiles.Count > 0)
            {
                result.AddRange(otherFiles);
                availableData.Add(DeviceType.BackupSelection.Files, otherFiles);
            }
            return result;
        }







        public List<ServiceFile> DownloadFiles(string ipAddress, string user, string pwd, List<ServiceFile> files, DeviceType.BackupSelection selection, out Dictionary<DeviceType.BackupSelection, List<ServiceFile>> availableData, bool reboot, out List<ServiceFile> notdownloadedFiles)
        {
            var result = GetDownloadServiceFiles(ipAddress, user, pwd, files, selection, out availableData);
            // This must be set before the transfer, because OnAfterDownloadingFiles reads it to
            // decide whether to write /tmp/fram0 back. A restore without RemData clears a true
            // value left by an earlier one.
            restoreFram = availableData.ContainsKey(DeviceType.BackupSelection.RemData);

            DownloadFiles(ipAddress, user, pwd, result, true, !reboot, out notdownloadedFiles);

            return result;
        }

        public List<ServiceFile> UploadFiles(string ipAddress, string user, string pwd, string destinationDir, List<ServiceFile> files, DeviceType.BackupSelection selection, out Dictionary<DeviceType.BackupSelection, List<ServiceFile>> availableData, bool reboot, out List<ServiceFile> notUploadedFiles)
        {
            var result = GetUploadServiceFiles(destinationDir, ipAddress, user, pwd, files, selection, out availableData);

            // With nothing to fetch, the inherited transfer is not started and the empty list
            // doubles as notUploadedFiles.
            if (result.Count > 0)
                UploadFiles(ipAddress, user, pwd, result, true, !reboot, out notUploadedFiles);
            else
                notUploadedFiles = result;

            return result;
        }
    }
}
