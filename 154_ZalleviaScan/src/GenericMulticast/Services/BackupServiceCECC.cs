/*
 * Backs up and restores a controller whose boot project, config files and web visualisation are
 * found by listing directories over telnet rather than by probing fixed names. For a backup,
 * GetUploadServiceFiles runs ls commands, ExtractFilenames cuts full device paths out of the raw
 * replies, and each path is mirrored under the destination folder, whose subfolders are created up
 * front. For a restore, GetDownloadServiceFiles sorts local files back into categories by those
 * mirrored paths. Retained memory goes through /tmp/fram0: OnBeforeUploadingFiles dumps it there
 * on every backup, and OnAfterDownloadingFiles writes it back when restoreFram, set by
 * DownloadFiles, says the restore included it.
 */
using Zallevia.EditorSDK;
using Zallevia.Scan.Services;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Zallevia.Scan.GenericMulticast.Services
{
    public class BackupServiceCECC : FtpServiceCECC, IBackupService
    {
        public string DefaultUser { get => "root"; }

        public string DefaultPassword { get => "Zallevia"; }

        public bool NeedsScannedDevice => false;

        /// <summary>
        /// DownloadFiles sets this for each restore, and OnAfterDownloadingFiles reads it; uploads
        /// leave it as it is.
        /// </summary>
        private bool restoreFram;

        public BackupServiceCECC(IEditorServiceProvider serviceProvider) : base(serviceProvider)
        {

        }

        /// <summary>
        /// Writes /tmp/fram0 back to the device once the download has finished, but only when
        /// retained memory was part of the restore and telnet is still connected.
        /// </summary>
        protected override void OnAfterDownloadingFiles(bool connected, bool success)
        {
            if (connected && restoreFram)
                telnet.SendCommand(RestoreFramCommand);

            base.OnAfterDownloadingFiles(connected, success);
        }

        /// <summary>
        /// The retained memory is dumped on every upload, whether or not RemData was selected, so
        /// the /tmp/fram0 entry queued for the backup exists on the device.
        /// </summary>
        protected override void OnBeforeUploadingFiles(string ipAddress, string user, string pwd)
        {
            base.OnBeforeUploadingFiles(ipAddress, user, pwd);

            telnet.SendCommand(SaveFramCommand);
        }
        /// <summary>
        /// dd copies seven 1024-byte blocks starting after the first block of /dev/fram0 (skip=1),
        /// and the restore writes them back at the same offset (seek=1), so the first block of the
        /// device is left as it is. Output and errors go to /dev/null, which keeps dd's report out
        /// of the telnet reply.
        /// </summary>
        private string SaveFramCommand
        {
            get { return "dd if=/dev/fram0 of=/tmp/fram0 ibs=1024 obs=1024 skip=1 count=7 > /dev/null 2>&1"; }
        }
        private string RestoreFramCommand
        {
            get { return "dd if=/tmp/fram0 of=/dev/fram0 ibs=1024 obs=1024 seek=1 count=7 > /dev/null 2>&1"; }
        }
        /// <summary>
        /// Pulls full device paths out of a raw ls reply. On each line it finds folder and takes
        /// the text up to and including extension or, with no extension, up to the first escape
        /// character. For example, the line /ffx/codesys/prj/main.app with folder /ffx/codesys/prj/
        /// and .app yields /ffx/codesys/prj/main.app. A reply containing the shell's No such file
        /// or directory message throws FileNotFoundException instead.
        /// </summary>
        private IEnumerable<string> ExtractFilenames(string telnetResponse, string folder, string extension)
        {
            List<string> filenames = new List<string>();

            if (telnetResponse.Contains("No such file or directory"))
                throw new FileNotFoundException();

            var responses = telnetResponse.Split('\n');

            foreach (var response in responses)
            {
                int index = 0;
                if ((index = response.IndexOf(folder, index, StringComparison.InvariantCulture)) != -1)
                {
                    int length;
                    if (string.IsNullOrEmpty(extension))//If no extension is specified the name of the file or folder ending with an escape character will be extracted.
                    {
                        // A matching line with no terminator ends the loop, so the names gathered
                        // so far are returned and later lines are not read.
                        if ((length = response.Substring(index).IndexOf('\x1b')) == -1)
                            break;

                        filenames.Add(response.Substring(index, length));
                    }
                    else
                    {
                        // The extension is searched from the folder's position, so the name runs
                        // to the first occurrence of the extension after the folder.
                        if ((length = response.Substring(index).IndexOf(extension, StringComparison.InvariantCulture)) == -1)
                            break;

                        filenames.Add(response.Substring(index, (length + extension.Length)));
                    }
                }
            }

            return filenames.ToArray();
        }

        /// <summary>
        /// Turns a missing-file reply into an empty result, so a directory without matches does not
        /// stop the other listings.
        /// </summary>
        private IEnumerable<string> TryExtractFilenames(string telnetResponse, string folder, string extension)
        {
            try
            {
                return ExtractFilenames(telnetResponse, folder, extension);
            }
            catch (FileNotFoundException)
            {
                return new string[0];
            }
        }

        /// <summary>
        /// Restore sorting follows the layout the backup creates. directory\tmp\fram0 is retained
        /// memory; a .cfg under ffx\codesys, or a .app or .crc under ffx\codesys\prj, is a boot
        /// file; anything under ffx\codesys\visu is web visualisation; the rest are other files.
        /// Paths are compared with backslashes as written, and the first matching rule wins, so a
        /// .cfg inside visu counts as a boot file.
        /// </summary>
        private List<ServiceFile> GetDownloadServiceFiles(string ipAddress, string user, string pwd, List<ServiceFile> files, DeviceType.BackupSelection selection, out Dictionary<DeviceType.BackupSelection, List<ServiceFile>> availableData)
        {
            var result = new List<ServiceFile>();

            List<ServiceFile> variableFiles = new List<ServiceFile>();
            List<ServiceFile> bootAppFiles = new List<ServiceFile>();
            List<ServiceFile> webVisuFiles = new List<ServiceFile>();
            List<ServiceFile> otherFiles = new List<ServiceFile>();


            availableData = new Dictionary<DeviceType.BackupSelection, List<ServiceFile>>();

            foreach (var file in files)
            {
                if (file.Path.EndsWith(@"\tmp\fram0"))
                {
                    variableFiles.Add(file);
                }
                else if ((file.Path.Contains(@"\ffx\codesys\") && file.Path.EndsWith(@".cfg")) || (file.Path.Contains(@"\ffx\codesys\prj") && (file.Path.EndsWith(@".app") || file.Path.EndsWith(@".crc"))))
                {
                    bootAppFiles.Add(file);
                }
                else if (file.Path.Contains(@"\ffx\codesys\visu"))
                {
                    webVisuFiles.Add(file);
                }
                else
                    otherFiles.Add(file);
            }

            // The result order is always RemData, BootApp, WebVisu, Files, whatever the input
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


            if ((selection & DeviceType.BackupSelection.WebVisu) != 0 && webVisuFiles.Count > 0)
            {
                result.AddRange(webVisuFiles);
                availableData.Add(DeviceType.BackupSelection.WebVisu, webVisuFiles);
            }

            if ((selection & DeviceType.BackupSelection.Files) != 0 && otherFiles.Count > 0)
            {
                result.AddRange(otherFiles);
                availableData.Add(DeviceType.BackupSelection.Files, otherFiles);
            }
            return result;
        }

        /// <summary>
        /// Collects the backup list per selected category. BootApp and WebVisu each open and close
        /// their own telnet session, while RemData and Files need none. A device path such as
        /// /ffx/codesys/prj/main.app maps to directory\ffx\codesys\prj\main.app locally and to the
        /// Uri ipAddress//ffx/codesys/prj/main.app.
        /// </summary>
        private List<ServiceFile> GetUploadServiceFiles(string directory, string ipAddress, string user, string pwd, List<ServiceFile> files, DeviceType.BackupSelection selectedData, out Dictionary<DeviceType.BackupSelection, List<ServiceFile>> availableData)
        {
            var serviceFiles = new List<ServiceFile>();
            availableData = new Dictionary<DeviceType.BackupSelection, List<ServiceFile>>();


            if ((selectedData & DeviceType.BackupSelection.BootApp) != 0)
            {
                TelnetLogin(ipAddress, user, pwd, new string[] { Prompt });

                List<string> fileNames = new List<string>();
                try
                {
                    bool timeout;
                    // grep -v drops entries whose name starts with an underscore, so such files
                    // are never backed up. Each of the three listings must answer before the
                    // timeout, or the BootApp step throws FileServiceException.
                    fileNames.AddRange(TryExtractFilenames(telnet.SendCommand(@"ls /ffx/codesys/*.cfg|grep -v ^/ffx/codesys/\_", out timeout), "/ffx/codesys/", ".cfg"));
                    if (timeout)
                    {
                        throw new FileServiceException(FileServiceError.TimeOutOccured, "A timeout occured! The answer didn't arrive in appropriate time!");
                    }

                    fileNames.AddRange(TryExtractFilenames(telnet.SendCommand(@"ls /ffx/codesys/prj/*.app|grep -v ^/ffx/codesys/prj/\_", out timeout), "/ffx/codesys/prj/", ".app"));
                    if (timeout)
                    {
                        throw new FileServiceException(FileServiceError.TimeOutOccured, "A timeout occured! The answer didn't arrive in appropriate time!");
                    }

                    fileNames.AddRange(TryExtractFilenames(telnet.SendCommand(@"ls /ffx/codesys/prj/*.crc|grep -v ^/ffx/codesys/prj/\_", out timeout), "/ffx/codesys/prj/", ".crc"));
                    if (timeout)
                    {
                        throw new FileServiceException(FileServiceError.TimeOutOccured, "A timeout occured! The answer didn't arrive in appropriate time!");
                    }
                }
                catch (FileNotFoundException)
                {

                }
                finally
                {
                    // Closing here ends the session even when a timeout exception leaves the
                    // method.
                    TelnetClose();
                }

                List<ServiceFile> bootFiles = new List<ServiceFile>();
                foreach (var filename in fileNames)
                {
                    // Dropping the leading slash and switching to backslashes nests the device
                    // path under directory. The folder is created now so the transfer can write
                    // into it.
                    var path = Path.Combine(directory, filename.Substring(1).Replace("/", @"\"));
                    Directory.CreateDirectory(Path.GetDirectoryName(path));
                    var serviceFile = new ServiceFile() { Path = path, Uri = string.Format(@"{0}/{1}", ipAddress, filename) };
                    bootFiles.Add(serviceFile);
                }

                if (bootFiles.Count > 0)
                {
                    serviceFiles.AddRange(bootFiles);
                    availableData.Add(DeviceType.BackupSelection.BootApp, bootFiles);
                }
            }

            // This entry is queued without asking the device, because OnBeforeUploadingFiles
            // creates /tmp/fram0 just before the transfer.
            if ((selectedData & DeviceType.BackupSelection.RemData) != 0)
            {
                var path = Path.Combine(directory, @"tmp\fram0");
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                var serviceFile = new ServiceFile() { Path = path, Uri = string.Format(@"{0}//tmp/fram0", ipAddress) };

                serviceFiles.Add(serviceFile);
                availableData.Add(DeviceType.BackupSelection.RemData, new List<ServiceFile>() { serviceFile });


            }

            // Caller files pass through as given and only their local folders are created; a null
            // or empty list adds no Files entry.
            if ((selectedData & DeviceType.BackupSelection.Files) != 0)
                if (files != null)
                {
                    var result = new List<ServiceFile>();
                    foreach (var file in files)
                    {
                        Directory.CreateDirectory(Path.GetDirectoryName(file.Path));
                        result.Add(file);
                    }

                    if (result.Count > 0)
                    {
                        serviceFiles.AddRange(result);
                        availableData.Add(DeviceType.BackupSelection.Files, result);
                    }
                }

            if ((selectedData & DeviceType.BackupSelection.WebVisu) != 0)
            {
                TelnetLogin(ipAddress, user, pwd, new string[] { Prompt });

                List<string> fileNames = new List<string>();
                try
                {
                    // ls -1 lists one entry per line and no extension is given, so each name is
                    // cut at its escape character; a reply reporting a missing visu folder yields
                    // no files.
                    fileNames.AddRange(ExtractFilenames(telnet.SendCommand(@"ls /ffx/codesys/visu/* -1"), "/ffx/codesys/visu", null));
                }
                catch (FileNotFoundException)
                {

                }

                TelnetClose();

                List<ServiceFile> webVisuFiles = new List<ServiceFile>();
                foreach (var filename in fileNames)
                {
                    var path = Path.Combine(directory, filename.Substring(1).Replace("/", @"\"));
                    Directory.CreateDirectory(Path.GetDirectoryName(path));
                    var serviceFile = new ServiceFile() { Path = path, Uri = string.Format(@"{0}/{1}", ipAddress, filename) };
                    webVisuFiles.Add(serviceFile);
                }

                if (webVisuFiles.Count > 0)
                {
                    serviceFiles.AddRange(webVisuFiles);
                    availableData.Add(DeviceType.BackupSelection.WebVisu, webVisuFiles);
                }
            }

            return serviceFiles;
        }

        public List<ServiceFile> DownloadFiles(string ipAddress, string user, string pwd, List<ServiceFile> files, DeviceType.BackupSelection selection, out Dictionary<DeviceType.BackupSelection, List<ServiceFile>> availableData, bool reboot, out List<ServiceFile> notdownloadedFiles)
        {
            var result = GetDownloadServiceFiles(ipAddress, user, pwd, files, selection, out availableData);
            // Setting this before the inherited transfer tells OnAfterDownloadingFiles whether
            // this restore includes retained memory; a restore without it clears an earlier true
            // value.
            restoreFram = availableData.ContainsKey(DeviceType.BackupSelection.RemData);

            DownloadFiles(ipAddress, user, pwd, result, true, !reboot, out notdownloadedFiles);

            return result;
        }

        public List<ServiceFile> UploadFiles(string ipAddress, string user, string pwd, string destinationDir, List<ServiceFile> files, DeviceType.BackupSelection selection, out Dictionary<DeviceType.BackupSelection, List<ServiceFile>> availableData, bool reboot, out List<ServiceFile> notUploadedFiles)
        {
            var result = GetUploadServiceFiles(destinationDir, ipAddress, user, pwd, files, selection, out availableData);

            // When nothing was found or selected, the inherited transfer is skipped and the empty
            // list is returned as notUploadedFiles.
            if (result.Count > 0)
                UploadFiles(ipAddress, user, pwd, result, true, !reboot, out notUploadedFiles);
            else
                notUploadedFiles = result;

            return result;
        }
    }
}
