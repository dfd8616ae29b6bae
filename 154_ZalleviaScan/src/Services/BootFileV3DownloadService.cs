namespace Zallevia.Scan.Services
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using System.IO;
    using Zallevia.EditorSDK;
    using Zallevia.Scan.Net.FTP;
    using Zallevia.Scan.Services;
    using Zallevia.Scan.Forms;
    using Zallevia.EditorSDK.Translation;

    /// <summary>
    /// This class provides a service to download a boot project to Codesys V3.x devices.
    /// </summary>
    /// <remarks>
    /// <list type="bullet">
    /// <item>File with extension 'CRC' also needed.</item>
    /// </list>
    /// </remarks>
    public class BootFileV3DownloadService : FtpFileService
    {
        /// File extension APP.
        private const string ExtensionAPP = ".app";
		
		/// File extension CRC.
		private const string ExtensionCRC = ".crc";

        #region Properties

        /// <summary>
        /// CoDeSys Project Path ffx/codesys/prj.
        /// </summary>
        public static string CoDeSysProjectDir
        {
            get { return "ffx/codesys/prj"; }
        }

        /// <summary>
        /// CoDeSys config File ffx/codesys/CoDeSysControl.cfg.
        /// </summary>
        public static string CoDeSysDir
        {
            get { return "ffx/codesys/CoDeSysControl.cfg"; }
        }

        /// <summary>
        /// CoDeSys config File CoDeSysControl.cfg.
        /// </summary>
        public static string CoDeSysConfigFile
        {
            get { return "CoDeSysControl.cfg"; }
        }

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="BootFileV3DownloadService"/> class.
        /// </summary>
        /// <param name="serviceProvider">The service provider.</param>
        /// <param name="prompt">The prompt.</param>
        /// <param name="timeout"> how many ms the ftp service maximal waits for an answer from a device.</param>
        public BootFileV3DownloadService(IEditorServiceProvider serviceProvider, string prompt, uint timeout)
            : base(serviceProvider, prompt)
        {
            this.Timeout = timeout;
            this.ConsoleMode = false;

            this.FtpServerProcessName = "ftpd";
        }

       	/// <summary>
		/// Exists CoDeSys CRC file.
		/// Checks the existance of current boot application
		/// </summary>
		/// <param name="bootApplication">The code sys boot application.</param>
		/// <param name="crcFile">The code sys CRC file.</param>
		/// <returns>Check if CoDeSys CRC file exists</returns>
        private static bool ExistsCoDeSysCRCFile(string bootApplication, out string crcFile)
        {
            // The CRC file must sit beside the chosen .app file with the same base name; only the
            // extension is swapped, so "D:\prj\Main.app" is checked as "D:\prj\Main.crc".
            crcFile = Path.ChangeExtension(bootApplication, ExtensionCRC);
            return File.Exists(crcFile);
        }

        /// <summary>
        /// Gets the code sys boot application files.
        /// </summary>
        /// <param name="bootProjectFile">The boot project file.</param>
        /// <param name="ipAddress">The ip address.</param>
        /// <returns> returns the current code sys boot application files</returns>
        private static List<ServiceFile> GetCoDeSysBootApplciationFiles(string bootProjectFile, string ipAddress)
        {
            List<ServiceFile> serviceFiles = new List<ServiceFile>();

            // Every file sharing the base name is taken whatever its extension, so "Main.app" also
            // picks up "Main.crc" and any other "Main.*" in that folder.
            string[] appFiles = Directory.GetFiles(Path.GetDirectoryName(bootProjectFile), Path.GetFileNameWithoutExtension(bootProjectFile) + ".*");

            foreach (string appFile in appFiles)
            {
                ServiceFile serviceFile = new ServiceFile()
                {
                    Path = appFile,
                    Uri = string.Format("{0}//{1}/{2}", ipAddress, BootFileV3DownloadService.CoDeSysProjectDir, Path.GetFileName(appFile))
                };
                serviceFiles.Add(serviceFile);
            }
            
            return serviceFiles;
        }

        /// <summary>
        /// Patches the config file.
        /// </summary>
        /// <param name="ftp">The FTP Interface.</param>
        /// <param name="file">The file.</param>
        /// <param name="user">The user.</param>
        /// <param name="pwd">The password.</param>
        private void PatchConfigFile(FtpClient ftp, ServiceFile file, string user, string pwd)
        {
            //Downloads current CoDeSysControl.cfg file, edits Application.1 and uploads the file to the device.
            ftp.Download(file.Path, file.Uri, user, pwd, true);

            List<string> fileLines = new List<string>();

            bool cmpAppFound = false;
            bool applicationFound = false;
            string line;
            using (TextReader tr = File.OpenText(file.Path))
            {
                while ((line = tr.ReadLine()) != null)
                {
                    string lineTrimed = line.Trim();

                    if (lineTrimed.StartsWith("[CmpApp]"))
                    {
                        // The Application.1 entry is written right after the section header, so it
                        // comes before any other line of the section.
                        cmpAppFound = applicationFound = true;
                        fileLines.Add(line);
                        fileLines.Add(string.Format("{0}={1}", "Application.1", file.Parameters));
                    }
                    else
                    {
                        if (cmpAppFound)
                        {
                            // Inside the [CmpApp] section every existing Application.* line is
                            // dropped, so only the entry written above remains.
                            if (lineTrimed.StartsWith("Application."))
                                continue;

                            // The next section header ends the [CmpApp] section; lines after it
                            // are kept unchanged even if they start with "Application.".
                            if (lineTrimed.StartsWith("["))
                                cmpAppFound = false;
                        }
                        fileLines.Add(line);
                    }
                }
            }

            // A file without a [CmpApp] section is treated as a missing config file and nothing is
            // uploaded.
            if (!applicationFound)
                throw new FtpFileServiceException(FtpFileServiceException.Errors.ConfigFileNotFound,
                    "The CoDeSys config file could not be found!");

            using (TextWriter tw = File.CreateText(file.Path))
            {
                // Lines are written with a bare line feed rather than the Windows default of
                // carriage return and line feed.
                tw.NewLine = "\n";
                foreach (string fl in fileLines)
                {
                    line = fl;
                    tw.WriteLine(line);
                }
            }

            ftp.Upload(file.Path, file.Uri, user, pwd, false, true);
            // The local copy in the temp folder is removed only after the upload returns; if the
            // upload throws, it stays behind.
            File.Delete(file.Path);
        }

        /// <summary>
        /// Downloads the boot project.
        /// </summary>
        /// <param name="ipAddress">The ip address of the device.</param>
        /// <param name="additionalMessage">An additional warning message (can be empty string)</param>
        /// <param name="notDownloadedFiles">Out parameter is filled with files that are not downloaded.</param>
        /// <returns>Returns true if the files have been downloaded</returns>
        public bool DownloadBootProject(string ipAddress, string additionalMessage, out List<ServiceFile> notDownloadedFiles)
        {
            // The out list stays null on every path that returns false.
            notDownloadedFiles = null;
            LastError = null;

            OpenFileDialog files = new OpenFileDialog()
            {
                Title = string.Format(ServiceProvider.TransTable.Translate("CoDeSysAppFileSelection")),
                Multiselect = false,
                Filter = string.Format("CoDeSys V3.x Applications (*{0})|*{0}", ExtensionAPP.ToLowerInvariant())
            };

            //Select the code sys boot file
            if (files.ShowDialog(ParentWindow) != DialogResult.OK)
                return false;

            string crcFile;
            if (!ExistsCoDeSysCRCFile(files.FileName, out crcFile))
            {
                MessageBox.Show(ParentWindow, ServiceProvider.TransTable.Translate("CoDeSysCRCFileDoesNotExist", crcFile),
                    ServiceProvider.TransTable.Translate("BootApplicationDownload"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // The list shows the chosen base name with each found extension, e.g. "Main.app" and
            // "Main.crc".
            string files2Download = ServiceProvider.TransTable.Translate("FollowingFilesWillBeDownloadedToTheDevice") + "\r\n";
            List<ServiceFile> serviceFiles = GetCoDeSysBootApplciationFiles(files.FileName, ipAddress);
            string file = Path.GetFileNameWithoutExtension(files.FileName);
            foreach (ServiceFile serviceFile in serviceFiles)
            {
                string extension = Path.GetExtension(serviceFile.Name);
                files2Download += string.Format("\r\n{0}{1}", file, extension);
            }

            // The config file is added after the list text is built, so it is not shown to the
            // user; its handler rewrites Application.1 to the chosen base name.
            serviceFiles.Add(new ServiceFile()
                                {
                                    Path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), BootFileV3DownloadService.CoDeSysConfigFile),
                                    Uri = string.Format("{0}//{1}", ipAddress, BootFileV3DownloadService.CoDeSysDir),
                                    CustomHandler = new FtpHandler(PatchConfigFile),
                                    Parameters = file
                                });

            // Only an empty string is skipped; a null message would still add two blank lines.
            if (additionalMessage != string.Empty)
                files2Download += "\r\n\r\n" + additionalMessage;

            if (MessageBox.Show(ParentWindow, files2Download, ServiceProvider.TransTable.Translate("BootApplicationDownload", ""),
                MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
            {
                UserLogin userLogin = new UserLogin(ServiceProvider)
                                          {
                                              Password = "Zallevia",
                                              User = "root"
                                          };

                if (userLogin.ShowDialog(ParentWindow) == DialogResult.OK)
                {
                    DownloadFiles(ipAddress, userLogin.User, userLogin.Password, serviceFiles, out notDownloadedFiles);
                    // True means the transfer was started; files that failed are reported through
                    // notDownloadedFiles.
                    return true;
                }
            }
            return false;
        }
    }
}
