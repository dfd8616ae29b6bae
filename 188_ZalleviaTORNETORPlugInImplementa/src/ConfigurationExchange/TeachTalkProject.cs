/*
 * Copies whole TeachTalk project folders between the controller, reached through FileAccess, and
 * the component data directory. ReadConfigurationInternal lists the remote .tt folders and lets
 * the user pick several. After confirmation it replaces each existing local folder with a copy
 * made through UploadProject, runs the variable-file and encryption checks, and finally copies the
 * remote folder times onto the local folders. WriteConfigurationInternal sends the one project
 * named in the constructor through DownloadProject, replacing the whole remote folder after
 * confirmation. Read progress is counted per file on a 10000 scale, and SkipProjectProgress
 * advances the bar for projects the user declines.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Communication;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Parameters;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Forms;
using System.Windows.Forms;
using Zallevia.Common.FileAccessService;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Devices;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Managers;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Classes;
using MessageBox = Zallevia.TORNETOR.PlugInBase.Drives.Dialog.MessageBox;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.ConfigurationExchange
{
    public class TeachTalkProject: TeachTalkProjectsConfig
    {
        private const string RemoteProjectsDirectory = "application\\control\\teachcontrol";
        private const string LocalProjectsDirectory = @"controller_data\application\control\teachcontrol";

		private readonly string project;

        private readonly Control invokerControl;

        /// <summary>
        /// Progress state for declined projects during a read: files counted so far, the total over
        /// all picked projects, and the last value passed to SetProgress.
        /// </summary>
        private int uploadedFileCount;
		private int completeFileCount;
		private int internalProgressCount;

        public TeachTalkProject(IEditorServiceProvider serviceProvider, ICmxrFileAccess fileAccess,
            string project, Control invokerControl): base(serviceProvider, fileAccess)
        {
            this.project = project;
            this.invokerControl = invokerControl;
			
            // Both automatic-file flags of the base are cleared; the overrides below move the
            // folders themselves.
            ReadFileAutomatically = false;
			WriteFileAutomatically = false;
        }

        public override int GetUploadProgressCount()
        {
            return 10000;
        }

        /// <summary>
        /// One more than the file count of the local project folder. WriteConfigurationInternal
        /// makes one UpdateProgress call of its own before DownloadProject.
        /// </summary>
        public override int GetDownloadProgressCount()
        {
            string sharedDir = Params.Runtime.ComponentDataDirectory.Value;
            string localProjectsDir = Path.Combine(sharedDir, LocalProjectsDirectory);
            string localProjectDir = Path.Combine(localProjectsDir, project + ".tt");

            int files = (Utils.CountFiles(new DirectoryInfo(localProjectDir))) + 1;
            return files;
        }

        protected override void ReadConfigurationInternal()
        {
            string sharedDir = Params.Runtime.ComponentDataDirectory.Value;
            string localProjectsDir = Path.Combine(sharedDir, LocalProjectsDirectory);

            ProjectManager projectManager = ((ProjectManager) ServiceProvider.GetService(typeof(ProjectManager)));

            List<string> projectNames = new List<string>();
            // Only folder names ending in .tt, in any letter case, count as projects; the last
            // three characters are cut off to get the name shown.
            string[] projectDirs = FileAccess.GetDirectoryList(RemoteProjectsDirectory);
            foreach (string projectDir in projectDirs)
            {
                if (projectDir.ToLower(System.Globalization.CultureInfo.InvariantCulture).EndsWith(".tt"))
                {
                    projectNames.Add(projectDir.Substring(0, projectDir.Length - 3));
                }
            }
            if (projectNames.Count == 0)
            {
				MessageBox.Show(invokerControl, ServiceProvider, Translations.CommunicationMessageNoProjectsFound.ID, Translations.MessageBoxTitleError.ID, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
            }

			// A null or empty selection ends the read without running the variable-file or
			// encryption checks.
			string[] selectedProjects = UploadProgramDialog.Show(invokerControl, ServiceProvider, Translations.UploadProjectDialogTitle.TranslatedMsg, projectNames.ToArray());
			if (selectedProjects != null && selectedProjects.Length > 0)
			{
				// The total is added up before any copy so that every step, including skipped
				// projects, has a fixed share; each project counts its remote files plus one.
				foreach (string projectItem in selectedProjects)
				{
					string remoteDir = projectItem + ".tt";
					string remoteProjectDir = Path.Combine(RemoteProjectsDirectory, remoteDir);

					// The progress total is the sum of the file counts of all selected projects
					completeFileCount += FileAccess.GetFileList(remoteProjectDir).Length + 1;
				}

				bool replaceAll = false;
				bool ignoreAll = false;
				// Starts with the configured password when encryption is enabled and is passed on
				// to UploadProject and CheckEncryptionStatus.
				List<string> encryptionPasswordStack = new List<string>();
				if (Params.Cmxr.FtlEncryption.EncryptionEnabled.Value)
				{
					encryptionPasswordStack.Add(Params.Cmxr.FtlEncryption.Password.Value);
				}
				// Maps each copied local folder to its remote folder for the time update at the
				// end.
				Dictionary<string, string> foldersToSetLastModifyDate = new Dictionary<string, string>();
				foreach (string projectItem in selectedProjects)
				{
					string remoteDir = projectItem + ".tt";
					string localProjectDir = Path.Combine(localProjectsDir, remoteDir);
					string remoteProjectDir = Path.Combine(RemoteProjectsDirectory, remoteDir);

					// A project that is not present locally is copied with no prompt.
					if (Directory.Exists(localProjectDir))
					{
						if (ignoreAll == true)
						{
							SkipProjectProgress(remoteProjectDir);
							continue;
						}
						if (replaceAll == false)
						{
							DateTime localLastModifyTime = Directory.GetLastWriteTime(localProjectDir);
							DateTime remoteLastModifyTime = FileAccess.GetModifiedDate(remoteProjectDir);
                            // Offers collective answers only for a multi-project selection; here
                            // the local time is passed before the remote time.
                            ConfirmReplaceDialog.ConfirmReplaceDialogResult result = ConfirmReplaceDialog.Show(invokerControl, this.ServiceProvider, ConfirmReplaceDialog.ReplaceContext.Project, selectedProjects.Length > 1, projectItem, localLastModifyTime, remoteLastModifyTime);
                            switch (result)
							{
								case ConfirmReplaceDialog.ConfirmReplaceDialogResult.Yes:
									break;
								case ConfirmReplaceDialog.ConfirmReplaceDialogResult.YesToAll:
									replaceAll = true;
									break;
								case ConfirmReplaceDialog.ConfirmReplaceDialogResult.No:
                                    SkipProjectProgress(remoteProjectDir);
                                    continue;
								case ConfirmReplaceDialog.ConfirmReplaceDialogResult.NoToAll:
                                    SkipProjectProgress(remoteProjectDir);
                                    ignoreAll = true;
									continue;
							}
						}
                        
						// The existing local folder is emptied and removed before the copy, so no
						// stale files survive; with replaceAll set this happens without a prompt.
						Utils.RemoveDirectoryContents(localProjectDir, null);
						Directory.Delete(localProjectDir);
					}
					// UpdateProgress from the base is the per-file progress callback for the copy.
					UploadProject(projectManager, remoteDir, new DirectoryInfo(localProjectDir), encryptionPasswordStack, new Zallevia.TORNETOR.PlugInImplementation.CMXR.Classes.Utils.CopyDirectoryProgressCallback(UpdateProgress));
                    foldersToSetLastModifyDate.Add(localProjectDir, remoteProjectDir);
				}

                TeachTalkProjectsConfig.CheckForVariableFiles(localProjectsDir);

				// Runs after all folders are copied, over the whole local projects folder.
				CheckEncryptionStatus(localProjectsDir, encryptionPasswordStack);

				// Done last so that later writes into the folders cannot move their times again; a
				// failure on one folder is ignored and the rest are still updated.
				foreach(KeyValuePair<string, string> folderPair in foldersToSetLastModifyDate)
				{
					try
					{
						DateTime dateTime = FileAccess.GetModifiedDate(folderPair.Value);
						DirectoryInfo directoryInfo = new DirectoryInfo(folderPair.Key);
						directoryInfo.LastWriteTime = dateTime;
					}
					catch
					{
					}
				}
            }
        }

        protected override void WriteConfigurationInternal()
        {
            string sharedDir = Params.Runtime.ComponentDataDirectory.Value;
            string localProjectsDir = Path.Combine(sharedDir, LocalProjectsDirectory);

            ProjectManager projectManager = ((ProjectManager)ServiceProvider.GetService(typeof(ProjectManager)));
            
            string localProjectDir = Path.Combine(localProjectsDir, project + ".tt");
            string remoteProjectDir = Path.Combine(RemoteProjectsDirectory, project + ".tt");

            // Check if the remote folder exists
            if (!FileAccess.IsDirectoryExisting(remoteProjectDir))
            {
                FileAccess.CreateDirectory(remoteProjectDir);
            }
            else
            {
                // The remote time is passed before the local time, and only a single answer is
                // offered.
                DateTime remoteLastModifyTime = FileAccess.GetModifiedDate(remoteProjectDir);
                DateTime localLastModifyTime = Directory.GetLastWriteTime(localProjectDir);
                ConfirmReplaceDialog.ConfirmReplaceDialogResult result = ConfirmReplaceDialog.Show(invokerControl, this.ServiceProvider, ConfirmReplaceDialog.ReplaceContext.Project, false, project, remoteLastModifyTime, localLastModifyTime);
				switch (result)
				{
					case ConfirmReplaceDialog.ConfirmReplaceDialogResult.Yes:
                        // Yes and YesToAll both delete the whole remote folder and recreate it
                        // empty, so remote files missing locally do not survive; No and NoToAll
                        // end without uploading.
                        FileAccess.RemoveDirectory(remoteProjectDir);
                        FileAccess.CreateDirectory(remoteProjectDir);
						break;
					case ConfirmReplaceDialog.ConfirmReplaceDialogResult.YesToAll:
                        FileAccess.RemoveDirectory(remoteProjectDir);
                        FileAccess.CreateDirectory(remoteProjectDir);
                        break;
					case ConfirmReplaceDialog.ConfirmReplaceDialogResult.No:
                        return;
					case ConfirmReplaceDialog.ConfirmReplaceDialogResult.NoToAll:
                        return;
				}
			}

			UpdateProgress();

            DownloadProject(projectManager, new DirectoryInfo(localProjectDir), remoteProjectDir);
        }

        /// <summary>
        /// Same scheme as the program class on a 10000 scale. With 3 files in total, the increment
        /// is 3333 and the values sent are 3333, 6666 and 9999. It is called from
        /// SkipProjectProgress, and copied projects report through UpdateProgress instead.
        /// </summary>
        private void UpdateProgressInternal()
        {
			uploadedFileCount++;

			int increment = GetUploadProgressCount()/completeFileCount;
			int desiredCount = (int) ((double) uploadedFileCount/completeFileCount*GetUploadProgressCount());

			if (IncreaseProgress != null)
			{
				if (internalProgressCount + increment <= desiredCount)
				{
					internalProgressCount += increment;
					SetProgress(internalProgressCount);
				}
			}
        }

        /// <summary>
        /// Advances progress by the same remote file count plus one that was added to
        /// completeFileCount for this project, keeping the total reachable when a project is
        /// skipped.
        /// </summary>
        private void SkipProjectProgress(string remoteProjectDir)
        {
            int count = FileAccess.GetFileList(remoteProjectDir).Length + 1;
            for (int i = 0; i < count; i++)
                UpdateProgressInternal();
        }
    }
}
