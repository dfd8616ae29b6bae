/*
 * Copies TeachTalk program files between two directory trees. ReadConfigurationInternal pulls one
 * or more programs of a project, chosen by the user, from the communication endpoint tree into the
 * local device-path tree. WriteConfigurationInternal pushes the single program given to the
 * constructor the other way. Each program is a required .tip file plus optional .tid and .dsc
 * files of the same name, all copied with overwrite. When a target .tip already exists,
 * AskUserProgramOverwrite shows a replace dialog that compares the newest write times of both
 * sides. Read progress runs on a 1000-step scale, write progress in four steps.
 */
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

using Zallevia.EditorSDK;
using Zallevia.Common.Translation;

using Zallevia.TORNETOR.PlugInBase.Drives.Dialog;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Forms;

using Constants = Zallevia.TORNETOR.PlugInImplementation.CMXR.Constants;
using MessageBox = Zallevia.TORNETOR.PlugInBase.Drives.Dialog.MessageBox;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.ConfigurationExchange
{
	/// <summary>
	/// Summary description for TeachTalkProgram.
	/// </summary>
	public class TeachTalkProgram : TeachTalkProjectsConfig
	{
		/// <summary>
		/// Project folder name without its ".tt" suffix, which every path builder appends.
		/// </summary>
		private string			project;
		/// <summary>
		/// Program name used by the write path and shown in the overwrite dialog; the read path
		/// overwrites it with each program it asks about.
		/// </summary>
		private string			program;
		private Control			invokerControl;

		/// <summary>
		/// Count of programs copied or declined through the dialog; it sets the progress limit in
		/// UpdateProgressInternal.
		/// </summary>
		private int				uploadedProgramsCount;
		/// <summary>
		/// Number of programs the user selected; it must be above zero before
		/// UpdateProgressInternal divides by it.
		/// </summary>
		private int				completeProgramsCount;
		/// <summary>
		/// Progress value last reported, always a whole multiple of the per-program step.
		/// </summary>
		private int				internalProgressCount;
		
		public TeachTalkProgram(IEditorServiceProvider serviceProvider, string project, string program, Control invokerControl) :  base(serviceProvider)
		{
			this.project			= project;
			this.program			= program;
			this.invokerControl		= invokerControl;

			ReadFileAutomatically	= false;
			WriteFileAutomatically	= false;
		}
		
		public override int GetUploadProgressCount()
		{
			// Scale for read progress, split evenly across the selected programs in
			// UpdateProgressInternal.
			return 1000;
		}
		public override int GetDownloadProgressCount()
		{
			// Matches the four UpdateProgress calls in WriteConfigurationInternal.
			return 4;
		}
		
		protected override void ReadConfigurationInternal()
		{
			string deviceCommunicationDirectory	= Constants.Params.Directories.CommunicationEndpoint.GetValue(ServiceProvider);
			string devicePath					= Constants.Params.System.DevicePath.GetValue(ServiceProvider);

			// Here the source is the communication endpoint tree and the target is the local
			// device-path tree, the reverse of WriteConfigurationInternal.
			string localRoot				= Path.Combine(devicePath, @"controller_data\application\control\teachcontrol");
			string deviceRoot				= Path.Combine(deviceCommunicationDirectory, @"application\control\teachcontrol");

			string sourceProject			= Path.Combine(deviceRoot, project + ".tt");
			string targetProject			= Path.Combine(localRoot,  project + ".tt");

			DirectoryInfo sourceProjectInfo	= new DirectoryInfo(sourceProject);

			// If the source project is missing, a warning is shown and the method returns before
			// CheckForVariableFiles runs.
			if (!sourceProjectInfo.Exists)
			{
				MessageBox.Show(invokerControl, ServiceProvider, "CommunicationMessage_NoSuchProjectFound", "MessageBoxTitle_Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			ArrayList sourcePrograms = new ArrayList();
			FileInfo[] sourceFiles = sourceProjectInfo.GetFiles();

			// The extension is matched case-insensitively by invariant lowering, so "A.TIP" and
			// "a.tip" both list as bare names without the extension.
			foreach( FileInfo file in sourceFiles )
				if (file.Name.ToLower(CultureInfo.InvariantCulture).EndsWith(".tip")) sourcePrograms.Add(System.IO.Path.GetFileNameWithoutExtension(file.FullName));

			if (sourcePrograms.Count == 0)
			{
				MessageBox.Show(invokerControl, ServiceProvider, "CommunicationMessage_NoProgramsInProject", "MessageBoxTitle_Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			
			string[] selectedPrograms = UploadProgramDialog.Show(invokerControl, ServiceProvider, ServiceProvider.TransTable.Translate("UploadProgramDialog_Title"), (string[])sourcePrograms.ToArray(typeof(string)));

			// A null or empty selection copies nothing but still reaches CheckForVariableFiles.
			if (selectedPrograms != null && selectedPrograms.Length > 0)
			{
				// Collective answers from the dialog, kept for the remaining programs of this
				// loop.
				bool yesToAll		= false;
				bool noToAll		= false;

				completeProgramsCount = selectedPrograms.Length;

				foreach( string programory in selectedPrograms )
				{
					string sourcePathTip = Path.Combine(sourceProject, programory + ".tip");
					string targetPathTip = Path.Combine(targetProject, programory + ".tip");

					// After YesToAll, existing targets are overwritten without asking; after
					// NoToAll they are skipped without a dialog or a progress update.
					if( File.Exists(targetPathTip) && !yesToAll )
					{
						if( noToAll )
						{
							continue;
						}

						// Set before asking because AskUserProgramOverwrite passes this field to
						// the dialog as the name to show.
						program = programory;
						
						// Collective buttons are offered only when more than one program was
						// selected.
						switch( AskUserProgramOverwrite(sourcePathTip, targetPathTip, selectedPrograms.Length > 1) )
						{
							case ConfirmReplaceDialog.ConfirmReplaceDialogResult.Yes:
								break;

							case ConfirmReplaceDialog.ConfirmReplaceDialogResult.YesToAll:
								yesToAll = true;
								break;

							case ConfirmReplaceDialog.ConfirmReplaceDialogResult.No:
								// Declined programs still advance progress so the bar can reach
								// its end.
								UpdateProgressInternal();
								continue;

							case ConfirmReplaceDialog.ConfirmReplaceDialogResult.NoToAll:
								noToAll = true;
								UpdateProgressInternal();
								continue;

						}
					}

					// Created only when a copy is about to happen, so a run where every program is
					// declined creates no project folder.
					if (!Directory.Exists(targetProject))
						Directory.CreateDirectory(targetProject);

					// copy program
					File.Copy(Path.Combine(sourceProject, programory + ".tip"), Path.Combine(targetProject, programory + ".tip"), true);

					// copy TID file (if available)
					if( File.Exists(Path.Combine(sourceProject, programory + ".tid")) )
						File.Copy(Path.Combine(sourceProject, programory + ".tid"), Path.Combine(targetProject, programory + ".tid"), true);

					// copy DSC file (if available)
					if( File.Exists(Path.Combine(sourceProject, programory + ".dsc")) )
						File.Copy(Path.Combine(sourceProject, programory + ".dsc"), Path.Combine(targetProject, programory + ".dsc"), true);

					UpdateProgressInternal();
				}

			}

			// Runs with the local root on every path that got past both early returns.
			TeachTalkProjectsConfig.CheckForVariableFiles(localRoot);
		}

		private void UpdateProgressInternal()
		{
			uploadedProgramsCount++;
			// Example with 3 selected programs: the step is 333, the limits after each program are
			// 333, 666 and 1000, and progress goes 333, 666, 999.
			int oneProgramInc = GetUploadProgressCount() / completeProgramsCount;
			int totalIntervalLimit = (int)((double)uploadedProgramsCount / (double)completeProgramsCount * (double)GetUploadProgressCount());

			if (IncreaseProgress != null)
			{
				// At most one whole step is added per call, so when the count does not divide 1000
				// the final value stays just under it.
				if (internalProgressCount + oneProgramInc <= totalIntervalLimit)
				{
					internalProgressCount += oneProgramInc;
					SetProgress.Invoke(internalProgressCount);
				}
			}
		}

		protected override void WriteConfigurationInternal()
		{
			string deviceCommunicationDirectory	= Constants.Params.Directories.CommunicationEndpoint.GetValue(ServiceProvider);
			string devicePath					= Constants.Params.System.DevicePath.GetValue(ServiceProvider);

			// Roles are swapped relative to ReadConfigurationInternal: copies go from the
			// device-path tree into the communication endpoint tree.
			string localRoot					= Path.Combine(deviceCommunicationDirectory, @"application\control\teachcontrol");
			string deviceRoot					= Path.Combine(devicePath, @"controller_data\application\control\teachcontrol");
			string sourceProject				= Path.Combine(deviceRoot, project + ".tt");
			string targetProject				= Path.Combine(localRoot,  project + ".tt");
			
			string sourcePathTip				= Path.Combine(sourceProject, program + ".tip");
			string targetPathTip				= Path.Combine(targetProject, program + ".tip");
			
			// check if target directory exists (create new if not)

			if (!Directory.Exists(targetProject))
			{
				// A new project folder cannot hold the program yet, so no overwrite question is
				// asked; the folder starts with an empty _globalvars.tid.
				Directory.CreateDirectory(targetProject);

				// Create a clean variable file
				String globalVars = Path.Combine(targetProject, "_globalvars.tid");
				FileStream fs = File.Create(globalVars);
				// Closed at once so the empty file is not left open.
				fs.Close();
			}
			else if( File.Exists(targetPathTip) )
			{
				// Only single answers are offered; No or NoToAll returns before any progress
				// update or copy.
				switch( AskUserProgramOverwrite(sourcePathTip, targetPathTip, false) )
				{
					case ConfirmReplaceDialog.ConfirmReplaceDialogResult.Yes:
					case ConfirmReplaceDialog.ConfirmReplaceDialogResult.YesToAll:
						break;

					case ConfirmReplaceDialog.ConfirmReplaceDialogResult.No:
					case ConfirmReplaceDialog.ConfirmReplaceDialogResult.NoToAll:
						return;
				}
			}

			// Four UpdateProgress calls surround the copies, matching GetDownloadProgressCount.
			UpdateProgress();

			// Path without extension; each file type appends its own. If the source .tip is
			// missing, File.Copy throws after the first progress step.
			string sourcePath = Path.Combine(sourceProject, program);
			string targetPath = Path.Combine(targetProject, program);

			// copy program
			File.Copy(sourcePath + ".tip", targetPath + ".tip", true);

			UpdateProgress();

			// copy TID file (if available)
			if( File.Exists(sourcePath + ".tid") ) File.Copy(sourcePath + ".tid", targetPath + ".tid", true);

			UpdateProgress();

			// copy DSC file (if available)
			if( File.Exists(sourcePath + ".dsc") ) File.Copy(sourcePath + ".dsc", targetPath + ".dsc", true);

			UpdateProgress();
		}

		/// <summary>
		/// Only the folder and base name of each file argument are used, to build both the .tid and
		/// .tip paths on that side.
		/// </summary>
		private ConfirmReplaceDialog.ConfirmReplaceDialogResult AskUserProgramOverwrite(string sourceFile, string targetFile, bool allowCollectiveAnswer)
		{
			string targetPathTid	= Path.Combine(Path.GetDirectoryName(targetFile), Path.GetFileNameWithoutExtension(targetFile)) + ".tid";
			string targetPathTip	= Path.Combine(Path.GetDirectoryName(targetFile), Path.GetFileNameWithoutExtension(targetFile)) + ".tip";

			string sourcePathTid	= Path.Combine(Path.GetDirectoryName(sourceFile), Path.GetFileNameWithoutExtension(sourceFile)) + ".tid";
			string sourcePathTip	= Path.Combine(Path.GetDirectoryName(sourceFile), Path.GetFileNameWithoutExtension(sourceFile)) + ".tip";

			DateTime sourceDateTid	= DateTime.MinValue;
			DateTime sourceDateTip	= DateTime.MinValue;

			if( File.Exists(sourcePathTid) ) sourceDateTid = File.GetLastWriteTime(sourcePathTid);
			if( File.Exists(sourcePathTip) ) sourceDateTip = File.GetLastWriteTime(sourcePathTip);

			// Newer of the two source write times; a missing file counts as DateTime.MinValue, so
			// if neither exists the date stays MinValue.
			DateTime pcDate			= sourceDateTid > sourceDateTip ? sourceDateTid : sourceDateTip;

			DateTime deviceDateTid	= DateTime.MinValue;
			DateTime deviceDateTip	= DateTime.MinValue;

			if( File.Exists(targetPathTid) ) deviceDateTid = File.GetLastWriteTime(targetPathTid);
			if( File.Exists(targetPathTip) ) deviceDateTip = File.GetLastWriteTime(targetPathTip);

			// The same is done for the target side, which goes to the dialog as the device date
			// while the source date goes as the PC date.
			DateTime deviceDate		= deviceDateTid > deviceDateTip ? deviceDateTid : deviceDateTip;

			// Passes the program field, not a file name, so callers must set it first.
			return ConfirmReplaceDialog.Show(invokerControl, ServiceProvider, ConfirmReplaceDialog.ReplaceContext.Program, allowCollectiveAnswer, program, deviceDate, pcDate);
		}
	}
}
