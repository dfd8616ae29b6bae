using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

using Zallevia.EditorSDK;
using Zallevia.Scan.Services;
using Zallevia.Scan.Forms;
using Zallevia.Scan.Net.FTP;
using Zallevia.Scan.GenericMulticast.Services;


namespace Zallevia.Scan.GenericMulticast.Devices
{
    /// <summary>
    /// Provide helper functions that are necessary to download an 
    /// application on the CoDeSys for controllers product family.
    /// </summary>
    public class BootFileDownloadServiceCECC : FtpServiceCECC, IBootFileDownloadService
    {
        /// <summary>
        /// The bare extension used in the file dialog filter; the checksum file must share the
        /// application's base name.
        /// </summary>
        private const string ExtensionAPP = ".app";
        private const string ExtensionCRC = ".crc";
        /// <summary>
        /// Remote project directory, relative to the device root; joined after the IP address and a
        /// double slash to form each upload URI.
        /// </summary>
        public static string CoDeSysProjectDir { get { return "ffx/codesys/prj"; } }
        /// <summary>
        /// Remote path of the runtime configuration file that gets patched to name the new
        /// application.
        /// </summary>
        public static string CoDeSysDir { get { return "ffx/codesys/CoDeSysControl.cfg"; } }
        public static string CoDeSysConfigFile { get { return "CoDeSysControl.cfg"; } }

        public BootFileDownloadServiceCECC(IEditorServiceProvider serviceProvider)
            : base(serviceProvider)
        {
        }

        #region CoDeSys Upload

        /// <summary>
        /// Check if the '.crc' file belonging to the given file exists.
        /// </summary>
        /// <param name="bootApplication">the path of the selected .app file by the user</param>
        /// <param name="crcFile">out parameter, returning the path of the expected .crc file</param>
        /// <returns>False if the corresponding .crc file was not found</returns>
        private static bool ExistsCoDeSysCRCFile(string bootApplication, out string crcFile)
        {
            // Only the extension changes, so "C:\prj\Main.app" expects "C:\prj\Main.crc" in the
            // same folder.
            crcFile = Path.ChangeExtension(bootApplication, ExtensionCRC);
            return (File.Exists(crcFile));
        }


        /// <summary>
        /// Scans the folder where the user selected file is located and returns all CoDeSys
        /// boot application files (.app .crc .appinfo .jar).
        /// </summary>
        /// <param name="bootProjectFile"></param>
        /// <returns></returns>
        private static List<ServiceFile> GetCoDeSysBootApplciationFiles(string bootProjectFile, string ipAddress)
        {
            List<ServiceFile> applicationFiles = new List<ServiceFile>();

            // Every file sharing the base name is picked up, whatever its extension, so "Main.app"
            // also brings "Main.crc" and any other "Main.*" file.
            string[] files = Directory.GetFiles(Path.GetDirectoryName(bootProjectFile), Path.GetFileNameWithoutExtension(bootProjectFile) + ".*");
            foreach(string filePath in files)
            {
                ServiceFile serviceFile = new ServiceFile
                {
                    Path = filePath,
                    Uri = string.Format("{0}//{1}/{2}", ipAddress, CoDeSysProjectDir, Path.GetFileName(filePath))
                };
                applicationFiles.Add(serviceFile);
            }
            return applicationFiles;
        }


        /// <summary>
        /// Update in the CoDeSysControl.cfg the new selected application.
        /// </summary>
        /// <param name="file">The file that should be handled.</param>
        /// <param name="user">The username that should be used.</param>
        /// <param name="pwd">The password that should be used.</param>
        /// <exception cref="FtpFileServiceException">If the configuration file can not be patched.</exception>
        private static void PatchConfigFile(FtpClient ftp, ServiceFile file, string user, string pwd)
        {
            // Get configuration file.
            ftp.Download(file.Path, file.Uri, user, pwd, true);

            List<string> outputFileLines = new List<string>();
            bool inCmpApp = false, found = false;

            // The whole file is read into memory first because the same local path is overwritten
            // below.
            using (TextReader configFileReader = File.OpenText(file.Path))
            {
                string currentLine;

                while ((currentLine = configFileReader.ReadLine()) != null)
                {
                    string currentKey = currentLine.Trim();

                    // Entering the application block: the header is kept and exactly one
                    // "Application.1=" entry naming the new application is written directly after
                    // it.
                    if (currentKey.StartsWith(@"[CmpApp]"))
                    {
                        // New Block: CmpApp, remember we are in it!
                        inCmpApp = found = true;
                        outputFileLines.Add(currentLine);
                        outputFileLines.Add(@"Application.1=" + file.Parameters);
                    }
                    else
                    {
                        if (inCmpApp)
                        {
                            // Every existing "Application." line in this block is dropped, so the
                            // result names only the new application.
                            if (currentKey.StartsWith(@"Application."))
                                continue; // Because we add it above.
                            else if (currentKey.StartsWith(@"["))
                                inCmpApp = false; // Next block started
                        }

                        outputFileLines.Add(currentLine);
                    }
                }
            }

            // A configuration without an application block is rejected before anything is written
            // or uploaded, leaving the device file unchanged.
            if (!found)
                throw new FtpFileServiceException(FtpFileServiceError.ConfigFileNotFound, "The CoDeSys config file could not be found!");

            // Save file to disk
            using (TextWriter textWriter = File.CreateText(file.Path))
            {
                // All CoDeSys file entries are unix formatted
                textWriter.NewLine = "\n";

                foreach (string currentLine in outputFileLines)
                    textWriter.WriteLine(currentLine);
            }

            // and finally upload patched file
            ftp.Upload(file.Path, file.Uri, user, pwd, false, true);
            // The temporary copy is removed only after a successful upload; an exception leaves it
            // in the temp folder.
            File.Delete(file.Path);
        }

