/*
 * Writes a boot application, its visualization files and a device information text file into a
 * folder tree chosen by the user, with the first removable drive offered as the starting point.
 * IsVisible and Enabled allow the command only for an active application whose root device matches
 * an ID in IsCECCDevice, and they also check that application's login state. ExecuteBatch saves
 * the editors and runs DoIt. DoIt brings the compiled code up to date and calls
 * SaveBootProjectHelp to pick the folder and write the download image. It then writes the
 * visualization files, recurses into qualifying child applications and writes the device info
 * file. The static stLastPath carries the chosen location between calls and instances, and
 * m_bKeepRootFolder stops a child pass from wiping the parent's output.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Windows;
using System.IO;
using _3S.CoDeSys.Core.Commands;
using _3S.CoDeSys.Core;
using _3S.CoDeSys.DeviceObject;
using _3S.CoDeSys.Core.Online;
using _3S.CoDeSys.VisualObject;
using _3S.CoDeSys.ApplicationObject;
using _3S.CoDeSys.Core.Online.Adapter;
using _3S.CoDeSys.Core.Objects;
using _3S.CoDeSys.Core.LanguageModel;

namespace Zallevia.CECC
{
	[_3S.CoDeSys.Core.Components.TypeGuid("{03AEFDFB-1A62-42FE-9209-66D3F0AD5B7F}")]
	public class CreateUSBFilesCommand : IStandardCommand
	{
		#region ICommand
		public string ToolTipText { get { return Name; } }
		public Icon LargeIcon { get { return SmallIcon; } }
		public string Description
		{
			get { return global::Zallevia.CECC.Properties.Resources.USBFilesCommandDescription; }
		}
		public string Name
		{
			get
			{
				return global::Zallevia.CECC.Properties.Resources.USBFilesCommandName;
			}
		}
		/// <summary>
		/// Enabled only when there is an active application, the boot-project feature is available,
		/// CanCreateBootApplication agrees and the application is not logged in. A logged-in
		/// application with offline-mode support therefore leaves the command shown but disabled.
		/// </summary>
		public bool Enabled
		{
			get
			{
				//First check if the command should be enabled at all.
				Guid guidApplicationToUse = OnlineCommandHelper.ActiveAppObjectGuid;
				if (Guid.Empty == guidApplicationToUse)
				{				
					return false;
				}

				if (!OnlineFeatureHelper.CheckActiveApplication(OnlineFeatureEnum.CreateBootProject))
					return false;

				IOnlineApplication faOnlineApplicationToUse = OnlineCommandHelper.GetApplication(guidApplicationToUse);

				bool bRet = OnlineCommandHelper.CanCreateBootApplication(guidApplicationToUse);
				return bRet && !faOnlineApplicationToUse.IsLoggedIn;
			}
		}
		public Icon SmallIcon { get { return null; } }
		public Guid Category { get { return new Guid("{8DDBE3C7-2966-4ba9-A27B-7DB46265241D}"); } }

		/// <summary>
		/// There is no batch keyword and no arguments, and ExecuteBatch rejects any argument it is
		/// given.
		/// </summary>
		public string[] BatchCommand { get { return new string[0]; } }

		public void AddedToUI()  {}
		public void RemovedFromUI() {}

		public string[] CreateBatchArguments() {
			return new string[0];
		}
		#endregion

		/// <summary>
		/// Matches the device's identification ID exactly against the five ID constants in
		/// Management; any other string, even one with different spacing, does not match.
		/// </summary>
		private static bool IsCECCDevice(IDeviceObject deviceObject)
		{
			string id = deviceObject.DeviceIdentification.Id;
			if (id == Management.CECC_LK_ID || 
				id == Management.CECC_S_ID  ||
				id == Management.CECC_D_ID  ||
				id == Management.CECC_X_M1_MV_ID ||
				id == Management.PMC_ID)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Loads the topmost device above current as a device object; returns null when the chain
		/// holds no device or the loaded object is not an IDeviceObject.
		/// </summary>
		private static IDeviceObject GetRootDevice(IMetaObjectStub current)
		{
			IMetaObjectStub root = GetRootDeviceMetaObject(current);
			if (root == null)
			{
				return null;
			}
			return SystemInstances.ObjectMgr.GetObjectToRead(root.ProjectHandle, root.ObjectGuid).Object as IDeviceObject;
		}

		/// <summary>
		/// Walks parent links up to the project root and overwrites root at each device it meets,
		/// so the highest device wins. For an application under a logic node under a device, the
		/// device's stub is returned. current itself is returned when it is a device and nothing
		/// above it is.
		/// </summary>
		private static IMetaObjectStub GetRootDeviceMetaObject(IMetaObjectStub current)
		{
			IMetaObjectStub root = typeof(IDeviceObject).IsAssignableFrom(current.ObjectType) ? current : null;
			while (current.ParentObjectGuid != Guid.Empty)
			{
				current = SystemInstances.ObjectMgr.GetMetaObjectStub(current.ProjectHandle, current.ParentObjectGuid);
				if (typeof(IDeviceObject).IsAssignableFrom(current.ObjectType))
				{
					root = current;
				}
			}
			return root;
		}

		/// <summary>
		/// Never shown in context menus. Otherwise shown only with an active application that
		/// supports boot projects (and, once logged in, offline mode too), in a primary project
		/// whose root device passes IsCECCDevice.
		/// </summary>
		public bool IsVisible(bool bContextMenu)
		{
			if (bContextMenu)
				return false;

			Guid guidApplicationToUse = OnlineCommandHelper.ActiveAppObjectGuid;
			if (Guid.Empty == guidApplicationToUse)
			{
				return false;
			}

			bool visible = OnlineFeatureHelper.CheckActiveApplication(OnlineFeatureEnum.CreateBootProject);

			IOnlineApplication onlineApp = OnlineCommandHelper.GetApplication(guidApplicationToUse);
			// if the application is already logged in, it is only visible with offline mode support
			if (visible && onlineApp.IsLoggedIn)
			{
				visible = OnlineFeatureHelper.CheckActiveApplication(OnlineFeatureEnum.OfflineMode);
			}

			IProject primaryProject = SystemInstances.Engine.Projects.PrimaryProject;
			if (primaryProject == null)
			{
				visible = false;
			}
			else
			{
				IMetaObjectStub metaObjectStub =
					SystemInstances.ObjectMgr.GetMetaObjectStub(primaryProject.Handle, OnlineCommandHelper.ActiveAppObjectGuid);
				if (metaObjectStub == null || !IsCECCDevice(GetRootDevice(metaObjectStub)))
				{
					visible = false;
				}
			}
			return visible;
		}

		/// <summary>
		/// Shared by all instances for the session: the last file path chosen in the dialog, whose
		/// directory is the base for every output folder; empty until first set.
		/// </summary>
		static string stLastPath = string.Empty;
		/// <summary>
		/// True while DoIt handles a child application, so SaveBootProjectHelp keeps the root
		/// folder the parent has already filled.
		/// </summary>
		private bool m_bKeepRootFolder = false;
		/// <summary>
		/// Asks for a target location and writes the application's download image there. Returns
		/// false on cancel or on any error, which is reported through the message service, and true
		/// once the file is written.
		/// </summary>
		public bool SaveBootProjectHelp(Guid guidApplication)
		{
			IOnlineApplication onlineApp = OnlineCommandHelper.GetApplication(guidApplication);

			string stAppExtension		= OnlineCommandHelper.GetApplicationNameByGuid(guidApplication) + ".app";
			string stAppFolder;

			// First call only: preselect the first removable drive. For example, drive E:\ and
			// application App give E:\App.app, whose directory E:\ becomes the dialog's start
			// folder.
			if (stLastPath == string.Empty)
			{
				foreach (DriveInfo oDriveInfo in DriveInfo.GetDrives())
				{
					if (oDriveInfo.DriveType == DriveType.Removable)
					{
						stLastPath = oDriveInfo.Name + stAppExtension;
						break;
					}
				}
			}

			System.Windows.Forms.SaveFileDialog oDialog = new System.Windows.Forms.SaveFileDialog()
				{
					FileName = global::Zallevia.CECC.Properties.Resources.IgnoreFilename,
					Title = global::Zallevia.CECC.Properties.Resources.USBTargetFolderSelection,
				};

			if (stLastPath != string.Empty)
				oDialog.InitialDirectory = Path.GetDirectoryName(stLastPath);

			if (oDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
				return false;

			try
			{
				stLastPath = oDialog.FileName;
				// Only the directory of the chosen name is used; picking E:\anything yields the
				// output file E:\root\ffx\codesys\prj\App.app.
				stAppFolder = Path.Combine(Path.GetDirectoryName(stLastPath), @"root\ffx\codesys\prj");

				string stRootFolder = Path.Combine(Path.GetDirectoryName(stLastPath), @"root");

				// Clears the earlier output tree so files from a previous run don't remain; child
				// passes skip this so the parent's files survive.
				if (!m_bKeepRootFolder && Directory.Exists(stRootFolder))
					Directory.Delete(stRootFolder, true);

				Directory.CreateDirectory(stAppFolder);
				

				// FileMode.Create overwrites an existing file. StreamDownloadCommand writes the
				// image through the writer, and the flushes push it out before the stream closes.
				using (FileStream oStream	= new FileStream(Path.Combine(stAppFolder, stAppExtension), FileMode.Create))
				{
					BinaryWriter oBinaryWriter  = new BinaryWriter(oStream);
					onlineApp.StreamDownloadCommand(oBinaryWriter);
					oBinaryWriter.Flush();
					oBinaryWriter.BaseStream.Flush();
					oStream.Close();
				}
			}
			catch (_3S.CoDeSys.Core.CancelledByUserException)
			{	// user canceled => nothing to do
				return false;
			}
			catch (OperationCanceledException)
			{	// user canceled => nothing to do
				return false;
			}
			catch (OnlineManagerException eOnlineManagerException)
			{
				SystemInstances.Engine.MessageService.Error(eOnlineManagerException.Message);
				return false;
			}
			catch (Exception eException)
			{
				SystemInstances.Engine.MessageService.Error(eException.Message);
				return false;
			}

			return true;
		}

		/// <summary>
		/// Produces the output for one application and, recursively, for its children, and does
		/// nothing for a logged-in application. The order matters: code is generated before the
		/// image is saved, and the save sets stLastPath, from which the visualization and device
		/// info folders are derived.
		/// </summary>
		private void DoIt(Guid guidAppl)
		{
			bool	m_bIsLoggedIn;
			IOnlineApplication onlineApp = OnlineCommandHelper.GetApplication(guidAppl);
			{
				m_bIsLoggedIn = onlineApp.IsLoggedIn;
				if (m_bIsLoggedIn == true)
					return;
			}

			// make sure compilation has been done
			bool for_creation	= false;
			bool m_bCompile		= false;
			bool m_bCompile2	= false;
			// A null context means nothing is compiled yet. Code is then generated
			// unconditionally, and the result later becomes the download context without asking.
			ICompileContext c	= SystemInstances.LanguageModelMgr.GetCompileContext(guidAppl);
			if (null == c) //if no precompile- or bootprojectcontext
			{
				// no compile context at all => do a compile and handle it as for creation
				if (!SystemInstances.LanguageModelMgr.GenerateCode(guidAppl, false, false))
					return;

				m_bCompile2 = true;
			}
			else if (!SystemInstances.LanguageModelMgr.IsUpToDate(guidAppl, out for_creation))
			{
				// Whether the user is asked depends on the reference context. With one, Yes
				// regenerates, No keeps the existing code and continues, and Cancel stops. Without
				// one, code is regenerated silently.
				ICompileContext r = null;
				ILanguageModelManager2 lmm2 = SystemInstances.LanguageModelMgr as ILanguageModelManager2;
				if (lmm2 != null)
					r = lmm2.GetReferenceContextIfAvailable(guidAppl);
				// compile information not up to date
				PromptResult res;
				if (r != null)
				{
					// if a reference context exists ask the user
					res = SystemInstances.Engine.MessageService.Prompt(
						global::Zallevia.CECC.Properties.Resources.QueryGenerateCode,
						PromptChoice.YesNoCancel, PromptResult.Yes);
				}
				else
				{
					// no reference context exists => generate code without asking
					res = PromptResult.Yes;
					m_bCompile2 = true;
				}

				if (res == PromptResult.Cancel)
					return;

				if (res == PromptResult.Yes)
				{
					if (!SystemInstances.LanguageModelMgr.GenerateCode(guidAppl, false, false))
						return;		// error during compilation
					m_bCompile = true;
				}
			}

			// save file
			if (SaveBootProjectHelp(guidAppl) == false)
				return;

			// ask to use the new context as reference context only if we already compiled
			PromptResult result = PromptResult.No;
			// m_bCompile2 (first or silent compile) updates the download context automatically,
			// and m_bCompile (user-approved regeneration) asks first. If the code was already up
			// to date or the user declined, nothing is updated.
			if (m_bCompile2)
				result = PromptResult.Yes;
			else if (m_bCompile)
				result = SystemInstances.Engine.MessageService.Prompt(
						global::Zallevia.CECC.Properties.Resources.QuerySafeReferenceContextOffline,
						PromptChoice.YesNo, PromptResult.Yes);

			if (result == PromptResult.Yes)
				SystemInstances.LanguageModelMgr.UpdateDownloadContext(guidAppl);

			//get visualization objects
			IProject primaryProject = SystemInstances.Engine.Projects.PrimaryProject;
			if (primaryProject != null)
			{
				// Fallback base path when no save location is known; normally SaveBootProjectHelp
				// has just set it.
				if (stLastPath == string.Empty)
					stLastPath	= SystemInstances.Engine.Projects.PrimaryProject.Path;

				// Only a visual manager object directly under this application is used; its files
				// go to <base>\root\ffx\codesys\visu beside the prj folder.
				Guid guidVisualApplicationObject = OnlineCommandHelper.GetVisualManagerObjectFromApplication(primaryProject.Handle, guidAppl);

				if (guidVisualApplicationObject != Guid.Empty)
				{
					IMetaObject MetaObjectVisuApp = SystemInstances.ObjectMgr.GetObjectToRead(primaryProject.Handle, guidVisualApplicationObject);

					if (MetaObjectVisuApp != null && MetaObjectVisuApp.Object is IVisualManagerObject4)
					{
						IVisualManagerObject4 VisuApplObject = (IVisualManagerObject4)MetaObjectVisuApp.Object;
						string stVisuFolder = Path.Combine(Path.GetDirectoryName(stLastPath), @"root\ffx\codesys\visu");
						if (!Directory.Exists(stVisuFolder))
							Directory.CreateDirectory(stVisuFolder);

						VisuApplObject.CreateVisualizationFiles(stVisuFolder, false);
					}
				}
			}

			// do the same recursively with all child applications
			IList<IOnlineApplicationObject> childApplicationObjects =
				OnlineCommandHelper.GetChildApplicationObjects(guidAppl);
			// A child is handled only if it implements IOnlineApplicationObject4 and has an online
			// application whose login state equals this one's, which is always not logged in
			// because a logged-in application returned above. It must also build its boot project
			// with the parent and have a precompile context. Each recursive call shows its own
			// save dialog, starting in the folder chosen here.
			foreach(IOnlineApplicationObject onlineApplulicationObject in childApplicationObjects)
			{
				IOnlineApplicationObject4 oAplOb4 = onlineApplulicationObject as IOnlineApplicationObject4;

				if (oAplOb4 != null)
				{
					IOnlineApplication childApplication = OnlineCommandHelper.GetApplication(oAplOb4.ApplicationGuid);

					if (childApplication != null && childApplication.IsLoggedIn == m_bIsLoggedIn)
					{
						if (oAplOb4.CreateBootProjectWithParent(true))
							if (SystemInstances.LanguageModelMgr.GetPrecompileContext(childApplication.ApplicationGuid) != null)	// in case of download to flash do it recursively
							{
								// The flag is restored in finally, so it is reset even when the
								// child pass throws, and later top-level runs still clear the root
								// folder.
								bool bKeepRootFolder = m_bKeepRootFolder;
								m_bKeepRootFolder = true;
								try
								{
									DoIt(childApplication.ApplicationGuid);
								}
								finally
								{
									m_bKeepRootFolder = bKeepRootFolder;
								}
							}
					}
				}
			}

			//write device info file
			IDeviceObject rootDevice = 
				GetRootDevice(SystemInstances.ObjectMgr.GetMetaObjectStub(SystemInstances.Engine.Projects.PrimaryProject.Handle, OnlineCommandHelper.ActiveAppObjectGuid));
			// The root device comes from the active application, not guidAppl, so every recursive
			// pass rewrites the same root\tmp\DeviceInfo.txt for that device.
			if (rootDevice != null)
			{
				string deviceInfoFolder = Path.Combine(Path.GetDirectoryName(stLastPath), @"root\tmp");
				if (!Directory.Exists(deviceInfoFolder))
					Directory.CreateDirectory(deviceInfoFolder);

				List<string> deviceInfoLines = new List<string>();
				deviceInfoLines.Add(string.Format("Device information created at {0}", DateTime.Now));
				deviceInfoLines.Add("-------------------------------------------------------------");
				deviceInfoLines.Add(string.Format("Name........: {0}", rootDevice.MetaObject.Name));
				deviceInfoLines.Add(string.Format("Type........: {0}", rootDevice.DeviceInfo.Name));
				deviceInfoLines.Add(string.Format("ID..........: {0}", rootDevice.DeviceIdentification.Id));
				deviceInfoLines.Add(string.Format("Vendor......: {0}", rootDevice.DeviceInfo.Vendor));
				deviceInfoLines.Add(string.Format("Order Number: {0}", rootDevice.DeviceInfo.OrderNumber));
				deviceInfoLines.Add(string.Format("Version.....: {0}", rootDevice.DeviceIdentification.Version));
				deviceInfoLines.Add(string.Format("Description.: {0}", rootDevice.DeviceInfo.Description));

				// Encoding.ASCII writes '?' for non-ASCII characters in names or descriptions; the
				// timestamp follows the current culture's format.
				File.WriteAllLines(Path.Combine(deviceInfoFolder, "DeviceInfo.txt"), deviceInfoLines, Encoding.ASCII);
			}


			// Shown at the end of every DoIt call, so once more for each child application
			// processed.
			SystemInstances.Engine.MessageService.Information(global::Zallevia.CECC.Properties.Resources.CreateUSBFilesFinished);
		}

		/// <summary>
		/// Rejects null or any argument and saves all open editors so the compile sees current
		/// edits, then runs on the active application.
		/// </summary>
		public void ExecuteBatch(string[] arguments)
		{
			if (arguments == null)
				throw new ArgumentNullException("arguments");
			if (arguments.Length != 0)
				throw new BatchTooManyArgumentsException(new string[0], arguments.Length, 0);

			SystemInstances.Engine.EditorManager.SaveAllEditors(true);

			Guid guidAppl = OnlineCommandHelper.ActiveAppObjectGuid;
			DoIt(guidAppl);
		}
	}
}
