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

    /// <summary>
    /// This class provides a service to download a boot project to FX3-CPU* devices.
    /// </summary>
    /// <remarks>
    /// <list type="bullet">
    /// <item>File with extension 'PRG' also needed.</item>
    /// <item>File with extension 'CHK' also needed.</item>
    /// <item>File with extension 'SDB' also needed.</item>
    /// </list>
    /// </remarks>
    public class BootFileDownloadService : FtpFileService
    {

        /// file extension PRG
        private const string ExtensionPrg = ".PRG";
        /// file extension CHK
        private const string ExtensionChk = ".CHK";
        /// file extension SDB
        private const string ExtensionSdb = ".SDB";

        /// <summary>
        /// BOOT.SDB and DOWNLOAD.SDB are both made from the same source .SDB file.
        /// </summary>
        private static readonly string bootFile = string.Format("BOOT{0}", ExtensionSdb);
        private static readonly string downloadFile = string.Format("DOWNLOAD{0}", ExtensionSdb);

        #region Properties

        /// <summary>
        /// CoDeSys Project Path.
        /// </summary>
        public static string CoDeSysProjectDir
        {
            get { return "ffx/codesys/prj"; }
        }

        /// <summary>
        /// All bootfiles.
        /// </summary>
        public static List<string> CoDeSysBootFiles
        {
            get
            {
                // The list is built on first use and then reused.
                return codesysBootFiles ?? (codesysBootFiles = new List<string>()
                                                                   {
                                                                       bootFile,
                                                                       string.Format("DEFAULT{0}", ExtensionChk),
                                                                       string.Format("DEFAULT{0}", ExtensionPrg),
                                                                       downloadFile
                                                                   });
            }
        }

        private static List<string> codesysBootFiles;

        /// <summary>
        /// Gets the password.
        /// </summary>
        /// <value>The password.</value>
        public string Password
        {
            get { return password; }
            private set { password = value; }
        }
        private string password;

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="BootFileDownloadService"/> class.
        /// </summary>
        /// <param name="serviceProvider">The service provider.</param>
        /// <param name="prompt">The prompt.</param>
        /// <param name="timeout"> how many ms the ftp service maximal waits for an answer from a device.</param>
        public BootFileDownloadService(IEditorServiceProvider serviceProvider, string prompt, uint timeout)
            : base(serviceProvider, prompt)
        {
            this.Timeout = timeout;
            this.ConsoleMode = false;
        }

        /// <summary>
        /// Exists code sys check file.
        /// Checks the existance of the current boot project (PRG)
        /// </summary>
        /// <param name="bootProject">The code sys boot project.</param>
        /// <param name="chkFile">The code sys check file.</param>
        /// <returns>Check if codesys check file exists</returns>
        private static bool ExistsCoDeSysCHKFile(string bootProject, out string chkFile)
        {
            // The CHK file must sit beside the chosen PRG file with the same base name, e.g.
            // "Main.PRG" needs "Main.CHK".
            chkFile = Path.ChangeExtension(bootProject, ExtensionChk);
            return File.Exists(chkFile);
        }

        /// <summary>
        /// Gets the code sys boot project files.
        /// Gets the current source files needed for the code sys control
        /// </summary>
        /// <param name="bootProjectFile">The boot project file.</param>
        /// <param name="ipAddress">The ip address.</param>
        /// <returns> returns the current sources</returns>
        private static List<ServiceFile> GetCoDeSysBootProjectFiles(string bootProjectFile, string ipAddress)
        {
            List<string> bootFilePaths = new List<string>();

            string path = Path.GetDirectoryName(bootProjectFile);
            string name = Path.GetFileNameWithoutExtension(bootProjectFile);

            foreach (string file in Directory.GetFiles(path, string.Format("{0}.*", name)))
            {
                string source = file;               

                // Extensions are compared in upper case, so ".prg" and ".PRG" both match; files
                // with other extensions are ignored.
                switch (Path.GetExtension(source).ToUpper(System.Globalization.CultureInfo.InvariantCulture))
                {
                    case ExtensionPrg:
                    case ExtensionChk:
                        // PRG and CHK files are copied under the name DEFAULT.OLD with their own
                        // extension, e.g. "D:\prj\Main.PRG" becomes "D:\prj\DEFAULT.PRG". Only
                        // the file name is changed; the folder stays the same.
                        string destination = Path.Combine(Path.GetDirectoryName(source), Path.ChangeExtension("DEFAULT.OLD", Path.GetExtension(source)));

                        // Each target is copied once; a second source with the same upper-case
                        // extension would map to the same target and is skipped.
                        if (!bootFilePaths.Contains(destination))
                        {
                            // Copies overwrite files of the same name left from an earlier run.
                            // A source that already has the target name is used as it is.
                            if (!string.Equals(source, destination, StringComparison.OrdinalIgnoreCase))
                                File.Copy(source, destination, true);
                            bootFilePaths.Add(destination);
                        }
                        break;
                    case ExtensionSdb:
                        // One SDB file gives two uploads, BOOT.SDB and DOWNLOAD.SDB, with the same
                        // content.
                        string dest = Path.Combine(Path.GetDirectoryName(source), bootFile);
                        if (!bootFilePaths.Contains(dest))
                        {
                            File.Copy(source, dest, true);
                            bootFilePaths.Add(dest);
                        }

                        dest = Path.Combine(Path.GetDirectoryName(source), downloadFile);
                        if (!bootFilePaths.Contains(dest))
                        {
                            File.Copy(source, dest, true);
                            bootFilePaths.Add(dest);
                        }
                        break;
                }
            }
            List<ServiceFile> serviceFiles = new List<ServiceFile>();

            // Only the renamed copies are uploaded, never the chosen source files.
            foreach (string file in bootFilePaths)
            {
                string source = file;
                ServiceFile serviceFile = new ServiceFile()
                    {
                        Path = source,
                        Uri = string.Format("{0}//{1}/{2}", ipAddress, BootFileDownloadService.CoDeSysProjectDir, Path.GetFileName(source))
                    };
                serviceFiles.Add(serviceFile);
            }
            return serviceFiles;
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
            notDownloadedFiles = null;
            LastError = null;

            OpenFileDialog files = new OpenFileDialog()
            {
                Title = string.Format(ServiceProvider.TransTable.Translate("CoDeSysPrgFileSelection")),
                Multiselect = false,
                Filter = string.Format("CoDeSys Boot-Files (*{0})|*{0}", ExtensionPrg.ToLowerInvariant())
            };

            //Select the code sys boot file
            if (files.ShowDialog(ParentWindow) != DialogResult.OK)
                return false;

            string chkFile;
            if (!ExistsCoDeSysCHKFile(files.FileName, out chkFile))
            {
                MessageBox.Show(ParentWindow, ServiceProvider.TransTable.Translate("CoDeSysCHKFileDoesNotExist", chkFile),
                    ServiceProvider.TransTable.Translate("BootProjectDownload", ""), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            string files2Download = ServiceProvider.TransTable.Translate("FollowingFilesWillBeDownloadedToTheDevice") + "\r\n";
            List<ServiceFile> serviceFiles = GetCoDeSysBootProjectFiles(files.FileName, ipAddress);
            string file = Path.GetFileNameWithoutExtension(files.FileName);
            // Listing stops after the first SDB entry, so the second SDB copy is not shown twice;
            // names are shown with the chosen base name, not the DEFAULT, BOOT or DOWNLOAD names
            // that are sent.
            bool xisitisIterator = false;
            foreach (ServiceFile serviceFile in serviceFiles)
            {
                string extension = Path.GetExtension(serviceFile.Name);
                if (!xisitisIterator)
                    files2Download += string.Format("\r\n{0}{1}", file, extension);
                if (extension.ToUpper(System.Globalization.CultureInfo.InvariantCulture) == ExtensionSdb)
                    xisitisIterator = true;
            }


            if (additionalMessage != string.Empty)
                files2Download += "\r\n\r\n" + additionalMessage;

            if (MessageBox.Show(ParentWindow, files2Download, ServiceProvider.TransTable.Translate("BootProjectDownload", ""),
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                UserLogin userLogin = new UserLogin(ServiceProvider)
                                          {
                                              Password = "Zallevia",
                                              User = "root"
                                          };

                if (userLogin.ShowDialog(ParentWindow) == DialogResult.OK)
                {
                    // The password entered is kept on the service after the dialog closes.
                    Password = userLogin.Password;
                    DownloadFiles(ipAddress, userLogin.User, userLogin.Password, serviceFiles, out notDownloadedFiles);
                    return true;
                }
            }

            // The copies are deleted only when the user cancels; after a started download they
            // stay on disk. Files of a project that already has the copy name are the user's own
            // and are kept.
            try
            {
                foreach (ServiceFile serviceFile in serviceFiles)
                {
                    if (!string.Equals(Path.GetFileNameWithoutExtension(serviceFile.Path), file, StringComparison.OrdinalIgnoreCase))
                        File.Delete(serviceFile.Path);
                }
            }
            catch (Exception)
            {
                // do nothing for our customers
            }
            return false;
        }
    }
}