        /// <summary>
        /// Download a CoDeSys supported application on a CECC device.
        /// All files of the selected application which are located in the same 
        /// directory will be transferred, together with the patched CoDeSysControl.cfg.
        /// </summary>
        /// <param name="ipAddress">the ip address of CoDeSys Control application</param>
        /// <param name="additionalMessage">optional Message inserted at the beginning of the confirmation dialog</param>
        /// <param name="notDownloadedFiles">out parameter which contains the list of files which could not be transferred</param>
        /// <returns>false if the download was not started</returns>
        public bool DownloadBootProject(string ipAddress, string additionalMessage, out List<ServiceFile> notDownloadedFiles)
        {
            // Stays null whenever the method returns false, so callers must check the return value
            // before using it.
            notDownloadedFiles = null;
            LastError = null;

            // Select .app file
            OpenFileDialog ofdBootProject = new OpenFileDialog()
            {
                Title = string.Format(ServiceProvider.TransTable.Translate("CoDeSysAppFileSelection")),
                Multiselect = false,
                Filter = string.Format("CoDeSys V3.x Applications (*{0})|*{0}", ExtensionAPP.ToLowerInvariant()),
            };

            if (ofdBootProject.ShowDialog(ParentWindow) == DialogResult.OK)
            {
                // check if .crc exists
                string crcFile;
                // The application is not offered for download without its checksum file.
                if (!ExistsCoDeSysCRCFile(ofdBootProject.FileName, out crcFile))
                {
                    MessageBox.Show(ParentWindow, ServiceProvider.TransTable.Translate("CoDeSysCRCFileDoesNotExist", crcFile),
                        ServiceProvider.TransTable.Translate("BootApplicationDownload"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    // get list of files to be uploaded.
                    // build a string with all file names and last warning
                    string save = ServiceProvider.TransTable.Translate("FollowingFilesWillBeDownloadedToTheDevice") + "\r\n";

                    // The list includes the selected .app file itself and its checksum file, since
                    // both match the base-name pattern.
                    List<ServiceFile> appFiles = GetCoDeSysBootApplciationFiles(ofdBootProject.FileName, ipAddress);
                    string appName = Path.GetFileNameWithoutExtension(ofdBootProject.FileName);
                    foreach (ServiceFile file in appFiles)
                    {
                        string extension = Path.GetExtension(file.Name);
                        save += string.Format("\r\n{0}{1}", appName, extension);
                    }

                    // Add CoDeSysControl.cfg config file for .app .crc
                    appFiles.Add(new ServiceFile
                    {
                        Path = Path.Combine(Path.GetTempPath(), CoDeSysConfigFile),
                        Uri = string.Format("{0}//{1}", ipAddress, CoDeSysDir),
                        CustomHandler = PatchConfigFile,
                        Parameters = appName // Later used as application name in the config file
                    });
                    
                    // Only an exact empty string suppresses the extra text; a null message is
                    // still appended.
                    if (additionalMessage != String.Empty)
                        save += "\r\n\r\n" + additionalMessage;
                    if (MessageBox.Show(ParentWindow, save, ServiceProvider.TransTable.Translate("BootApplicationDownload", ""),
                        MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
                    {
                        UserLogin dlg = new UserLogin(ServiceProvider);
                        dlg.Password = @"Zallevia";
                        dlg.User = @"root";

                        if (dlg.ShowDialog(ParentWindow) == DialogResult.OK)
                        {
                            // The configuration entry is last in the list, so it is patched after
                            // the application files are queued, pointing the runtime at files
                            // already sent.
                            DownloadFiles(ipAddress, dlg.User, dlg.Password, appFiles, out notDownloadedFiles);
                            // True means the transfer was attempted, not that every file arrived;
                            // failures are reported through notDownloadedFiles.
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        #endregion

    }
}
