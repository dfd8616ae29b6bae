/*
 * Copies project directories ending in ".tt" between the device's project folder and a local
 * mirror under the component data directory, in both directions. Reading walks the device,
 * downloads each project, decrypts archived ones with known or prompted passwords, then adds empty
 * variable files and offers to turn on encryption. Writing optionally clears the device folder,
 * then sends each local project back, either as one re-encrypted archive or as plain files, asking
 * first before overwriting the other form. The passwords list is shared state: filled while
 * reading and consulted by CheckEncryptionStatus afterwards, so that check must follow
 * UploadAllProjects. Each dialog is shown through InvokerControl.Invoke, which blocks until the
 * user answers.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using Zallevia.Common;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInBase.Drives.Dialog;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Classes;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Communication;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Managers;
using MessageBox = Zallevia.TORNETOR.PlugInBase.Drives.Dialog.MessageBox;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.ConfigurationExchange
{
    /// <summary>
    /// In this class "upload" means device to local (the read direction) and "download" means local
    /// to device (the write direction), which is the reverse of the usual wording.
    /// </summary>
    public class TeachTalkProjectsConfig : ConfigFile
    {
        /// <summary>
        /// Base for the crypto failures caught in UploadProject; ProjectName is carried separately
        /// so the translated error text can be formatted with it.
        /// </summary>
        public class FtlCryptoException : Exception
        {
            public string ProjectName { get; private set; }

            public FtlCryptoException(string message, string projectName)
                : base(message)
            {
                this.ProjectName = projectName;
            }
        }

        public class FtlEncryptionException : FtlCryptoException
        {
            public FtlEncryptionException(string projectName)
                : base(string.Format("Could not encrypt project '{0}'!", projectName), projectName)
            { }
        }

        public class FtlDecryptionException : FtlCryptoException
        {
            public FtlDecryptionException(string projectName)
                : base(string.Format("Could not decrypt project '{0}'!", projectName), projectName)
            { }
        }

        /// <summary>
        /// Name of the single archive file inside a remote project directory that holds an
        /// encrypted project; RemoveUnencryptedFilesFromRemoteProject treats a directory holding
        /// only this file as already encrypted.
        /// </summary>
        private const string EncryptedArchiveFileName = "encrypted.tta";

        /// <summary>
        /// Passwords that may decrypt projects during one read: the configured password when
        /// encryption is on, plus any the user asked to remember in the password dialog. Cleared at
        /// the start of each transfer.
        /// </summary>
        private readonly List<string> passwords = new List<string>();

        private const string RemoteProjectsDirectory = "application\\control\\teachcontrol";
        /// <summary>
        /// Local mirror of the remote path, resolved against ComponentDataDirectory before use.
        /// </summary>
        private const string LocalProjectsDirectory = "controller_data\\application\\control\\teachcontrol";

        public TeachTalkProjectsConfig(IEditorServiceProvider serviceProvider, ICmxrFileAccess fileAccess)
            : base(serviceProvider, fileAccess, null)
        {
            // Both automatic flags are turned off because the transfer is done directory by
            // directory in the Internal overrides below.
            this.ReadFileAutomatically = false;
            this.WriteFileAutomatically = false;
        }

        protected override bool ReadConfigurationBeforeDownload
        {
            get { return false; }
        }

        /// <summary>
        /// Empty in this class; progress is raised only through UpdateProgress from the copy loops.
        /// </summary>
        protected override void IncreaseProgressCounter()
        {
        }

        public override int GetUploadProgressCount()
        {
            // One tick per remote file, matching the per-file ticks of plain projects in
            // UploadProject; an encrypted project ticks once for its archive.
            return Utils.CountFiles(FileAccess, RemoteProjectsDirectory);
        }

        /// <summary>
        /// Adds up the ticks WriteConfigurationInternal will raise: one per remote file wiped when
        /// KeepProjects is false, plus one per local file sent. For example, 4 files on the device
        /// and 10 locally give 14, or 10 with KeepProjects set.
        /// </summary>
        public override int GetDownloadProgressCount()
        {
            var pluginDataDirectory = this.Params.Runtime.ComponentDataDirectory.Value;
            var localDirectory = Path.Combine(pluginDataDirectory, LocalProjectsDirectory);

            var count = 0;
            if (!this.Params.Runtime.CommunicationContent.KeepProjects.Value)
            {
                count += Utils.CountFiles(FileAccess, RemoteProjectsDirectory);
            }
            count += Utils.CountFiles(new DirectoryInfo(localDirectory));

            return count;
        }

        /// <summary>
        /// With KeepProjects false the local mirror is emptied first so it matches the device
        /// exactly; otherwise device projects are copied over what is already there.
        /// </summary>
        protected override void ReadConfigurationInternal()
        {
            var pluginDataDirectory = this.Params.Runtime.ComponentDataDirectory.Value;
            var localDirectory = Path.Combine(pluginDataDirectory, LocalProjectsDirectory);

            if (!this.Params.Runtime.CommunicationContent.KeepProjects.Value)
            {
                Utils.RemoveDirectoryContents(localDirectory, null);
            }

            // The order matters: UploadAllProjects fills this.passwords and creates the marker
            // files that CheckEncryptionStatus reads, and the variable files are added only after
            // the projects exist locally.
            this.UploadAllProjects(localDirectory);
            CheckForVariableFiles(localDirectory);
            this.CheckEncryptionStatus(localDirectory, this.passwords);
        }

        /// <summary>
        /// Runs only when encryption is off and some local project carries the "encrypt" marker.
        /// Because the configured password is added to the list only when encryption is on, the
        /// list here holds just the passwords remembered in the dialog during this read.
        /// </summary>
        protected void CheckEncryptionStatus(string targetDirectory, IList<string> passwords)
        {
            if (!this.Params.Cmxr.FtlEncryption.EncryptionEnabled.Value && EncryptedFtlProjectAvailable(targetDirectory))
            {
                this.InvokerControl.Invoke((MethodInvoker)delegate
                {
                    DialogResult result = MessageBox.Show(
                        this.InvokerControl, this.ServiceProvider,
                        this.Translations.FtlEncryptionEnableAfterUpload.ID,
                        this.Translations.FtlEncryptionEnable.ID,
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

                    if (result == DialogResult.Yes)
                    {
                        // Exactly one remembered password is taken as the project password without
                        // further questions; with none or several the user chooses in the settings
                        // dialog.
                        if (passwords.Count == 1)
                        {
                            this.Params.Cmxr.FtlEncryption.EncryptionEnabled.Value = true;
                            this.Params.Cmxr.FtlEncryption.Password.Value = passwords[0];
                        }
                        else
                        {
                            using (var dialog = new EncryptionSettingsDialog())
                            {
                                dialog.ServiceProvider = this.ServiceProvider;
                                dialog.EncryptionEnabled = true;
                                dialog.ShowDialog(this.InvokerControl);
                            }
                        }
                    }

                    // Check for encrypted files again
                    if (!this.Params.Cmxr.FtlEncryption.EncryptionEnabled.Value)
                    {
                        // Reached when the user said No or left the settings dialog without
                        // enabling encryption.
                        ProjectManager.CheckEncryptionStatus(this.Params, this.ServiceProvider);
                    }
                });
            }
        }

        protected override void WriteConfigurationInternal()
        {
            var pluginDataDirectory = this.Params.Runtime.ComponentDataDirectory.Value;
            var localDirectory = Path.Combine(pluginDataDirectory, LocalProjectsDirectory);

            // remove all projects from the device
            if (!this.Params.Runtime.CommunicationContent.KeepProjects.Value)
            {
                // Counted before deletion so the progress bar can still advance by the number of
                // files removed, as GetDownloadProgressCount expects.
                var removedFileCount = Utils.CountFiles(FileAccess, RemoteProjectsDirectory);
                FileAccess.RemoveDirectory(RemoteProjectsDirectory);
                FileAccess.CreateDirectory(RemoteProjectsDirectory);
                for (var i = 0; i < removedFileCount; i++)
                {
                    this.UpdateProgress();
                }
            }

            // if not exists create the project directory on the device
            if (!FileAccess.IsDirectoryExisting(RemoteProjectsDirectory))
            {
                FileAccess.CreateDirectory(RemoteProjectsDirectory);
            }

            // When KeepProjects is false the device folder is now empty, so the overwrite prompts
            // in DownloadProject find nothing to ask about.
            this.DownloadAllProjects(localDirectory);
        }

        /// <summary>
        /// Throws DirectoryNotFoundException when the device has no project folder, so a read fails
        /// instead of leaving an empty local mirror.
        /// </summary>
        private void UploadAllProjects(string localDirectoryName)
        {
            DirectoryInfo localDir = new DirectoryInfo(localDirectoryName);
            var projectManager = (ProjectManager)ServiceProvider.GetService(typeof(ProjectManager));

            // Reset before each read so passwords remembered in an earlier run are not reused.
            this.passwords.Clear();
            if (this.Params.Cmxr.FtlEncryption.EncryptionEnabled.Value)
            {
                this.passwords.Add(this.Params.Cmxr.FtlEncryption.Password.Value);
            }

            if (FileAccess.IsDirectoryExisting(RemoteProjectsDirectory))
            {
                // create local project directory
                if (!localDir.Exists)
                {
                    localDir.Create();
                }

                // copy project files
                foreach (string projectName in FileAccess.GetDirectoryList(RemoteProjectsDirectory))
                {
                    // upload only TeachTalk 6 projects
                    if (!projectName.ToLower(CultureInfo.InvariantCulture).EndsWith(".tt"))
                    {
                        continue;
                    }

                    // local project directory
                    DirectoryInfo localProjectDir = localDir.CreateSubdirectory(projectName);

                    // perform the upload, count a file if it was copied
                    this.UploadProject(projectManager, projectName, localProjectDir,
                                       this.passwords, this.UpdateProgress);
                }
            }
            else
            {
                throw new DirectoryNotFoundException("Remote directory is not existent!");
            }
        }



        /// <summary>
        /// Mirror of UploadAllProjects for the write direction; throws when the local mirror is
        /// missing.
        /// </summary>
        private void DownloadAllProjects(string localDirectoryName)
        {
            DirectoryInfo localDir = new DirectoryInfo(localDirectoryName);
            var projectManager = (ProjectManager)ServiceProvider.GetService(typeof(ProjectManager));

            this.passwords.Clear();
            if (this.Params.Cmxr.FtlEncryption.EncryptionEnabled.Value)
            {
                this.passwords.Add(this.Params.Cmxr.FtlEncryption.Password.Value);
            }

            if (localDir.Exists)
            {
                if (!FileAccess.IsDirectoryExisting(RemoteProjectsDirectory))
                {
                    FileAccess.CreateDirectory(RemoteProjectsDirectory);
                }

                // copy project files
                foreach (DirectoryInfo localProjectDir in localDir.GetDirectories())
                {
                    // download only TeachTalk 6 projects
                    if (!localProjectDir.Name.ToLower(CultureInfo.InvariantCulture).EndsWith(".tt"))
                    {
                        continue;
                    }

                    // remote project directory
                    string remoteProjectDir = Path.Combine(RemoteProjectsDirectory, localProjectDir.Name);
                    FileAccess.CreateDirectory(remoteProjectDir);

                    // perform the download, count a file if it was copied
                    this.DownloadProject(projectManager, localProjectDir, remoteProjectDir);
                }
            }
            else
            {
                throw new DirectoryNotFoundException("Source directory is not existent!");
            }
        }

        /// <summary>
        /// Uploads the project with remoteProjectname from remoteDirectory to localProjectDirectory
        /// </summary>
        protected void UploadProject(ProjectManager projectManager,
            string remoteProjectName, DirectoryInfo localProjectDirectory, List<string> passwords,
            Utils.CopyDirectoryProgressCallback callbackMethod)
        {
            string remoteProjectDirectory = Path.Combine(RemoteProjectsDirectory, remoteProjectName);

            string encryptedArchive = ProjectManager.GetEncryptedProjectArchive(FileAccess, remoteProjectDirectory);
            if (encryptedArchive != null)
            {
                try
                {
                    this.UploadEncryptedProject(
                        encryptedArchive, projectManager,
                        localProjectDirectory,
                        passwords);

                    if (callbackMethod != null)
                    {
                        callbackMethod();
                    }
                }
                catch (FtlCryptoException exception)
                {
                    this.InvokerControl.Invoke((MethodInvoker)delegate
                    {
                        MessageBox.Show(
                            this.InvokerControl, this.ServiceProvider,
                            string.Format(this.Translations.FtlEncryptionDecryptionErrorText.TranslatedMsg, exception.ProjectName),
                            string.Format(this.Translations.FtlEncryptionDecryptionErrorTitle.TranslatedMsg, exception.ProjectName),
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    });
                }
            }
            else
            {
                foreach (string file in FileAccess.GetFileList(remoteProjectDirectory))
                {
                    string remoteFileName = Path.Combine(remoteProjectDirectory, file);
                    string localFileName = Path.Combine(localProjectDirectory.FullName, file);
                    // The local copy gets the device's modification time, so both sides show the
                    // same time for the file.
                    FileAccess.DownloadFile(remoteFileName, localFileName);
                    var localFileInfo = new FileInfo(localFileName);
                    localFileInfo.LastWriteTime = FileAccess.GetModifiedDate(remoteFileName);

                    if (callbackMethod != null)
                    {
                        callbackMethod();
                    }
                }
            }
        }

        /// <summary>
        /// Downloads the archive as a string, tries every known password, then prompts until
        /// decryption succeeds or the user cancels. knownPasswords may grow here, and later
        /// projects in the same read reuse those passwords.
        /// </summary>
        protected void UploadEncryptedProject(
            string encryptedArchive,
            ProjectManager projectManager, DirectoryInfo localProjectDirectory,
            List<string> knownPasswords)
        {
            using (var archiveFileAccess = new RemoteAccessHelper(FileAccess))
            {
                string archiveContents = archiveFileAccess.DownloadFile(encryptedArchive);

                // Starting as PasswordWrong means an empty password list goes straight to the
                // prompt below.
                var decryptionResult = Zallevia.Libraries.TeachLanguageEditor.EditorCompiler.CryptoResult.PasswordWrong;
                foreach (string knownPassword in knownPasswords)
                {
                    decryptionResult = projectManager.Compiler.DecryptProject(
                        archiveContents,
                        localProjectDirectory.FullName,
                        knownPassword);

                    // A wrong or missing password moves on to the next one; Ok or GenericError
                    // ends the loop, since another password would not change those.
                    if ((decryptionResult != Zallevia.Libraries.TeachLanguageEditor.EditorCompiler.CryptoResult.PasswordMissing)
                        && (decryptionResult != Zallevia.Libraries.TeachLanguageEditor.EditorCompiler.CryptoResult.PasswordWrong))
                    {
                        break;
                    }
                }

                switch (decryptionResult)
                {
                    case Zallevia.Libraries.TeachLanguageEditor.EditorCompiler.CryptoResult.PasswordMissing:
                    case Zallevia.Libraries.TeachLanguageEditor.EditorCompiler.CryptoResult.PasswordWrong:
                        // prompt for password, as it is a new one or a project with a different password
                        bool retry = false;
                        do
                        {
                            var passwordResult = FtlPasswordDialog.ShowFtlPasswordDialog(
                                InvokerControl, ServiceProvider,
                                localProjectDirectory.Name.Substring(0, localProjectDirectory.Name.Length - 3),
                                retry);

                            if (passwordResult.DialogResult == DialogResult.OK)
                            {
                                decryptionResult = projectManager.Compiler.DecryptProject(
                                    archiveContents,
                                    localProjectDirectory.FullName,
                                    passwordResult.NewPassword);

                                // remember password if successfully used
                                if ((decryptionResult == Zallevia.Libraries.TeachLanguageEditor.EditorCompiler.CryptoResult.Ok)
                                    && passwordResult.RememberPassword && !knownPasswords.Contains(passwordResult.NewPassword))
                                {
                                    knownPasswords.Add(passwordResult.NewPassword);
                                }

                                // Any result but Ok, GenericError included, shows the prompt
                                // again; Cancel ends the loop with the failing result kept.
                                retry = (decryptionResult != Zallevia.Libraries.TeachLanguageEditor.EditorCompiler.CryptoResult.Ok);
                            }
                            else
                            {
                                retry = false;
                            }

                        } while (retry);
                        break;

                    case Zallevia.Libraries.TeachLanguageEditor.EditorCompiler.CryptoResult.Ok:
                        // do nothing
                        break;

                    case Zallevia.Libraries.TeachLanguageEditor.EditorCompiler.CryptoResult.GenericError:
                    default:
                        this.InvokerControl.Invoke((MethodInvoker)
                            (() => System.Windows.Forms.MessageBox.Show(
                                "Unexpected error! Ignoring project " + Path.GetFileName(encryptedArchive))));
                        break;
                }

                // remove directory if empty
                if ((localProjectDirectory.GetDirectories().Length == 0)
                    && (localProjectDirectory.GetFiles().Length == 0))
                {
                    localProjectDirectory.Delete();
                }

                // create a marker file to remember that we've actually uploaded an encrypted project
                if (decryptionResult == Zallevia.Libraries.TeachLanguageEditor.EditorCompiler.CryptoResult.Ok)
                {
                    var markerFile = new FileInfo(Path.Combine(localProjectDirectory.FullName, "encrypt"));
                    if (!markerFile.Exists)
                    {
                        markerFile.Create().Close();
                    }
                }
            }
        }

        /// <summary>
        /// Downloads the project localProjectname from localDirectory to remoteProjectDirectory
        /// </summary>
        protected void DownloadProject(ProjectManager projectManager,
            DirectoryInfo localProjectDirectory, string remoteProjectDirectory)
        {
            bool enableEncryption = this.Params.Cmxr.FtlEncryption.EncryptionEnabled.Value;
            bool markerFilePresent = File.Exists(Path.Combine(
                localProjectDirectory.FullName, "encrypt"));

            if (enableEncryption && markerFilePresent)
            {
                // create a temp file name
                string archiveFileName = Path.GetTempFileName();

                try
                {
                    // create the encrypted archive
                    var result = projectManager.Compiler.EncryptProject(
                        localProjectDirectory.FullName,
                        archiveFileName,
                        this.Params.Cmxr.FtlEncryption.Password.Value);

                    string targetArchiveName = localProjectDirectory.Name.Substring(
                        0, localProjectDirectory.Name.Length - 3);

                    // upload archive to the target directory if successfully created
                    if (result == Zallevia.Libraries.TeachLanguageEditor.EditorCompiler.CryptoResult.Ok)
                    {
                        // check for unencrypted project files and ask user how to handle them
                        if (this.RemoveUnencryptedFilesFromRemoteProject(remoteProjectDirectory))
                        {
                            FileAccess.UploadFile(
                                archiveFileName, Path.Combine(remoteProjectDirectory, EncryptedArchiveFileName));
                        }
                    }
                    else
                    {
                        this.InvokerControl.Invoke((MethodInvoker)(() => MessageBox.Show(
                            this.InvokerControl, this.ServiceProvider,
                            string.Format(this.Translations.FtlEncryptionEncryptionErrorText.TranslatedMsg, targetArchiveName),
                            string.Format(this.Translations.FtlEncryptionEncryptionErrorTitle.TranslatedMsg, targetArchiveName),
                            MessageBoxButtons.OK, MessageBoxIcon.Error)));
                    }
                }
                finally
                {
                    // always delete the temp file
                    File.Delete(archiveFileName);
                }

                // Ticks once per local file whatever the outcome, to match the per-file total in
                // GetDownloadProgressCount.
                var projectFileCount = Utils.CountFiles(localProjectDirectory);
                for (var i = 0; i < projectFileCount; i++)
                {
                    this.UpdateProgress();
                }
            }
            else
            {
                // Plain files are sent only if no archive is there or the user agreed to delete
                // it; declining skips the whole project.
                if (this.RemoveEncryptedArchiveFromProject(remoteProjectDirectory))
                {
                    // Only top-level files are sent; subfolders of a project are not copied.
                    foreach (FileInfo file in localProjectDirectory.GetFiles())
                    {
                        string remoteName = Path.Combine(remoteProjectDirectory, file.Name);
                        FileAccess.UploadFile(file.FullName, remoteName);
                        this.UpdateProgress();
                    }
                }
            }
        }

        /// <summary>
        /// Returns true without asking when the remote folder is empty or holds only the archive,
        /// e.g. ["encrypted.tta"]. Any other content, e.g. ["main.tip", "encrypted.tta"], prompts;
        /// OK wipes and recreates the folder, Cancel or a failed delete returns false.
        /// </summary>
        private bool RemoveUnencryptedFilesFromRemoteProject(string remoteProjectDirectory)
        {
            var filesInContainerProject = this.FileAccess.GetFileList(remoteProjectDirectory);
            if ((filesInContainerProject.Length > 1) || (
                (filesInContainerProject.Length == 1) &&
                (filesInContainerProject[0] != EncryptedArchiveFileName)))
            {
                bool everythingOk = false;
                string projectDirectoryName = Path.GetFileName(remoteProjectDirectory);
                string targetArchiveName = projectDirectoryName.Substring(
                    0, projectDirectoryName.Length - 3);

                // Invoke runs the delegate on the UI thread and waits for it, so everythingOk has
                // been set by the time it is returned.
                this.InvokerControl.Invoke((MethodInvoker)(() =>
                {
                    var result = MessageBox.Show(
                            this.InvokerControl, this.ServiceProvider,
                            string.Format(this.Translations.FtlEncryptionRemoveUnencryptedContentsText.TranslatedMsg, targetArchiveName),
                            string.Format(this.Translations.FtlEncryptionRemoveUnencryptedContentsTitle.TranslatedMsg, targetArchiveName),
                            MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);

                    if (result == DialogResult.OK)
                    {
                        try
                        {
                            this.FileAccess.RemoveDirectory(remoteProjectDirectory);
                            this.FileAccess.CreateDirectory(remoteProjectDirectory);
                            everythingOk = true;
                        }
                        catch (Exception exception)
                        {
                            System.Windows.Forms.MessageBox.Show(
                                exception.Message, targetArchiveName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }));

                return everythingOk;
            }
            return true;
        }

        /// <summary>
        /// Returns true when the remote project has no archive. Otherwise the user must confirm its
        /// deletion; only the archive file is removed and other remote files stay. Cancel or a
        /// failed delete returns false.
        /// </summary>
        private bool RemoveEncryptedArchiveFromProject(string remoteProjectDirectory)
        {
            string encryptedArchive = Path.Combine(remoteProjectDirectory, EncryptedArchiveFileName);

            if (this.FileAccess.IsFileExisting(encryptedArchive))
            {
                bool everythingOk = false;
                string projectDirectoryName = Path.GetFileName(remoteProjectDirectory);
                string targetArchiveName = projectDirectoryName.Substring(0, projectDirectoryName.Length - 3);

                this.InvokerControl.Invoke((MethodInvoker)(() =>
                {
                    var result = MessageBox.Show(
                            this.InvokerControl, this.ServiceProvider,
                            string.Format(this.Translations.FtlEncryptionRemoveEncryptedContentsText.TranslatedMsg, targetArchiveName),
                            string.Format(this.Translations.FtlEncryptionRemoveEncryptedContentsTitle.TranslatedMsg, targetArchiveName),
                            MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
                    if (result == DialogResult.OK)
                    {
                        try
                        {
                            this.FileAccess.RemoveFile(encryptedArchive);
                            everythingOk = true;
                        }
                        catch (Exception exception)
                        {
                            System.Windows.Forms.MessageBox.Show(
                                exception.Message, targetArchiveName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }));

                return everythingOk;
            }
            return true;
        }

        /// <summary>
        /// Raises IncreaseProgress only when a handler is attached, so transfers work without a
        /// progress display.
        /// </summary>
        protected void UpdateProgress()
        {
            if (IncreaseProgress != null)
            {
                IncreaseProgress();
            }
        }

        /// <summary>
        /// Ensures the empty variable files exist: a "_global.tt" folder with "_globalvars.tid", a
        /// "_globalvars.tid" in every subfolder of any name, and a ".tid" next to each ".tip", e.g.
        /// "main.tip" gets "main.tid". Existing files are left untouched.
        /// </summary>
        protected static void CheckForVariableFiles(string directoryName)
        {
            // create project directory file
            var projectDirectory = Path.Combine(directoryName, "_global.tt");
            var projectDirectoryVariableFile = Path.Combine(projectDirectory, "_globalvars.tid");

            if (!Directory.Exists(projectDirectory))
            {
                Directory.CreateDirectory(projectDirectory);
            }
            if (!File.Exists(projectDirectoryVariableFile))
            {
                var file = File.Create(projectDirectoryVariableFile);
                file.Close();
            }

            DirectoryInfo parentDirectory = new DirectoryInfo(directoryName);

            // iterate over project folders
            foreach (DirectoryInfo projectDirectory2 in parentDirectory.GetDirectories())
            {
                //create file for storing project variables
                String projectDirectoryVariableFile2 =
                    Path.Combine(projectDirectory2.FullName, "_globalvars.tid");

                if (!File.Exists(projectDirectoryVariableFile2))
                {
                    FileStream file = File.Create(projectDirectoryVariableFile2);
                    file.Close();
                }

                // iterate over script files
                foreach (FileInfo file in projectDirectory2.GetFiles("*.tip"))
                {
                    //create file for storing program variables
                    String programFileVariables = Path.ChangeExtension(file.FullName, ".tid");

                    if (!File.Exists(programFileVariables))
                    {
                        FileStream variablesFile = File.Create(programFileVariables);
                        variablesFile.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Returns true at the first ".tt" folder that holds the "encrypt" marker, and false when
        /// there is none, including when the folder has no subfolders.
        /// </summary>
        protected static bool EncryptedFtlProjectAvailable(string directoryName)
        {
            DirectoryInfo parentDirectory = new DirectoryInfo(directoryName);

            // iterate over project folders
            foreach (DirectoryInfo projectDirectory in parentDirectory.GetDirectories())
            {
                // check only TeachTalk projects
                if (!projectDirectory.Name.ToLower(CultureInfo.InvariantCulture).EndsWith(".tt"))
                {
                    continue;
                }
                var file = new FileInfo(Path.Combine(projectDirectory.FullName, "encrypt"));
                if (file.Exists)
                {
                    return true;
                }
            }

            return false;
        }
    }
}
