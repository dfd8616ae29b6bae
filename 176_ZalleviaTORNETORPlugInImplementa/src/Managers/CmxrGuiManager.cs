using System;
using System.Collections;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.Manager;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Controls;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Panels;

using Zallevia.Libraries.TeachLanguageEditor.Editor;
using Zallevia.Libraries.TeachLanguageEditor.EditorCompiler;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Managers
{
	/// <summary>
	/// This is the controller of the CMXR's Plugin GUI classes. It is the main switch for the GUI and implements
	/// the specific CMXR GUI appearance by invoking methods of <cref>DrivesGuiManager</cref>.
	/// </summary>
	public class CmxrGuiManager : DrivesGuiManager
	{
		#region inner classes
		/// <summary>
		/// This is a class for combining the two necessary nodes per project in the plugin's tree view. It is also serving
		/// as container for all program nodes as there is no other permanent reference in the GUI manager connecting all these
		/// nodes with each other.
		/// </summary>
		private class ProjectContainer
		{
			#region properties
			/// <summary>
			/// Returns project's tree node.
			/// </summary>
			public DrivesTreeNode TreeNode
			{
				get { return this.treeNode; }
			}
			/// <summary>
			/// Returns project variables' node.
			/// </summary>
			public DrivesTreeNode VariablesTreeNode
			{
				get { return this.variablesTreeNode; }
			}
			/// <summary>
			/// Returns a collection of all the program nodes of the members of this project.
			/// </summary>
			public ICollection ProgramTreeNodes
			{
				get { return programTreeNodes.Values; }
			}
			#endregion
			#region attributes
			private DrivesTreeNode treeNode;
			private DrivesTreeNode variablesTreeNode;
			/// <summary>
			/// Maps program names to tree nodes.
			/// </summary>
			private Hashtable programTreeNodes = new Hashtable();
			#endregion
			#region construcion
			/// <summary>
			/// The constructor just takes the necessary references and stores them.
			/// </summary>
			/// <param name="treeNode">The project's tree node.</param>
			/// <param name="variablesTreeNode">The variables node.</param>
			public ProjectContainer(DrivesTreeNode treeNode, DrivesTreeNode variablesTreeNode)
			{
				this.treeNode = treeNode;
				this.variablesTreeNode = variablesTreeNode;
			}
			#endregion
			#region operations
			/// <summary>
			/// Adds a new tree node building up the mapping between a program's name and its node.
			/// </summary>
			/// <param name="programName">The program name.</param>
			/// <param name="programNode">The program tree node.</param>
			public void AddProgramTreeNode(string programName, DrivesTreeNode programNode)
			{
				programTreeNodes.Add(programName, programNode);
			}
			/// <summary>
			/// Returns that node which is assigned to the program, identified by its name.
			/// </summary>
			/// <param name="programName">The program name.</param>
			/// <returns>The node assigned to the program.</returns>
			public DrivesTreeNode GetProgramTreeNode(string programName)
			{
				return programTreeNodes[programName] as DrivesTreeNode;
			}
			/// <summary>
			/// Removes all program tree nodes from the mapping.
			/// </summary>
			public void ClearProgramTreeNodes()
			{
				programTreeNodes.Clear();
			}
			#endregion
		}
		public class ManageProjectParameters
		{
			#region attributes
			private string projectName;
			#endregion
			#region properties
			/// <summary>
			/// Returns the name of the project.
			/// </summary>
			public string ProjectName
			{
				get { return this.projectName; }
			}
			#endregion
			#region construction
			/// <summary>
			/// The constructor just takes the necessary references and stores them.
			/// </summary>
			/// <param name="projectName">The project name.</param>
			public ManageProjectParameters(string projectName)
			{
				this.projectName = projectName;
			}
			#endregion
		}
		public class AddProjectParameters : ManageProjectParameters
		{
			#region attributes
			private string description;
			#endregion
			#region properties
			/// <summary>
			/// Returns the new description string of the project.
			/// </summary>
			public string Description
			{
				get { return this.description; }
			}
			#endregion
			#region construction
			/// <summary>
			/// The constructor just takes the necessary references and stores them.
			/// </summary>
			/// <param name="projectName">The project name.</param>
			/// <param name="description">The description of the project.</param>
			public AddProjectParameters(string projectName, string description)
				: base(projectName)
			{
				this.description = description;
			}
			#endregion
		}
		public class EditProjectParameters : AddProjectParameters
		{
			#region attributes
			private string newProjectName;
			#endregion
			#region properties
			/// <summary>
			/// Returns the new name of the project, the new description of which is returned by Description.
			/// The project's old name is returned by ProjectName.
			/// </summary>
			public string NewProjectName
			{
				get { return this.newProjectName; }
			}
			#endregion
			#region construction
			/// <summary>
			/// The constructor just takes the necessary references and stores them.
			/// </summary>
			/// <param name="projectName">The project's old name.</param>
			/// <param name="newProjectName">The new name for the project.</param>
			/// <param name="description">The new description for the project.</param>
			public EditProjectParameters(string projectName, string newProjectName, string description)
				: base(projectName, description)
			{
				this.newProjectName = newProjectName;
			}
			#endregion
		}
		public class ManageProgramParameters
		{
			#region attributes
			private string projectName;
			private string programName;
			#endregion
			#region properties
			/// <summary>
			/// Returns the program's project name.
			/// </summary>
			public string ProjectName
			{
				get { return this.projectName; }
			}
			/// <summary>
			/// Returns the program's name.
			/// </summary>
			public string ProgramName
			{
				get { return this.programName; }
			}
			#endregion
			#region construction
			/// <summary>
			/// The constructor just takes the necessary references and stores them.
			/// </summary>
			/// <param name="projectName">The name of the project.</param>
			/// <param name="programName">The name of the program.</param>
			public ManageProgramParameters(string projectName, string programName)
			{
				this.projectName = projectName;
				this.programName = programName;
			}
			#endregion
		}
		public class AddProgramParameters : ManageProgramParameters
		{
			#region attributes
			private string description;
			#endregion
			#region properties
			/// <summary>
			/// Returns the description string of the new program.
			/// </summary>
			public string Description
			{
				get { return this.description; }
			}
			#endregion
			#region construction
			/// <summary>
			/// The constructor just takes the necessary references and stores them.
			/// </summary>
			/// <param name="projectName">The program's project name.</param>
			/// <param name="programName">The program's name.</param>
			/// <param name="description">The program's description.</param>
			public AddProgramParameters(string projectName, string programName, string description)
				: base(projectName, programName)
			{
				this.description = description;
			}
			#endregion
		}
		public class EditProgramParameters : AddProgramParameters
		{
			#region attributes
			private string newProgramName;
			#endregion
			#region properties
			/// <summary>
			/// Returns the program's new name.
			/// </summary>
			public string NewProgramName
			{
				get { return this.newProgramName; }
			}
			#endregion
			#region construction
			/// <summary>
			/// The constructor just takes the necessary references and stores them.
			/// </summary>
			/// <param name="projectName">The program's project name.</param>
			/// <param name="programName">The program's name.</param>
			/// <param name="newProgramName">The program's new name.</param>
			/// <param name="description">The program's new description.</param>
			public EditProgramParameters(string projectName, string programName, string newProgramName, string description)
				: base(projectName, programName, description)
			{
				this.newProgramName = newProgramName;
			}
			#endregion
		}
		#endregion
		#region project specific methods implementation
		private Hashtable projects = new Hashtable();
		private DrivesTreeNode programSetsTreeNode;  // This node is a permanent reference to the CmxrProgramSetsTreeNode
		private DrivesTreeNode programTableTreeNode; // This node is a permanent reference to the ProgramTableTreeNode
		private EditorFacade editorFacade;

		protected override MainControl CreateMainControl()
		{
			return new CmxrMainControl();
		}
		public void InitializeEditorSystem(ICompiler compiler)
		{
			editorFacade.Initialize(Plugin.DataManager, compiler);

			// get reserved identifiers from compiler and enter into plugin var param for parameter bounding
			IEditor editor = editorFacade.GetEditor();
			ArrayList tmpList = new ArrayList();
			if (editor != null)
			{
				string[] names = editor.DetermineReservedIdentifiers();
				if ((names != null) && (names.Length > 0))
					tmpList.AddRange(names);
			}

			// add additional standard names
			string[] standardNames =
				new string[9] {"A1", "A2", "A3", "A4", "A5", "A6", "Aux1", "Aux2", "Aux3"};
			tmpList.AddRange(standardNames);

			Constants.Params.InnerTypeRuntime.InnerTypeReservedIdentifiers reservedArrayVar =
				Constants.Params.Runtime.ReservedIdentifiers;
			reservedArrayVar.SuspendValueChangedEvents(ServiceProvider);
			reservedArrayVar.Clear(ServiceProvider);
			ArrayVar var = ServiceProvider.GlobalVariables[reservedArrayVar.Fullname] as ArrayVar;
			foreach (string identifier in tmpList)
			{
				SimpleVar entry = var.AddNew() as SimpleVar;
				entry.Value = identifier;
			}
			reservedArrayVar.ResumeValueChangedEvents(ServiceProvider);
		}
		protected override void OnActivated()
		{
			base.OnActivated();

			ServiceProvider.SendCommand("UpdateAxisLink", CommandEventArgs.Empty);
		}
		protected override bool OfferPasswordDialog
		{
			get { return false; }
		}
		protected override void AfterOpen()
		{
			base.AfterOpen();

			editorFacade = new EditorFacade();

			AddOnlineMenuSeparator();
			AddOnlineMenuCommand("OnlineMenuCommand_DirectoryUpload",   "UploadFromDirectory");
			AddOnlineMenuCommand("OnlineMenuCommand_DirectoryDownload", "DownloadToDirectory");
			AddOnlineMenuSeparator();
			AddOnlineMenuCommand("OnlineMenuCommand_InitFlashcard", "InitFlashcard");
			AddOnlineMenuSeparator();
			AddOnlineMenuCommand("OnlineMenuCommand_StartTeachView", "StartTeachView");
			AddOnlineMenuSeparator();
			// set the device node's default image index
			DeviceTreeNode.SelectedImageIndex =
                Plugin.GetTreeViewImageIndex("Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Cmxr.Offline.bmp");
			DeviceTreeNode.ImageIndex =
                Plugin.GetTreeViewImageIndex("Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Cmxr.Offline.bmp");

			DrivesTreeNode configuration =
				AddTreeNode(null, "ConfigurationName",
                    "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Configuration.bmp",
				typeof(ConfigurationPanel));
			AddTreeNode(configuration, "ParametersName",
                    "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Parameters.bmp",
				typeof(ParameterPanel));

			AddTreeNode(configuration, "ModulesName",
                    "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.OptionCards.bmp",
				typeof(OptionCardsPanel));

			DrivesTreeNode handling =
				AddTreeNode(null, "HandlingTypeName",
                    "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Kinematics.bmp",
				typeof(HandlingPanel));

			AddTreeNode(handling, "BasicCoordinatesName",
                    "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Coordinates.bmp",
				typeof(BaseCoordinatesPanel));
			AddTreeNode(handling, "AxisLinkName",
                    "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.AxisLink.bmp",
				typeof(AxisParametersPanel));
			AddTreeNode(handling, "Transformations",
                    "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Coordinates.bmp",
				typeof(TransformationsPanel));
            // set dynamic values as child of HandlingTypeName
            AddTreeNode(handling,
                "DynamicValuesName",
                    "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.DynamicValues.bmp",
                typeof(DynamicValuesPanel));
			AddTreeNode(null, "PeripheralsName",
                    "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Peripherals.bmp",
				typeof(PeripheralsPanel));
			AddTreeNode(null, "PatchEditorName",
                    "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.PatchEditor.bmp",
				typeof(PatchPanel));
			programTableTreeNode = AddTreeNode(null,
				"ProgramTableName",
                    "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.ProgramTable.bmp",
				typeof(ProgramTablePanel));
            programSetsTreeNode = AddTreeNode(null, "ProgramSetsName",
                    "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.ProgramSets.bmp",
				typeof(ProjectSelectionPanel), false, true);

			// don't add debug tabs when this Gui is part of the build process,
			// otherwise the project will become like a debug build
			if (!Plugin.IsBuildServerGenerated())
			{
				// add watch view
				AddOutputTabPageWithOnlineMenuCommand("Watch", "Watch (Debug)", new WatchDebugUserControl());
				// add var watch view
				AddOutputTabPageWithOnlineMenuCommand("Debug", "Watch 2 (Debug)", new VarDebugPanel());
			}

			ServiceProvider.GlobalVariables[Constants.Params.Cmxr.Configuration.ControllerInterface.Fullname].ValueChanging +=
				ControllerInterface_ValueChanging;
			ServiceProvider.GlobalVariables[Constants.Params.Cmxr.Handling.HandlingType.Fullname].ValueChanging +=
				HandlingType_ValueChanging;

			ServiceProvider.GlobalVariables[Constants.Params.Cmxr.Configuration.ControllerInterface.Fullname].ValueChanged +=
				ControllerInterface_ValueChanged;

			ServiceProvider.RegCommandHandler("ProjectsStatusChanged", CommandEventHandler_ProjectsStatusChanged);
			ServiceProvider.RegCommandHandler("ProgramsStatusChanged", CommandEventHandler_ProgramsStatusChanged);
			ServiceProvider.RegCommandHandler("InitFlashcard", CommandEventHandler_InitFlashcard);
			ServiceProvider.RegCommandHandler("StartTeachView", CommandEventHandler_StartTeachView);
			ServiceProvider.RegCommandHandler("ShowInterfaceSettingsDialog", CommandEventHandler_ShowInterfaceSettingsDialog);
			ServiceProvider.RegCommandHandler("UpdateCompileState", CommandEventHandler_UpdateProgramTreenode);
			ServiceProvider.RegCommandHandler("OpenProject", CommandEventHandler_OpenProject);
			ServiceProvider.RegCommandHandler("OpenProgram", CommandEventHandler_OpenProgram);

			UpdateProgramTableVisibility();
		}
		/// <summary>
		/// The CMXR does not behave like one would expect from 'single project systems'. Generally, the user is allowed to
		/// select one project for writing the user program to the CMXR. After that one can switch to any available project
		/// (all	projects exist paralelle to each other), run programs of any project which is the currently selected one. This
		/// means that there is a difference between the currently 'shown' or 'selected' project and the currently 'active' project.
		/// Only the behaviour of the project which is currently 'selected' is accessible via Teach Language.
		/// </summary>
		/// <remarks>
		/// This method updates the project nodes of the CMXR's plugin.
		/// </remarks>
		private void RefreshProjectTreenodes()
		{
			#region clear out all project tree nodes
			foreach (ProjectContainer projectContainer in projects.Values)
				RemoveTreeNode(projectContainer.TreeNode, programSetsTreeNode);

			projects.Clear();
			#endregion
			#region insert tree nodes for all projects and their programs
			ProjectManager.Project[] allProjects = ProjectManager.ListAllProjects(ServiceProvider);
			foreach (ProjectManager.Project project in allProjects)
			{
				AddProjectTreenode(project.Name);

				foreach (ProjectManager.Program program in project.Programs)
					AddProgramTreeNode(project.Name, program.Name);
			}
			#endregion
		}
		private void RefreshAllProgramTreenodes()
		{
			foreach (string projectName in projects.Keys)
				RefreshProgramTreenodes(projectName);
		}
		/// <summary>
		/// The CMXR does not behave like one would expect from 'single project systems'. Generally, the user is allowed to
		/// select one project for writing the user program to the CMXR. After that one can switch to any available project
		/// (all	projects exist paralelle to each other), run programs of any project which is the currently selected one. This
		/// means that there is a difference between the currently 'shown' or 'selected' project and the currently 'active' project.
		/// Only the behaviour of the project which is currently 'selected' is accessible via Teach Language.
		/// </summary>
		/// <remarks>
		/// This method updates the programs' nodes of the project nodes of the CMXR's plugin.
		/// </remarks>
		/// <param name="projectName">The name of the project whose programs' tree nodes are to be updated.</param>
		private void RefreshProgramTreenodes(string projectName)
		{
			ProjectContainer container = projects[projectName] as ProjectContainer;

			#region clear out all program tree nodes of the project
			foreach (DrivesTreeNode p in container.ProgramTreeNodes)
				RemoveTreeNode(p, programSetsTreeNode);

			container.ClearProgramTreeNodes();
			container.TreeNode.SelectedImageIndex =
                Plugin.GetTreeViewImageIndex(
                    "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.ProgramSet.bmp");
			container.TreeNode.ImageIndex =
                Plugin.GetTreeViewImageIndex(
                    "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.ProgramSet.bmp");

			container.VariablesTreeNode.SelectedImageIndex =
                Plugin.GetTreeViewImageIndex(
                    "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Variables.Unknown.bmp");
			container.VariablesTreeNode.ImageIndex =
                Plugin.GetTreeViewImageIndex(
                    "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Variables.Unknown.bmp");
			#endregion
			#region insert tree nodes for all programs
			ProjectManager.Program[] programs = ProjectManager.ListAllPrograms(ServiceProvider, projectName);
			foreach (ProjectManager.Program program in programs)
				AddProgramTreeNode(projectName, program.Name);
			#endregion
		}
		protected override void OnShowCommunicationSettings()
		{
			InterfaceSelectionForm.ShowDialog(FrameworkForm, ServiceProvider);
		}
		protected override void OnStatusOnlineChanged()
		{
			base.OnStatusOnlineChanged();

            DeviceTreeNode.ImageIndex =
                Plugin.GetTreeViewImageIndex(Plugin.DrivesCommManager.IsOnline()
                    ? "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Cmxr.Online.bmp"
                    : "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Cmxr.Offline.bmp");
            DeviceTreeNode.SelectedImageIndex =
                Plugin.GetTreeViewImageIndex(Plugin.DrivesCommManager.IsOnline()
                    ? "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Cmxr.Online.bmp"
                    : "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Cmxr.Offline.bmp");

			if (!Plugin.DrivesCommManager.IsOnline())
			{
				if (Constants.Params.Runtime.IPAddressChanged.GetValue(ServiceProvider))
				{
					Constants.Params.Runtime.IPAddressChanged.SetValue(ServiceProvider, false);
					DialogResult result = ShowMessageBox("IPAddressChanged_Message", "IPAddressChanged_Title",
						MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

					if (result == DialogResult.Yes)
					{
						long ip = Constants.Params.Cmxr.Configuration.CpuParameters.IpAddress.GetValue(ServiceProvider);
						Constants.Params.InterfaceSettings.IpAddress.SetValue(ServiceProvider, ip);
					}
				}
			}
		}
		private void AddProjectTreenode(string name)
		{
			string image;

			if (name == "_global")
				image = "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.ProgramSet.Global.bmp";
			else
				image = "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.ProgramSet.bmp";

			string nodename = name;
            DrivesTreeNode projectTreeNode = AddTreeNode(
                                                 programSetsTreeNode,
                                                 nodename,
                                                 image,
                                                 typeof(Panels.ProgramSelectionPanel));
			projectTreeNode.PageConfiguration =
				new ProgramSelectionPanel.ProjectPanelPageConfiguration(name);
            DrivesTreeNode program = AddTreeNode(projectTreeNode,
				"Variables",
                    "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Variables.Unknown.bmp",
				typeof(Panels.VariablesPanel));
			program.PageConfiguration =
				new ProgramPanel.ProgramPanelPageConfiguration(nodename, "_globalvars", editorFacade);
			ProjectContainer container = new ProjectContainer(projectTreeNode, program);
			projects.Add(name, container);
		}
		private void AddProgramTreeNode(string projectName, string programName)
		{
			ProjectContainer container = (ProjectContainer)projects[projectName];
            DrivesTreeNode program = AddTreeNode(container.TreeNode,
				programName,
                    "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Program.Unknown.bmp",
				typeof(ProgramPanel));
			program.PageConfiguration =
				new ProgramPanel.ProgramPanelPageConfiguration(projectName, programName, editorFacade);
			container.AddProgramTreeNode(programName, program);
		}
		internal void SelectMasterNode()
		{
			programSetsTreeNode.TreeView.SelectedNode = programSetsTreeNode.Parent;
		}
		internal void SelectProjectSelectionPanelIfNecessary()
		{
			if ((ActualControl is ProgramSelectionPanel) ||
				(ActualControl is VariablesPanel)        ||
				(ActualControl is ProgramPanel))
			{
				programSetsTreeNode.TreeView.SelectedNode = programSetsTreeNode;
			}
		}
		private void SelectProjectNode(string projectName)
		{
			if (projects.ContainsKey(projectName))
			{
				ProjectContainer container = projects[projectName] as ProjectContainer;

				programSetsTreeNode.TreeView.SelectedNode = container.TreeNode;
			}
		}
		private void SelectProgramNode(string projectName, string programName)
		{
			if (projects.ContainsKey(projectName))
			{
				ProjectContainer container = projects[projectName] as ProjectContainer;
				DrivesTreeNode programNode = container.GetProgramTreeNode(programName);

				if (programNode != null)
					programSetsTreeNode.TreeView.SelectedNode = programNode;
			}
		}
		protected override void BeforeClose()
		{
			ServiceProvider.GlobalVariables[Constants.Params.Cmxr.Configuration.ControllerInterface.Fullname].ValueChanging -=
				ControllerInterface_ValueChanging;
			ServiceProvider.GlobalVariables[Constants.Params.Cmxr.Handling.HandlingType.Fullname].ValueChanging -=
				HandlingType_ValueChanging;

			ServiceProvider.GlobalVariables[Constants.Params.Cmxr.Configuration.ControllerInterface.Fullname].ValueChanged -=
				ControllerInterface_ValueChanged;

			ServiceProvider.UnregCommandHandler("ProjectsStatusChanged", CommandEventHandler_ProjectsStatusChanged);
			ServiceProvider.UnregCommandHandler("ProgramsStatusChanged", CommandEventHandler_ProgramsStatusChanged);
			ServiceProvider.UnregCommandHandler("InitFlashcard", CommandEventHandler_InitFlashcard);
			ServiceProvider.UnregCommandHandler("StartTeachView", CommandEventHandler_StartTeachView);
			ServiceProvider.UnregCommandHandler("ShowInterfaceSettingsDialog", CommandEventHandler_ShowInterfaceSettingsDialog);
			ServiceProvider.UnregCommandHandler("UpdateCompileState", CommandEventHandler_UpdateProgramTreenode);
			ServiceProvider.UnregCommandHandler("OpenProject", CommandEventHandler_OpenProject);
			ServiceProvider.UnregCommandHandler("OpenProgram", CommandEventHandler_OpenProgram);

            DeviceTreeNode.SelectedImageIndex =
                Plugin.GetTreeViewImageIndex(
                    "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Cmxr.bmp");
			DeviceTreeNode.ImageIndex =
                Plugin.GetTreeViewImageIndex(
                    "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Cmxr.bmp");

			base.BeforeClose();

			editorFacade.Cleanup();
			editorFacade = null;
		}
		private void ControllerInterface_ValueChanging(object sender, VariableChangingEventArgs e)
		{
			AskResetToDefaults("Configuration_ChangeInterfaceWarningText", false, e);
		}
		private void HandlingType_ValueChanging(object sender, VariableChangingEventArgs e)
		{
			AskResetToDefaults("Configuration_ChangeHandlingTypeWarningText", false, e);
		}
		private void AskResetToDefaults(
            string textTranslationKey,
            bool isNoAllowed,
            VariableChangingEventArgs e)
		{
			// Allow resetting of parameters by default (like it was a 'Yes' by message box)
			var result = isNoAllowed ? DialogResult.Yes : DialogResult.OK;
			if (Constants.Params.Runtime.UploadDownloadSyncRunning.GetValue(ServiceProvider))
				result = DialogResult.No;
			else
				if (Constants.Params.Runtime.Gui.AskUser.GetValue(ServiceProvider) &&
					(!Plugin.DefaultsManager.TriggerRunning))
					result = ShowMessageBox(textTranslationKey,
						"MessageDialog.QuestionChangeTitle",
						isNoAllowed ? MessageBoxButtons.YesNoCancel : MessageBoxButtons.OKCancel,
						MessageBoxIcon.Question);

			switch (result)
			{
				case DialogResult.OK:
				case DialogResult.Yes:
					Constants.Params.Runtime.Gui.UserAsksForReset.SetValue(ServiceProvider, true);
					break;
				case DialogResult.No:
					Constants.Params.Runtime.Gui.UserAsksForReset.SetValue(ServiceProvider, false);
					break;
				case DialogResult.Cancel:
				case DialogResult.Retry:
				case DialogResult.Ignore:
				default:
					e.Cancel = true;
					break;
			}
		}
		private void CommandEventHandler_ProjectsStatusChanged(string command, CommandEventArgs e)
		{
			// update project tree
			RefreshProjectTreenodes();
		}
		private void CommandEventHandler_ProgramsStatusChanged(string command, CommandEventArgs e)
		{
			// update all program trees for all projects
			ManageProgramParameters args = e.Parameter as ManageProgramParameters;
			if ((args.ProjectName != null) && projects.ContainsKey(args.ProjectName))
				if (args.ProjectName.ToUpper(CultureInfo.InvariantCulture) == "_GLOBAL")
					RefreshAllProgramTreenodes();
				else
					RefreshProgramTreenodes(args.ProjectName);
		}
		private void CommandEventHandler_InitFlashcard(string command, CommandEventArgs e)
		{
			InitializeFlashcardForm.ShowDialog(FrameworkForm, Plugin.DataManager, Plugin.DeviceFamilyPath);
		}
		private void CommandEventHandler_StartTeachView(string command, CommandEventArgs e)
		{
			// start TeachViewStarter with language argument
			string path = Plugin.DeviceFamilyPath;
			string program = Path.Combine(path, "teachviewstarter.exe");
			string args;
			switch (ServiceProvider.TransTable.CurrentLanguageName.ToLower(CultureInfo.InvariantCulture))
			{
				case "de":
					args = "language:german";
					break;
				case "en":
					args = "language:english";
					break;
				default:
					args = string.Empty;
					break;
			}

			Process.Start(program, args);
		}
		private void CommandEventHandler_ShowInterfaceSettingsDialog(string command, CommandEventArgs e)
		{
			if (Constants.Params.Drives.Device.Status.Offline.GetValue(ServiceProvider))
				OnShowCommunicationSettings();
		}
		private void CommandEventHandler_UpdateProgramTreenode(string command, CommandEventArgs e)
		{
			UpdateProgramTreenode((UpdateCompileStateParameters)e.Parameter);
		}
		private void CommandEventHandler_OpenProject(string command, CommandEventArgs e)
		{
			ManageProjectParameters args = e.Parameter as ManageProjectParameters;
			SelectProjectNode(args.ProjectName);
		}
		private void CommandEventHandler_OpenProgram(string command, CommandEventArgs e)
		{
			ManageProgramParameters args = e.Parameter as ManageProgramParameters;
			SelectProgramNode(args.ProjectName, args.ProgramName);
		}
		private void SetProjectCompilationStateUndefined(ProjectContainer container, bool resetVariablesFile)
		{
			if (resetVariablesFile)
			{
				container.VariablesTreeNode.SelectedImageIndex =
                    Plugin.GetTreeViewImageIndex(
                        "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Variables.Unknown.bmp");
				container.VariablesTreeNode.ImageIndex =
                    Plugin.GetTreeViewImageIndex(
                        "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Variables.Unknown.bmp");
			}

			// reset project state not necessary when global variables are modified
			if (container.TreeNode.Text.ToLower(CultureInfo.InvariantCulture) != "_global")
			{
				container.TreeNode.SelectedImageIndex =
                    Plugin.GetTreeViewImageIndex(
                        "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.ProgramSet.bmp");
				container.TreeNode.ImageIndex =
                    Plugin.GetTreeViewImageIndex(
                        "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.ProgramSet.bmp");
			}

			foreach (DrivesTreeNode program in container.ProgramTreeNodes)
			{
				program.SelectedImageIndex =
                    Plugin.GetTreeViewImageIndex(
                        "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Program.Unknown.bmp");
				program.ImageIndex =
                    Plugin.GetTreeViewImageIndex(
                        "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Program.Unknown.bmp");
			}
		}
		private void SetAllCompilationStatesUndefined(bool resetGlobalVariablesState)
		{
			foreach (ProjectContainer projectContainer in projects.Values)
			{
				bool resetVariablesState =
					resetGlobalVariablesState ||
					(projectContainer.TreeNode.Text.ToLower(CultureInfo.InvariantCulture) != "_global");

				SetProjectCompilationStateUndefined(projectContainer, resetVariablesState);
			}
		}
		/// <summary>
		/// This method updates the project and program nodes in the plugin's tree view in order
		/// to reflect the compilation state of the programs.
		/// </summary>
		/// <param name="args">The compilation argument. To find out more about the compilation result
		/// have a look at <cref>UpdateCompileStateParameters</cref>.</param>
		private void UpdateProgramTreenode(UpdateCompileStateParameters args)
		{
			switch (args.RequestedSource)
			{
				case UpdateCompileStateParameters.Source.PluginInput:
					SetAllCompilationStatesUndefined(true);
					break;
				case UpdateCompileStateParameters.Source.GlobalVariables:
					SetAllCompilationStatesUndefined(false);
					break;
				case UpdateCompileStateParameters.Source.ProjectVariables:
					if (projects.ContainsKey(args.CompilationArgs.ProjectName))
						SetProjectCompilationStateUndefined((ProjectContainer)projects[args.CompilationArgs.ProjectName], false);
					break;
				case UpdateCompileStateParameters.Source.DirectResult:
					if (projects.ContainsKey(args.CompilationArgs.ProjectName))
					{
						ProjectContainer container = (ProjectContainer)projects[args.CompilationArgs.ProjectName];

						if (container.TreeNode.Text.ToLower(CultureInfo.InvariantCulture) != "_global")
							EvaluateProjectError(args.CompilationArgs, container);

						switch (args.CompilationArgs.Result)
						{
							case CompilationEventArgs.CompilationResult.GlobalVariablesSucceeded:
							case CompilationEventArgs.CompilationResult.GlobalVariablesFailed:
								EvaluateGlobalVariablesCompilation(args.CompilationArgs, container);
								break;
							case CompilationEventArgs.CompilationResult.ProgramSucceeded:
							case CompilationEventArgs.CompilationResult.ProgramFailed:
								EvaluateProgramCompilation(args.CompilationArgs, container);
								break;
						}
					}
					break;
				default:
					// do nothing
					break;
			}
		}
		/// <summary>
		/// This is a helper which evaluates the compilation of the variables file and updates the project's variables node
		/// accordingly.
		/// </summary>
		/// <param name="args">The compilation state.</param>
		/// <param name="project">The tree node.</param>
		private void EvaluateGlobalVariablesCompilation(CompilationEventArgs args, ProjectContainer project)
		{
			DrivesTreeNode node = project.VariablesTreeNode;

			switch (args.Result)
			{
				case CompilationEventArgs.CompilationResult.GlobalVariablesSucceeded:
					node.SelectedImageIndex =
                        Plugin.GetTreeViewImageIndex(
                            "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Variables.bmp");
					node.ImageIndex =
                        Plugin.GetTreeViewImageIndex(
                            "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Variables.bmp");
					break;
				case CompilationEventArgs.CompilationResult.GlobalVariablesFailed:
					node.SelectedImageIndex =
                        Plugin.GetTreeViewImageIndex(
                            "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Variables.Error.bmp");
					node.ImageIndex =
                        Plugin.GetTreeViewImageIndex(
                            "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Variables.Error.bmp");
					break;
			}
		}
		/// <summary>
		/// This is a helper which evaluates the compilation of a single program and updates its project's node
		/// accordingly.
		/// </summary>
		/// <param name="args">The compilation state.</param>
		/// <param name="project">The node whose program's node is to be updated.</param>
		private void EvaluateProgramCompilation(CompilationEventArgs args, ProjectContainer project)
		{
			DrivesTreeNode node = project.GetProgramTreeNode(args.ProgramName);

			switch (args.Result)
			{
				case CompilationEventArgs.CompilationResult.ProgramSucceeded:
					node.SelectedImageIndex =
                        Plugin.GetTreeViewImageIndex(
                            "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.ProgramTable.bmp");
					node.ImageIndex =
                        Plugin.GetTreeViewImageIndex(
                            "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.ProgramTable.bmp");
					break;
				case CompilationEventArgs.CompilationResult.ProgramFailed:
					node.SelectedImageIndex =
                        Plugin.GetTreeViewImageIndex(
                            "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.ProgramTable.Error.bmp");
					node.ImageIndex =
                        Plugin.GetTreeViewImageIndex(
                            "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.ProgramTable.Error.bmp");
					break;
			}
		}
		private void EvaluateProjectError(CompilationEventArgs args, ProjectContainer project)
		{
			DrivesTreeNode node = project.TreeNode;

			if (args.Result == CompilationEventArgs.CompilationResult.ProgramSetDataError)
				if ((args.DataFileErrors  !=  null) &&
					(args.DataFileErrors.Length == 1) &&
					(((args.DataFileErrors[0].Number == 1000)))   // old plugin style missing sections error
					||
					// new plugin style: missing sections error
					((args.ProgramErrors != null) && (args.ProgramErrors.Length == 1) &&
					 (args.ProgramErrors[0].Number == 1000)))
				{
					node.SelectedImageIndex = Plugin.GetTreeViewImageIndex(
                                                "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.ProgramSet.Error.bmp");
					node.ImageIndex =
                        Plugin.GetTreeViewImageIndex(
                            "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.ProgramSet.Error.bmp");
					return;
				}

			node.SelectedImageIndex =
                Plugin.GetTreeViewImageIndex(
                    "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.ProgramSet.bmp");
			node.ImageIndex =
                Plugin.GetTreeViewImageIndex(
                    "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.ProgramSet.bmp");
		}
		protected override void WriteHelpForControls()
		{
			// in order to export these controls' help texts as well,
			// instantiate them and write their help
			WriteHelpForControl(new CmxrCommandUserControl());
			WriteHelpForControl(new DHPanel(new AxisLinkPanelConfiguration(Constants.Params.Cmxr.Transformations.DH.MainAxes.Fullname, null)));
			WriteHelpForControl(new TripodPanel(new AxisLinkPanelConfiguration(Constants.Params.Cmxr.Transformations.DH.MainAxes.Fullname, null)));
			base.WriteHelpForControls();
		}
		private void ControllerInterface_ValueChanged(object sender, EventArgs e)
		{
			UpdateProgramTableVisibility();
		}
		private void UpdateProgramTableVisibility()
		{
			Constants.Enums.ControllerInterface currentInterface =
				Constants.Params.Cmxr.Configuration.ControllerInterface.GetValue(ServiceProvider);

			if (currentInterface == Constants.Enums.ControllerInterface.DeviceNet)
				programTableTreeNode.Visible = false;
			else
				programTableTreeNode.Visible = true;
		}
		#endregion
	}
}
