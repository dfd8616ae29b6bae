/*
 * Copies TeachTalk program files between a project folder on the controller, reached through
 * FileAccess, and the matching folder under the component data directory.
 * ReadConfigurationInternal lists the remote .tip programs and lets the user pick some. It then
 * downloads each program's .tip plus any .tid and .dsc, asking before it overwrites a local copy,
 * while UpdateProgressInternal spreads a 1000-step progress range over the picked programs.
 * WriteConfigurationInternal sends the single program named in the program field back to the
 * controller and creates the project folder if needed. Both directions call
 * AskUserProgramOverwrite, which shows the program field as the name, so that field must hold the
 * current program first.
 */
using System;
using System.Collections;
using System.IO;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Parameters;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Communication;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.Dialog;
using System.Windows.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Managers;
using Zallevia.Common.FileAccessService;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Devices;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Classes;
using MessageBox = Zallevia.TORNETOR.PlugInBase.Drives.Dialog.MessageBox;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.ConfigurationExchange
{
	public class TeachTalkProgram: TeachTalkProjectsConfig
	{
        /// <summary>
        /// The remote path goes to FileAccess as is; the local path is always combined with the
        /// component data directory first.
        /// </summary>
        private const string RemoteProjectsDirectory = "application\\control\\teachcontrol";
        private const string LocalProjectsDirectory = @"controller_data\application\control\teachcontrol";
		private readonly string project;
        /// <summary>
        /// Not readonly: ReadConfigurationInternal overwrites it with each program it prompts for,
        /// and AskUserProgramOverwrite and WriteConfigurationInternal read it.
        /// </summary>
        private string program;

        private readonly Control invokerControl;

		/// <summary>
		/// Progress state for ReadConfigurationInternal: programs downloaded or skipped so far,
		/// programs picked, and the last value passed to SetProgress.
		/// </summary>
		private int uploadedProgramsCount;
		private int completeProgramsCount;
		private int internalProgressCount;

		public TeachTalkProgram(IEditorServiceProvider serviceProvider, ICmxrFileAccess fileAccess,
            string project, string program, Control invokerControl): base(serviceProvider, fileAccess)
		{
			this.project = project;
            this.program = program;
			this.invokerControl = invokerControl;

			// Both automatic-file flags of the base are cleared; the overrides below move the
			// files themselves.
			ReadFileAutomatically = false;
			WriteFileAutomatically = false;
		}

        /// <summary>
        /// Progress range for a read, which UpdateProgressInternal divides among the picked
        /// programs.
        /// </summary>
        public override int GetUploadProgressCount()
        {
            return 1000;
        }

        /// <summary>
        /// Matches the four UpdateProgress calls made by WriteConfigurationInternal.
        /// </summary>
        public override int GetDownloadProgressCount()
        {
            return 4;
        }

        protected override void ReadConfigurationInternal()
        {
            string sharedDir = Params.Runtime.ComponentDataDirectory.Value;
            string localProjectsDir = Path.Combine(sharedDir, LocalProjectsDirectory);
            // Project folders carry the .tt suffix on both sides, and program files sit directly
            // inside them.
            string remoteProjectDir = Path.Combine(RemoteProjectsDirectory, project + ".tt");
            string localProjectDir = Path.Combine(localProjectsDir, project + ".tt");

            // A missing remote project shows a warning and ends the read; this and the other early
            // returns also skip CheckForVariableFiles at the end.
            if (!FileAccess.IsDirectoryExisting(remoteProjectDir))
            {
				MessageBox.Show(invokerControl, ServiceProvider, Translations.CommunicationMessageNoSuchProjectFound.ID, Translations.MessageBoxTitleError.ID, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

			// An encrypted remote project is refused with a message naming the project, before any
			// file is listed.
			if (ProjectManager.IsRemoteProjectEncrypted(this.FileAccess, remoteProjectDir))
			{
				System.Windows.Forms.MessageBox.Show(invokerControl, string.Format(Translations.FtlEncryptionEncryptedProjectDetected.TranslatedMsg, this.project),
					Translations.MessageBoxTitleError.TranslatedMsg, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

            // Only names ending in .tip, in any letter case, count as programs; each is kept
            // without its extension so the dialog and the later paths can add .tip, .tid or .dsc.
            ArrayList progNames = new ArrayList();
            string[] progFiles = FileAccess.GetFileList(remoteProjectDir);
            foreach (string progFile in progFiles)
            {
                if (progFile.ToLower(System.Globalization.CultureInfo.InvariantCulture).EndsWith(".tip"))
                {
                    progNames.Add(Path.GetFileNameWithoutExtension(progFile));
                }
            }
            if (progNames.Count == 0)
            {
				MessageBox.Show(invokerControl, ServiceProvider, Translations.CommunicationMessageNoProgramsInProject.ID, Translations.MessageBoxTitleError.ID, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

			// A null or empty selection downloads nothing but still falls through to
			// CheckForVariableFiles.
			string[] selectedProgs = UploadProgramDialog.Show(invokerControl, ServiceProvider, Translations.UploadProgramDialogTitle.TranslatedMsg, progNames.ToArray(typeof(string)) as string[] );
			if (selectedProgs != null && selectedProgs.Length > 0)
			{
				// Set by the YesToAll and NoToAll answers so later conflicts are settled without
				// another prompt.
				bool replaceAll = false;
				bool ignoreAll = false;

				// Must be set before the first UpdateProgressInternal call, which divides by it.
				completeProgramsCount = selectedProgs.Length;
				foreach (string prog in selectedProgs)
				{
                    string remoteProgProg = Path.Combine(remoteProjectDir, prog + ".tip");
                    string localProgProg = Path.Combine(localProjectDir, prog + ".tip");
					DateTime remoteProgLastModifyTime = FileAccess.GetModifiedDate(remoteProgProg);

					// Only the .tip decides whether a program already exists locally; with
					// replaceAll set, existing files are overwritten silently.
					if ((File.Exists(localProgProg)) && (replaceAll == false))
					{
						if (ignoreAll == true)
						{
						    UpdateProgressInternal();
						    continue;
						}
						// AskUserProgramOverwrite shows the program field as the name, so it must
						// hold this program before the prompt.
						program = prog;
						// Remote is the source and local the target; collective answers are
						// offered only when more than one program was picked.
						ConfirmReplaceDialog.ConfirmReplaceDialogResult result = AskUserProgramOverwrite(remoteProgProg, localProgProg, selectedProgs.Length != 1);
						// Skipped programs still advance progress so the bar reaches its total; an
						// answer outside these four cases falls through to the download.
						switch (result)
						{
							case ConfirmReplaceDialog.ConfirmReplaceDialogResult.Yes:
								break;
							case ConfirmReplaceDialog.ConfirmReplaceDialogResult.YesToAll:
								replaceAll = true;
								break;
							case ConfirmReplaceDialog.ConfirmReplaceDialogResult.No:
                                UpdateProgressInternal();
                                continue;
							case ConfirmReplaceDialog.ConfirmReplaceDialogResult.NoToAll:
								ignoreAll = true;
                                UpdateProgressInternal();
                                continue;
						}
					}

                    // The local copy gets the remote modification time, so a later
                    // AskUserProgramOverwrite compares the controller's times and not the time of
                    // the download.
                    FileAccess.DownloadFile(remoteProgProg, localProgProg);
                    FileInfo fileTarget = new FileInfo(localProgProg);
                    fileTarget.LastWriteTime = remoteProgLastModifyTime;

                    // The .tid and .dsc companions are optional and are each copied and
                    // timestamped the same way as the .tip.
                    if (FileAccess.IsFileExisting(Path.Combine(remoteProjectDir, prog + ".tid")))
                    {
                        remoteProgProg = Path.Combine(remoteProjectDir, prog + ".tid");
                        localProgProg = Path.Combine(localProjectDir, prog + ".tid");
                        remoteProgLastModifyTime = FileAccess.GetModifiedDate(remoteProgProg);
                        FileAccess.DownloadFile(remoteProgProg, localProgProg);
                        fileTarget = new FileInfo(localProgProg);
                        fileTarget.LastWriteTime = remoteProgLastModifyTime;
                    }

                    if (FileAccess.IsFileExisting(Path.Combine(remoteProjectDir, prog + ".dsc")))
                    {
                        remoteProgProg = Path.Combine(remoteProjectDir, prog + ".dsc");
                        localProgProg = Path.Combine(localProjectDir, prog + ".dsc");
                        remoteProgLastModifyTime = FileAccess.GetModifiedDate(remoteProgProg);
                        FileAccess.DownloadFile(remoteProgProg, localProgProg);
                        fileTarget = new FileInfo(localProgProg);
                        fileTarget.LastWriteTime = remoteProgLastModifyTime;
                    }

					// One progress step per program, counted after all of its files are copied.
					UpdateProgressInternal();
				}
			}

            // Runs over the whole local projects folder, not only the project just read.
            TeachTalkProjectsConfig.CheckForVariableFiles(localProjectsDir);
        }

		/// <summary>
		/// Example with 3 programs: increment is 1000/3 = 333 and desired counts are 333, 666 and
		/// 1000, so the reported values are 333, 666 and 999; the integer division can leave the
		/// last value short of 1000.
		/// </summary>
		private void UpdateProgressInternal()
		{
			uploadedProgramsCount++;

			int increment = GetUploadProgressCount()/completeProgramsCount;
			int desiredCount = (int) ((double) uploadedProgramsCount/completeProgramsCount*GetUploadProgressCount());

			// With no IncreaseProgress handler the counter still rises, but internalProgressCount
			// stays put and SetProgress is not called.
			if (IncreaseProgress != null)
			{
				// A step is sent only when a whole increment still fits under the exact desired
				// share, so the value never runs ahead of the real progress.
				if (internalProgressCount + increment <= desiredCount)
				{
					internalProgressCount += increment;
					this.SetProgress(internalProgressCount);
				}
			}
		}

        /// <summary>
        /// Uploads the one program named by the program field, with no selection dialog.
        /// </summary>
        protected override void WriteConfigurationInternal()
        {
            string sharedDir = Params.Runtime.ComponentDataDirectory.Value;
            string localProjectsDir = Path.Combine(sharedDir, LocalProjectsDirectory);
            string localProjectDir = Path.Combine(localProjectsDir, project + ".tt");
            string remoteProjectDir = Path.Combine(RemoteProjectsDirectory, project + ".tt");
            string localProgProgInfo = Path.Combine(localProjectDir, program + ".tip");
            string remoteProgProgInfo = Path.Combine(remoteProjectDir, program + ".tip");

            // For a new remote project the folder is created and the helper's temporary file is
            // uploaded as _globalvars.tid; the helper is disposed as soon as the upload ends.
            if (!FileAccess.IsDirectoryExisting(remoteProjectDir))
            {
                FileAccess.CreateDirectory(remoteProjectDir);

                string remoteFile = Path.Combine(remoteProjectDir, "_globalvars.tid");
                using (RemoteAccessHelper helper = new RemoteAccessHelper(FileAccess))
				{
                    string localFile = helper.GetTemporaryFile();
                    FileAccess.UploadFile(localFile, remoteFile);
				}
            }
            else if (FileAccess.IsFileExisting(remoteProgProgInfo))
            {
				// Local is the source and remote the target, with a single answer only; No or
				// NoToAll end the upload before any file is sent.
				ConfirmReplaceDialog.ConfirmReplaceDialogResult result = AskUserProgramOverwrite(localProgProgInfo, remoteProgProgInfo, false);
				switch (result)
				{
					case ConfirmReplaceDialog.ConfirmReplaceDialogResult.Yes:
						break;
					case ConfirmReplaceDialog.ConfirmReplaceDialogResult.YesToAll:
						break;
					case ConfirmReplaceDialog.ConfirmReplaceDialogResult.No:
                        return;
					case ConfirmReplaceDialog.ConfirmReplaceDialogResult.NoToAll:
                        return;
				}
			}

            // Four progress steps, one before and one after each of the three files, whether or
            // not the optional ones exist.
            UpdateProgress();

            string localProgram = Path.Combine(localProjectDir, program);
            string remoteProgram = Path.Combine(remoteProjectDir, program);
            // The .tip is always uploaded; the .tid and .dsc go only if they exist locally.
            FileAccess.UploadFile(localProgram + ".tip", remoteProgram + ".tip");

			UpdateProgress();

            if (File.Exists(localProgram + ".tid"))
            {
                FileAccess.UploadFile(localProgram + ".tid", remoteProgram + ".tid");
            }

			UpdateProgress();

            if (File.Exists(localProgram + ".dsc"))
            {
                FileAccess.UploadFile(localProgram + ".dsc", remoteProgram + ".dsc");
            }

			UpdateProgress();
        }

        /// <summary>
        /// Builds the .tid and .tip paths for both sides from the base names of the given files.
        /// For each side it takes the newer of the two times and passes both to the replace dialog,
        /// which returns the user's answer.
        /// </summary>
        private ConfirmReplaceDialog.ConfirmReplaceDialogResult AskUserProgramOverwrite(string sourceFile, string targetFile, bool allowCollectiveAnswer)
        {
            string targetVarFile = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(targetFile), System.IO.Path.GetFileNameWithoutExtension(targetFile)) + ".tid";
            string targetProgFile = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(targetFile), System.IO.Path.GetFileNameWithoutExtension(targetFile)) + ".tip";
            string sourceVarFile = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(sourceFile), System.IO.Path.GetFileNameWithoutExtension(sourceFile)) + ".tid";
            string sourceProgFile = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(sourceFile), System.IO.Path.GetFileNameWithoutExtension(sourceFile)) + ".tip";

            // MinValue stands for a file found on neither side, so an existing file's time always
            // wins the comparison.
            DateTime sourceLastModifyVarTime = DateTime.MinValue;
            DateTime sourceLastModifyProgTime = DateTime.MinValue;

            // A path is tried on the local disk first and then through FileAccess, so the same
            // code serves both local and remote sources and targets.
            if (System.IO.File.Exists(sourceVarFile))
                sourceLastModifyVarTime = System.IO.File.GetLastWriteTime(sourceVarFile);
            else if (FileAccess.IsFileExisting(sourceVarFile))
                sourceLastModifyVarTime = FileAccess.GetModifiedDate(sourceVarFile);

            if (System.IO.File.Exists(sourceProgFile))
                sourceLastModifyProgTime = System.IO.File.GetLastWriteTime(sourceProgFile);
            else if (FileAccess.IsFileExisting(sourceProgFile))
                sourceLastModifyProgTime = FileAccess.GetModifiedDate(sourceProgFile);

            // The side's time is the newer of its variable file and its program file.
            DateTime sourceLastModifyTime = (sourceLastModifyVarTime > sourceLastModifyProgTime) ? sourceLastModifyVarTime : sourceLastModifyProgTime;

            DateTime targetLastModifyVarTime = DateTime.MinValue;
            DateTime targetLastModifyProgTime = DateTime.MinValue;

            if (System.IO.File.Exists(targetVarFile))
                targetLastModifyVarTime = System.IO.File.GetLastWriteTime(targetVarFile);
            else if (FileAccess.IsFileExisting(targetVarFile))
                targetLastModifyVarTime = FileAccess.GetModifiedDate(targetVarFile);

            if (System.IO.File.Exists(targetProgFile))
                targetLastModifyProgTime = System.IO.File.GetLastWriteTime(targetProgFile);
            else if (FileAccess.IsFileExisting(targetProgFile))
                targetLastModifyProgTime = FileAccess.GetModifiedDate(targetProgFile);

            DateTime targetLastModifyTime = (targetLastModifyVarTime > targetLastModifyProgTime) ? targetLastModifyVarTime : targetLastModifyProgTime;
            // The target time goes before the source time, and the name shown comes from the
            // program field, not from the file paths.
            return ConfirmReplaceDialog.Show(invokerControl, this.ServiceProvider, ConfirmReplaceDialog.ReplaceContext.Program, allowCollectiveAnswer, program, targetLastModifyTime, sourceLastModifyTime);
        }
	}
}
