/*
 * Transfers a single TeachTalk project directory between the communication endpoint tree and the
 * device tree, with overwrite confirmation and progress reporting. ReadConfigurationInternal lets
 * the user pick one or more ".tt" project directories from the endpoint. It counts their files up
 * front, then copies each into the device tree, deleting an existing copy first if the user
 * confirms, and finally makes sure the variable list files exist. WriteConfigurationInternal
 * copies the one project named in the constructor from the device back to the endpoint.
 * UpdateProgressInternal scales read progress onto the fixed 10000 steps of
 * GetUploadProgressCount, while write progress goes through the inherited UpdateProgress.
 */
using System;
using System.IO;
using System.Globalization;
using System.Windows.Forms;
using System.Collections;

using Zallevia.EditorSDK;
using Zallevia.Common.Translation;

using Zallevia.TORNETOR.PlugInBase.Drives.Dialog;
using MessageBox = Zallevia.TORNETOR.PlugInBase.Drives.Dialog.MessageBox;

using Zallevia.TORNETOR.PlugInImplementation.CMXR.Constants.Helpers;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Forms;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.ConfigurationExchange
{
	/// <summary>
	/// This class is used to upload/download one single TeachTalk
	/// project.
	/// </summary>
	public class TeachTalkProject : TeachTalkProjectsConfig
	{
		/// <summary>
		/// Project name without the ".tt" suffix. Only WriteConfigurationInternal and
		/// GetDownloadProgressCount use it, because ReadConfigurationInternal lets the user choose
		/// projects instead.
		/// </summary>
		private string project;
		/// <summary>
		/// Owner control passed to every dialog and message box shown during a transfer.
		/// </summary>
		private Control invokerControl;

		/// <summary>
		/// Progress state for ReadConfigurationInternal: files handled so far, the total expected
		/// across all selected projects (each project contributes its file count plus one), and the
		/// progress value last passed to SetProgress.
		/// </summary>
		private int uploadedFileCount;
		private int completeFileCount;
		private int internalProgressCount;

		public TeachTalkProject(IEditorServiceProvider serviceProvider, string project, Control invokerControl) : base(serviceProvider)
		{
			this.project = project;
			this.invokerControl = invokerControl;
			this.ReadFileAutomatically = false;
			this.WriteFileAutomatically = false;
		}

		/// <summary>
		/// Fixed scale for read progress. UpdateProgressInternal divides it among the selected
		/// files, which are not known until the user has chosen.
		/// </summary>
		public override int GetUploadProgressCount()
		{
			return 10000;
		}

		public override int GetDownloadProgressCount()
		{
			// the transfer size is determined by the size of the device files
			string devicePath = Constants.Params.System.DevicePath.GetValue(ServiceProvider);

			string teachTargetDirectory = Path.Combine (devicePath, "controller_data\\application\\control\\teachcontrol");
			// The extra one added below matches the single UpdateProgress call that
			// WriteConfigurationInternal makes before copying the directory.
			string targetTeachProject = Path.Combine(teachTargetDirectory, project + ".tt");

			// count from device
			int count = Utils.CountFiles(new DirectoryInfo (targetTeachProject)) +1;

			return count;
		}

		protected override void ReadConfigurationInternal()
		{
			string communicationEndpoint = Constants.Params.Directories.CommunicationEndpoint.GetValue (ServiceProvider);
			string devicePath = Constants.Params.System.DevicePath.GetValue (ServiceProvider);

			string teachTargetDirectory = Path.Combine (devicePath, "controller_data\\application\\control\\teachcontrol");
			string teachSourceDirectory = Path.Combine(communicationEndpoint, "application\\control\\teachcontrol");

			DirectoryInfo directoryInfo = new DirectoryInfo (teachSourceDirectory);

			ArrayList availableProjects = new ArrayList ();

			DirectoryInfo[] teachProjects = directoryInfo.GetDirectories();

			// Only directories whose name ends in ".tt", in any letter case, are offered, with
			// those three characters cut off, so "Weld.TT" is listed as "Weld".
			foreach (DirectoryInfo teachProject in teachProjects)
				if (teachProject.Name.ToLower(CultureInfo.InvariantCulture).EndsWith(".tt"))
					availableProjects.Add(teachProject.Name.Substring(0,teachProject.Name.Length - 3));

			// With nothing to offer, only a warning is shown: nothing is copied and
			// CheckForVariableFiles is not run.
			if (availableProjects.Count == 0)
			{
				MessageBox.Show (invokerControl, ServiceProvider, "CommunicationMessage_NoProjectsFound",
					"MessageBoxTitle_Error", MessageBoxButtons.OK,
					MessageBoxIcon.Warning);
			}
			else
			{
				// The dialog returns the chosen names. Null or an empty array means nothing is
				// copied, but CheckForVariableFiles still runs below.
				string[] uploadedProjects = UploadProgramDialog.Show(invokerControl, ServiceProvider,
					ServiceProvider.TransTable.Translate("UploadProjectDialog_Title"),
					(string[])availableProjects.ToArray(typeof(string)));

				// ask for overwriting of each selected / transferred project
				if ((uploadedProjects != null) && (uploadedProjects.Length > 0))
				{
					// we need to get the completeFileCount for calculating the speed of file transfers
					foreach (string localProject in uploadedProjects)
					{
						string localProjectName = localProject + ".tt";

						string sourceTeachProject = Path.Combine(teachSourceDirectory, localProjectName);
						this.completeFileCount += Utils.CountFiles(new DirectoryInfo (sourceTeachProject)) + 1;
					}

					// Once set, yesToAll overwrites every later existing project without asking,
					// and noToAll skips every later existing one. Projects absent from the device
					// are copied without asking.
					bool yesToAll = false;
					bool noToAll = false;

					foreach (string localProject in uploadedProjects)
					{
						string localProjectName = localProject + ".tt";

						string targetTeachProject = Path.Combine(teachTargetDirectory, localProjectName);
						string sourceTeachProject = Path.Combine(teachSourceDirectory, localProjectName);

						if (Directory.Exists (targetTeachProject))
						{
							if (noToAll)
							{
								// A skipped project still advances progress by the count it added
								// to completeFileCount, so the bar ends where it would have if
								// every project had been copied.
								this.SkipProjectProgress (sourceTeachProject);
								continue;
							}

							if (!yesToAll)
							{
								// The dialog receives the last write times of the device copy and
								// the endpoint copy so the user can compare them.
								DateTime targetLastWriteTime= System.IO.Directory.GetLastWriteTime(targetTeachProject);
								DateTime sourceLastWriteTime= System.IO.Directory.GetLastWriteTime(sourceTeachProject);

								ConfirmReplaceDialog.ConfirmReplaceDialogResult dialogResult = ConfirmReplaceDialog.Show(
									invokerControl, ServiceProvider, ConfirmReplaceDialog.ReplaceContext.Project,
									uploadedProjects.Length > 1, localProject, targetLastWriteTime, sourceLastWriteTime);

								switch (dialogResult)
								{
									case ConfirmReplaceDialog.ConfirmReplaceDialogResult.Yes:
										break;
									case ConfirmReplaceDialog.ConfirmReplaceDialogResult.YesToAll:
										yesToAll = true;
										break;
									case ConfirmReplaceDialog.ConfirmReplaceDialogResult.No:
										this.SkipProjectProgress (sourceTeachProject);
										continue;
									case ConfirmReplaceDialog.ConfirmReplaceDialogResult.NoToAll:
										this.SkipProjectProgress (sourceTeachProject);
										noToAll = true;
										continue;
								}
							}

							// The existing device project is emptied and removed, so the copy
							// starts from an empty target and leaves no stale files behind.
							Utils.RemoveDirectoryContents(targetTeachProject, null);
							Directory.Delete(targetTeachProject);
						}

						// UpdateProgressInternal is the per-file callback, so progress follows the
						// shared total computed above.
						Utils.CopyDirectory(sourceTeachProject, targetTeachProject, this.UpdateProgressInternal, null);
					}
				}

				// Runs over the whole device teachcontrol directory, not only the projects just
				// copied.
				CheckForVariableFiles (teachTargetDirectory);
			}
		}

		protected override void WriteConfigurationInternal()
		{
			string communicationEndpoint = Constants.Params.Directories.CommunicationEndpoint.GetValue (ServiceProvider);
			string devicePath = Constants.Params.System.DevicePath.GetValue (ServiceProvider);

			string teachTargetDirectory = Path.Combine (devicePath, "controller_data\\application\\control\\teachcontrol");
			string teachSourceDirectory = Path.Combine(communicationEndpoint, "application\\control\\teachcontrol");

			// Here the device copy is the source and the endpoint copy the target, the reverse of
			// ReadConfigurationInternal.
			string targetTeachProject = Path.Combine(teachTargetDirectory, project + ".tt");
			string sourceTeachProject = Path.Combine(teachSourceDirectory, project + ".tt");

			// A missing endpoint directory is created without asking; an existing one needs
			// confirmation.
			if (!Directory.Exists(sourceTeachProject))
				Directory.CreateDirectory(sourceTeachProject);
			else
			{
				// The endpoint copy's time is passed as the destination time and the device copy's
				// time as the source time.
				DateTime destinationLastWriteTime = System.IO.Directory.GetLastWriteTime(sourceTeachProject);
				DateTime sourceLastWriteTime = System.IO.Directory.GetLastWriteTime(targetTeachProject);

				ConfirmReplaceDialog.ConfirmReplaceDialogResult dialogResult = ConfirmReplaceDialog.Show(
					invokerControl, ServiceProvider, ConfirmReplaceDialog.ReplaceContext.Project,
					false, project, destinationLastWriteTime, sourceLastWriteTime);

				switch (dialogResult)
				{
					case ConfirmReplaceDialog.ConfirmReplaceDialogResult.Yes:
					case ConfirmReplaceDialog.ConfirmReplaceDialogResult.YesToAll:
						// The dialog is told there is only one project, so Yes and YesToAll act
						// alike and clear the endpoint copy before copying. No and NoToAll also
						// act alike and leave the endpoint untouched.
						Utils.RemoveDirectoryContents (sourceTeachProject, null);
						break;
					case ConfirmReplaceDialog.ConfirmReplaceDialogResult.No:
					case ConfirmReplaceDialog.ConfirmReplaceDialogResult.NoToAll:
						return;
				}
			}

			// This first step is the extra one counted by GetDownloadProgressCount.
			this.UpdateProgress ();
			Utils.CopyDirectory(targetTeachProject, sourceTeachProject, this.UpdateProgress, null);
		}

		/// <summary>
		/// Raises progress in whole steps of 10000 / completeFileCount, and only once the exact
		/// share of finished files has reached the next step. With 3 files the step is 3333. After
		/// files 1, 2 and 3 the exact shares are 3333, 6666 and 10000, so SetProgress receives
		/// 3333, 6666 and 9999. Integer division can leave the final value just below 10000.
		/// </summary>
		private void UpdateProgressInternal()
		{
			this.uploadedFileCount++;
			int singleCount = GetUploadProgressCount () / completeFileCount;
			int summedCount = (int)((double)this.uploadedFileCount / (double)completeFileCount * GetUploadProgressCount ());
			// Progress is only passed on while a listener is attached; uploadedFileCount counts up
			// either way.
			if (this.IncreaseProgress != null)
				if (this.internalProgressCount + singleCount <= summedCount)
				{
					this.internalProgressCount += singleCount;
					this.SetProgress (this.internalProgressCount);
				}
		}

		private void SkipProjectProgress(string sourceTeachProject)
		{
			int count = Utils.CountFiles(new DirectoryInfo (sourceTeachProject)) + 1;
			for (int i = 0; i < count; i++)
				this.UpdateProgressInternal ();
		}
	}
}
