/*
 * Adds the CMXR device to the drives plugin framework. Factory overrides supply CMXR-specific GUI,
 * data, communication and print managers and a DrivesLogic, and CreateCustomManagers appends a
 * ProjectManager to the base managers. When the plugin opens, the editor system is bound to the
 * project manager's compiler and a device path handler is attached; that handler rebuilds the
 * compiler and resets the editor and tree selection, and it is detached before close. Upload and
 * Download read two runtime GUI flags from the data manager to choose what to transfer over the
 * network endpoint. Output messages are mapped to output window types, given a translated header
 * and the current time, and posted asynchronously.
 */
using System;
using System.Reflection;
using System.Drawing;
using Zallevia.Common.Translation;
using Zallevia.Common.WaitDialog;
using Zallevia.TORNETOR.Interfaces.PlugInInterface;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.CopyPaste;
using Zallevia.TORNETOR.PlugInBase.Drives.Manager;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Managers;
using Zallevia.TORNETOR.PlugInBase.Drives.MdsFile;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.Forms;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Devices;
using Zallevia.EditorSDK.Variables;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Forms.Grid;
using Zallevia.Libraries.TeachLanguageEditor.EditorCompiler;
using Zallevia.Libraries.TeachLanguageEditor.Editor;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR
{
	/// <summary>
	/// The typed manager properties below cast the base managers to CMXR types; these casts hold
	/// because the Create* overrides construct exactly those types.
	/// </summary>
	public class CmxrPlugin : DrivesPlugin
	{
		/// <summary>
		/// Assigned only in CreateCustomManagers and replaced each time that method runs; it is
		/// null before then, so ProjectManager and AfterOpenPlugIn depend on that method having run
		/// first.
		/// </summary>
		private ProjectManager projectManager;
		/// <summary>
		/// The plugin becomes visible, all initialization has been done.
		/// </summary>
        protected override void AfterOpenPlugIn()
		{
            // Base handling runs first, then the editor system is bound to the compiler the
            // project manager currently holds.
            base.AfterOpenPlugIn();
            // init some stuff needed after creation
            CmxrGuiManager.InitializeEditorSystem(ProjectManager.Compiler);
            // Paired with the removal in BeforeClosePlugIn, so path changes are handled only while
            // the plugin is open.
            this.DevicePathChanged += new EventHandler(CmxrPlugin_DevicePathChanged);
		}
		/// <summary>
		/// The plugin gets closed, the instance gets disposed afterwards
		/// </summary>
		protected override void BeforeClosePlugIn()
		{
            // A new delegate instance can remove the handler because delegate equality compares
            // target and method; without this line the handler would stay attached after close.
            this.DevicePathChanged -= new EventHandler(CmxrPlugin_DevicePathChanged);
            base.BeforeClosePlugIn();
		}
        protected override ManagerBase[] CreateCustomManagers()
        {
            // Base managers are added first, and null or empty base results are skipped;
            // ProjectManager always goes last. For example, three base managers give a
            // four-element array with ProjectManager at index 3, and a null base result gives a
            // one-element array.
            System.Collections.ArrayList ret = new System.Collections.ArrayList();
            ManagerBase[] baseManagers = base.CreateCustomManagers();
            if (baseManagers != null && baseManagers.Length > 0)
                ret.AddRange(baseManagers);
            projectManager = new ProjectManager();
            ret.Add(projectManager);
            // ToArray(Type) creates an array whose element type is ManagerBase, which is why the
            // cast to ManagerBase[] succeeds.
            return (ManagerBase[])ret.ToArray(typeof(ManagerBase));
        }

        /// <summary>
        /// Warning maps to Warning and Detail maps to Notification. None passes -1 cast to the
        /// enum, and Error or any other value maps to Error.
        /// </summary>
        public override void WriteToOutputWindow(OutputMessageType type, string message)
        {
            COutputWindowMessage.eMessageType part1;
            switch (type)
            {
                case OutputMessageType.Warning:
                    part1 = COutputWindowMessage.eMessageType.Warning;
                    break;
                case OutputMessageType.Detail:
                    part1 = COutputWindowMessage.eMessageType.Notification;
                    break;
                case OutputMessageType.None:
                    part1 = (COutputWindowMessage.eMessageType)(-1);
                    break;
                case OutputMessageType.Error:
                default:
                    part1 = COutputWindowMessage.eMessageType.Error;
                    break;
            }

            // The translated header comes first, then the text, a space and the local time
            // formatted by the current culture, so "Done" becomes header + "Done " + time.
            message = ((TranslationTable)DataManager.TransTable).Translate("OutputWindow_LogMessageHeader") + message + " " + DateTime.Now;
            // BeginInvoke on the delegate queues AddItemToOutputWindow asynchronously, so the
            // caller returns without waiting for the output window to be updated.
            new SendMessageToOutputWindow(AddItemToOutputWindow).BeginInvoke(part1, message, null, null);
        }

		#region Properties
        public CmxrCommManager CmxrCommManager { get { return (CmxrCommManager)this.CommManager; } }
        public CmxrDataManager CmxrDataManager { get { return (CmxrDataManager)DataManager; } }
        public CmxrGuiManager CmxrGuiManager { get { return (CmxrGuiManager)GUIManager; } }
        /// <summary>
        /// This returns null until CreateCustomManagers has run.
        /// </summary>
        public ProjectManager ProjectManager { get { return projectManager; } }
        #endregion

		#region Communication
		/// <summary>
		/// Starts communicating the data to the controller.
		/// </summary>
        protected override void Upload()
		{
            // Both flags set selects Everything, and configuration alone selects Configuration.
            // Programs alone, or neither flag, selects Projects, so a transfer always takes place.
            CmxrCommManager.CommunicationParameters args = new CmxrCommManager.CommunicationParameters();
            bool uploadConfig = Constants.Params.Runtime.Gui.CommunicateConfig.GetValue(this.DataManager);
            bool uploadPrograms = Constants.Params.Runtime.Gui.CommunicatePrograms.GetValue(this.DataManager);
            if (uploadConfig && uploadPrograms)
                args.Content = CmxrCommManager.CommunicationContent.Everything;
            else if (uploadConfig)
                args.Content = CmxrCommManager.CommunicationContent.Configuration;
            else
                args.Content = CmxrCommManager.CommunicationContent.Projects;
            // Uploads always use the network endpoint.
            CmxrCommManager.Upload(CmxrCommManager.CommunicationEndpoint.Network, args);
		}

		/// <summary>
		/// Starts communicating the data to the PC.
		/// </summary>
        protected override void Download()
        {
            // The content selection is the same as in Upload, and the transfer also always uses
            // the network endpoint.
            CmxrCommManager.CommunicationParameters args = new CmxrCommManager.CommunicationParameters();
            bool downloadConfig = Constants.Params.Runtime.Gui.CommunicateConfig.GetValue(this.DataManager);
            bool downloadPrograms = Constants.Params.Runtime.Gui.CommunicatePrograms.GetValue(this.DataManager);
            if (downloadConfig && downloadPrograms)
                args.Content = CmxrCommManager.CommunicationContent.Everything;
            else if (downloadConfig)
                args.Content = CmxrCommManager.CommunicationContent.Configuration;
            else
                args.Content = CmxrCommManager.CommunicationContent.Projects;
            CmxrCommManager.Download(CmxrCommManager.CommunicationEndpoint.Network, args);
        }

        /// <summary>
        /// Synchronisation is a no-op for this device.
        /// </summary>
        protected override void Sync()
        {
            // ignore
        }
        #endregion

		/// <summary>
		/// Store has an empty body, so this override persists nothing, whatever askUser is.
		/// </summary>
		protected override void Store(bool askUser)
		{
		}

        protected override void AfterExitPlugIn()
        {
            // This adds nothing beyond the base exit handling.
            base.AfterExitPlugIn();
        }

        protected override Zallevia.TORNETOR.PlugInBase.GUIManager CreateGuiManager()
        {
            // CmxrGuiManager relies on this returning a CmxrGuiManager; the same holds for the
            // data, communication and print factories below.
            return new CmxrGuiManager();
        }

        protected override Zallevia.TORNETOR.PlugInBase.DataManager CreateDataManager()
        {
            return new CmxrDataManager();
        }

        protected override Zallevia.TORNETOR.PlugInBase.CommManager CreateCommManager()
        {
            return new CmxrCommManager();
        }

        protected override Zallevia.TORNETOR.PlugInBase.PrintManager CreatePrintManager()
        {
            return new CmxrPrintManager();
        }

        protected override Zallevia.TORNETOR.PlugInBase.Logic CreateLogic()
        {
            // The device uses the generic drives logic, with no CMXR subclass.
            return new DrivesLogic();
        }

        /// <summary>
        /// Adds the images for the treenodes to the plugins images, retrieved with GetTreeViewImage(string key)
        /// </summary>
        protected override void AddTreeViewImages()
        {
            // mask color : magenta
            base.AddTreeViewImage("Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.AxisLink.bmp", Assembly.GetExecutingAssembly(), "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.AxisLink.bmp", Color.Magenta);
            // Each image's key is its full manifest resource name, and the bitmap is loaded from
            // this assembly under that same name, so GetTreeViewImage must be called with the full
            // resource path. Renaming a bitmap changes both the key and the resource name.
            base.AddTreeViewImage("Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Cmxr.bmp", Assembly.GetExecutingAssembly(), "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Cmxr.bmp", Color.Magenta);
            base.AddTreeViewImage("Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Cmxr.Offline.bmp", Assembly.GetExecutingAssembly(), "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Cmxr.Offline.bmp", Color.Magenta);
            base.AddTreeViewImage("Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Cmxr.Online.bmp", Assembly.GetExecutingAssembly(), "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Cmxr.Online.bmp", Color.Magenta);
            base.AddTreeViewImage("Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Configuration.bmp", Assembly.GetExecutingAssembly(), "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Configuration.bmp", Color.Magenta);
            base.AddTreeViewImage("Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Coordinates.bmp", Assembly.GetExecutingAssembly(), "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Coordinates.bmp", Color.Magenta);
            base.AddTreeViewImage("Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.DynamicValues.bmp", Assembly.GetExecutingAssembly(), "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.DynamicValues.bmp", Color.Magenta);
            base.AddTreeViewImage("Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Kinematics.bmp", Assembly.GetExecutingAssembly(), "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Kinematics.bmp", Color.Magenta);
            base.AddTreeViewImage("Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.OptionCards.bmp", Assembly.GetExecutingAssembly(), "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.OptionCards.bmp", Color.Magenta);
            base.AddTreeViewImage("Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Parameters.bmp", Assembly.GetExecutingAssembly(), "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Parameters.bmp", Color.Magenta);
            base.AddTreeViewImage("Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Peripherals.bmp", Assembly.GetExecutingAssembly(), "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Peripherals.bmp", Color.Magenta);
            base.AddTreeViewImage("Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.PatchEditor.bmp", Assembly.GetExecutingAssembly(), "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.PatchEditor.bmp", Color.Magenta);
            base.AddTreeViewImage("Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Program.bmp", Assembly.GetExecutingAssembly(), "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Program.bmp", Color.Magenta);
            base.AddTreeViewImage("Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.ProgramSets.bmp", Assembly.GetExecutingAssembly(), "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.ProgramSets.bmp", Color.Magenta);
            base.AddTreeViewImage("Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.ProgramSet.Global.bmp", Assembly.GetExecutingAssembly(), "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.ProgramSet.Global.bmp", Color.Magenta);
            base.AddTreeViewImage("Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.ProgramSet.bmp", Assembly.GetExecutingAssembly(), "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.ProgramSet.bmp", Color.Magenta);
            base.AddTreeViewImage("Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.ProgramSet.Error.bmp", Assembly.GetExecutingAssembly(), "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.ProgramSet.Error.bmp", Color.Magenta);
            base.AddTreeViewImage("Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.ProgramTable.bmp", Assembly.GetExecutingAssembly(), "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.ProgramTable.bmp", Color.Magenta);
            base.AddTreeViewImage("Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Program.Unknown.bmp", Assembly.GetExecutingAssembly(), "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Program.Unknown.bmp", Color.Magenta);
            base.AddTreeViewImage("Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.ProgramTable.Error.bmp", Assembly.GetExecutingAssembly(), "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.ProgramTable.Error.bmp", Color.Magenta);
            base.AddTreeViewImage("Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Variables.bmp", Assembly.GetExecutingAssembly(), "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Variables.bmp", Color.Magenta);
            base.AddTreeViewImage("Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Variables.Unknown.bmp", Assembly.GetExecutingAssembly(), "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Variables.Unknown.bmp", Color.Magenta);
            base.AddTreeViewImage("Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Variables.Error.bmp", Assembly.GetExecutingAssembly(), "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Variables.Error.bmp", Color.Magenta);
        }

        /// <summary>
        /// Runs whenever the device path changes.
        /// </summary>
        void CmxrPlugin_DevicePathChanged(object sender, EventArgs e)
        {
            // The compiler must be rebuilt first, because the next line reads
            // ProjectManager.Compiler; in the other order the editor would keep the previous
            // compiler.
            ProjectManager.ReCreateCompiler();
            CmxrGuiManager.InitializeEditorSystem(ProjectManager.Compiler);
            // After the editor is reset, the project selection panel is shown where needed and the
            // master node is selected.
            CmxrGuiManager.SelectProjectSelectionPanelIfNecessary();
            CmxrGuiManager.SelectMasterNode();
        }
        /// <summary>
        /// Matches the signature of AddItemToOutputWindow so that WriteToOutputWindow can call it
        /// through BeginInvoke.
        /// </summary>
        delegate void SendMessageToOutputWindow(COutputWindowMessage.eMessageType type, string msg);
    }
}
