/*
 * Transfers the whole TeachTalk directory tree between the communication endpoint and the device,
 * replacing the target's contents each time. ReadConfigurationInternal empties the device tree,
 * copies the endpoint tree into it and then adds any missing variable list files.
 * WriteConfigurationInternal empties the endpoint tree and copies the device tree into it. Both
 * count methods build their totals from the directories that each direction removes or copies, and
 * UpdateProgress reports each step. TeachTalkProject derives from this class to move a single
 * project instead.
 */
using System.IO;

using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Constants.Helpers;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.ConfigurationExchange
{
	public class TeachTalkProjectsConfig : ConfigFile
	{
		/// <summary>
		/// The base gets no file name, as this class works on directories rather than one file, and
		/// automatic reading and writing are switched off.
		/// </summary>
		public TeachTalkProjectsConfig(IEditorServiceProvider serviceProvider) : base (serviceProvider, null)
		{
			ReadFileAutomatically = false;
			WriteFileAutomatically = false;
		}

		protected override bool ReadConfigurationBeforeDownload
		{
			get { return false; }
		}

		/// <summary>
		/// Left empty; progress is reported per step through UpdateProgress instead.
		/// </summary>
		protected override void IncreaseProgressCounter()
		{
		}

		/// <summary>
		/// Counts the endpoint tree, which is what ReadConfigurationInternal copies to the device.
		/// </summary>
		public override int GetUploadProgressCount ()
		{
			string communicationEndpoint = Constants.Params.Directories.CommunicationEndpoint.GetValue (ServiceProvider);
			string teachSourceDirectory = Path.Combine(communicationEndpoint, "application\\control\\teachcontrol");

			return Utils.CountFiles(new DirectoryInfo (teachSourceDirectory));
		}

		public override int GetDownloadProgressCount()
		{
			// the transfer size is determined by 
			// - the size of the device files
			// - the size of the local files that are already there
			string communicationEndpoint = Constants.Params.Directories.CommunicationEndpoint.GetValue(ServiceProvider);
			string devicePath = Constants.Params.System.DevicePath.GetValue(ServiceProvider);

			string teachSourceDirectory = Path.Combine(communicationEndpoint, "application\\control\\teachcontrol");
			string teachTargetDirectory = Path.Combine(devicePath, "controller_data\\application\\control\\teachcontrol");

			// count from device
			int count = Utils.CountFiles(new DirectoryInfo (teachTargetDirectory));

			// add local files too
			count += Utils.CountFiles(new DirectoryInfo (teachSourceDirectory));

			return count;
		}

		protected override void ReadConfigurationInternal()
		{
			string communicationEndpoint = Constants.Params.Directories.CommunicationEndpoint.GetValue (ServiceProvider);
			string devicePath = Constants.Params.System.DevicePath.GetValue (ServiceProvider);

			string teachSourceDirectory = Path.Combine(communicationEndpoint, "application\\control\\teachcontrol");
			string teachTargetDirectory = Path.Combine(devicePath, "controller_data\\application\\control\\teachcontrol");

			// The device tree is emptied first, so projects missing from the endpoint are gone
			// from the device afterwards.
			Utils.RemoveDirectoryContents(teachTargetDirectory, null);
			Utils.CopyDirectory(teachSourceDirectory, teachTargetDirectory, UpdateProgress, null);

			CheckForVariableFiles(teachTargetDirectory);
		}

		protected override void WriteConfigurationInternal()
		{
			string communicationEndpoint = Constants.Params.Directories.CommunicationEndpoint.GetValue (ServiceProvider);
			string devicePath = Constants.Params.System.DevicePath.GetValue (ServiceProvider);

			string teachSourceDirectory = Path.Combine(communicationEndpoint, "application\\control\\teachcontrol");
			string teachTargetDirectory = Path.Combine(devicePath, "controller_data\\application\\control\\teachcontrol");

			// The endpoint directory is created if absent so that clearing and copying have a
			// target.
			if (!Directory.Exists(teachSourceDirectory))
				Directory.CreateDirectory(teachSourceDirectory);

			// Removal also reports progress, which is why GetDownloadProgressCount adds the local
			// file count to the device count.
			Utils.RemoveDirectoryContents (teachSourceDirectory, new Utils.RemoveDirectoryContentsProgressCallback (UpdateProgress));
			Utils.CopyDirectory(teachTargetDirectory, teachSourceDirectory, UpdateProgress, null);
		}

		/// <summary>
		/// Shared progress callback: forwards to IncreaseProgress when a listener is attached and
		/// otherwise does nothing.
		/// </summary>
		protected void UpdateProgress()
		{
			if (IncreaseProgress != null)
				IncreaseProgress ();
		}

		/// <summary>
		/// Creates missing variable list files without touching existing ones. "_global.tt" with
		/// "_globalvars.tid" is created if needed. Then each direct subdirectory, "_global.tt"
		/// included, gets an empty "_globalvars.tid", and each of its ".tip" files gets an empty
		/// ".tid" with the same base name, so "Weld.tt\main.tip" gets "Weld.tt\main.tid". Nested
		/// subdirectories are not visited.
		/// </summary>
		protected static void CheckForVariableFiles(string directoryName)
		{
			string globalDirectory = Path.Combine (directoryName, "_global.tt");
			string globalTid = Path.Combine (globalDirectory, "_globalvars.tid");

			if (!Directory.Exists(globalDirectory))
				Directory.CreateDirectory (globalDirectory);

			if (!File.Exists(globalTid))
			{
				FileStream fileStream = File.Create (globalTid);
				fileStream.Close ();
			}

			DirectoryInfo directoryInfo = new DirectoryInfo (directoryName);

			foreach (DirectoryInfo localDirectoryInfo in directoryInfo.GetDirectories ())
			{
				string localTid = Path.Combine (localDirectoryInfo.FullName, "_globalvars.tid");
				if (!File.Exists (localTid))
				{
					FileStream fileStream = File.Create (localTid);
					fileStream.Close ();
				}

				foreach (FileInfo file in localDirectoryInfo.GetFiles ("*.tip"))
				{
					string localTiList = Path.ChangeExtension (file.FullName, ".tid");
					if (!File.Exists (localTiList))
					{
						FileStream fileStream = File.Create (localTiList);
						fileStream.Close ();
					}
				}
			}
		}
	}
}
