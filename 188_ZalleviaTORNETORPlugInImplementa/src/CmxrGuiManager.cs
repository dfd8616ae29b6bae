/*
 * Builds and maintains the device's tree view, online menu and output panes, and keeps them in
 * step with the device parameters and with command messages. AfterOpen creates the menu entries
 * and tree nodes, then subscribes to variable change events and registers named command handlers.
 * BeforeClose undoes those subscriptions and registrations in mirror order. Projects and their
 * programs are held in a name-keyed table of ProjectContainer objects. That table is rebuilt when
 * project status changes, and compile results, sent as commands, switch the project, variables and
 * program icons. The nested parameter classes are immutable carriers that travel in
 * CommandEventArgs.Parameter.
 */
using System;using System.Collections.Generic;using System.Collections;using System.Text;using System.Windows.Forms;using SourceGrid2.Cells;using System.IO;using System.ComponentModel;using System.Reflection;using System.Drawing;using System.Diagnostics;using Zallevia.Common;using Zallevia.Common.Controls;using Zallevia.Common.Controls.Menu;using Zallevia.Common.Forms;using Zallevia.Common.Data;using Zallevia.Common.Forms.Controls;using Zallevia.Common.Forms.Controls.Data;using Zallevia.TORNETOR.Interfaces.PlugInInterface;using Zallevia.TORNETOR.PlugInBase;using Zallevia.TORNETOR.PlugInBase.Drives;using Zallevia.TORNETOR.PlugInBase.Drives.Manager;using Zallevia.TORNETOR.PlugInBase.Drives.Variables;using Zallevia.TORNETOR.PlugInBase.Drives.Forms;using Zallevia.TORNETOR.PlugInImplementation.CMXR.OnlineView;using Zallevia.TORNETOR.PlugInImplementation.CMXR.Forms;using Zallevia.TORNETOR.PlugInImplementation.CMXR.Panels;using Zallevia.TORNETOR.PlugInImplementation.CMXR.Classes;using Zallevia.TORNETOR.PlugInImplementation.CMXR.Controls;using Zallevia.EditorSDK.Forms.Grid;using Zallevia.EditorSDK.Forms;using Zallevia.EditorSDK.Data;using ControlInterface;using Zallevia.TORNETOR.PlugInImplementation.CMXR.Panels.ProgramStatus;using SourceGrid2;using Zallevia.TORNETOR.PlugInImplementation.CMXR.Classes.CmdResponseHandler;using ProjectManager=Zallevia.TORNETOR.PlugInImplementation.CMXR.Managers.ProjectManager;using System.Globalization;using Zallevia.EditorSDK;using Zallevia.Libraries.TeachLanguageEditor.EditorCompiler;using Zallevia.Libraries.TeachLanguageEditor.Editor;using Zallevia.TORNETOR.PlugInImplementation.CMXR.Classes.CmdClasses;using Zallevia.TORNETOR.PlugInImplementation.CMXR.Classes.LoopControl;using Zallevia.TORNETOR.PlugInImplementation.CMXR.Controls.CMXRUIElementsForDownload;using Zallevia.TORNETOR.PlugInImplementation.CMXR.Panels.Download;using Zallevia.TORNETOR.PlugInImplementation.CMXR.Panels.Upload;namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Managers {    public class CmxrGuiManager : DrivesGuiManager    {

		/// <summary>
		/// Maps each project name (case-sensitive Hashtable key) to its ProjectContainer.
		/// RefreshProjectTreenodes empties and refills it as a whole, and Hashtable.Add throws if
		/// the same project name is added twice.
		/// </summary>
		private readonly Hashtable projects = new Hashtable();
		/// <summary>
		/// Parent node of every project node; its TreeView property is also the route used to
		/// change the selected node.
		/// </summary>
		private DrivesTreeNode programSetsTreeNode;
		private DrivesTreeNode patchEditorTreeNode;
		private DrivesTreeNode codesysTreeNode;
		private DrivesTreeNode baseCoordinatesNode;
		private DrivesTreeNode transformationsTreeNode;
		
		private PlugInMenuCommand patchEditorMenuEntry;
		private PlugInMenuCommand ftlEncryptionMenuEntry;
		private PlugInMenuCommand codesysMenu;
		
		/// <summary>
		/// Key is the language enum name and value its menu entry; the same names form the suffix
		/// of the registered language command strings, which is how a command is matched back to
		/// its entry.
		/// </summary>
		private Dictionary<string, PlugInMenuCommand> cdsaStartupLanguageMenuItems = new Dictionary<string, PlugInMenuCommand>();
		
		/// <summary>
		/// Created in AfterOpen before any project node exists, passed into every program and
		/// variables page configuration, and cleaned up and nulled in BeforeClose.
		/// </summary>
		private EditorFacade editorFacade;

		/// <summary>
		/// Stays null until the first InitializeEditorSystem call and doubles as the marker that
		/// the reserved names have already been written to the runtime variable.
		/// </summary>
		private List<string> reservedIdentifiers;
		/// <summary>
		/// Read by ShowTornetorInterfaceNextToOnlineOfflineButton; the code here only ever sets it
		/// to true, so once shown the interface text stays on.
		/// </summary>
		private bool showTextNextToOnOffButton;
		
		/// <summary>
		/// Looks the variable tree up through VariableAccess on every access instead of caching it,
		/// so each Params use goes through the service provider.
		/// </summary>
		public ICMXRC2VarsT Params
		{
			get 
			{
				return VariableAccess.GetVariables(ServiceProvider);
			}
		}

		protected override bool ShowTornetorInterfaceNextToOnlineOfflineButton
		{
			get
			{
				return showTextNextToOnOffButton;
			}
		}
		
		protected CMXRC2TranslationTable Translations
		{
			get
			{
				return (CMXRC2TranslationTable)ServiceProvider.TransTable;
			}
		}
		
		protected override MainControl CreateMainControl()
		{
			return new CmxrMainControl();
		}

		/// <summary>
		/// Initializes the editor facade with the plug-in data manager and the given compiler. It
		/// needs editorFacade, so it may only run after AfterOpen. Only the first call builds the
		/// reserved identifier list; later calls reinitialize the facade but keep the list and the
		/// runtime variable as they are.
		/// </summary>
		public void InitializeEditorSystem(ICompiler compiler)
		{
			editorFacade.Initialize(Plugin.DataManager, compiler);
			IEditor editor = editorFacade.GetEditor();
			// Once-only block: the list is built from the editor's names followed by the plug-in's
			// own names, then copied into the runtime ReservedIdentifiers array variable.
			if (reservedIdentifiers == null)
			{
				reservedIdentifiers = new List<string>();
				string[] predefinedReservedIdentifiers =  editor.DetermineReservedIdentifiers();
				// The editor may return null or an empty array; both are skipped so that only the
				// plug-in names end up in the list.
				if (predefinedReservedIdentifiers != null && predefinedReservedIdentifiers.Length > 0)
				{
					reservedIdentifiers.AddRange(predefinedReservedIdentifiers);
				}
				// Nine fixed names are appended after the editor's names, in this order, without
				// checking whether the editor already supplied them.
				string[] reservedIdentifiersFromPlugIn = new string[] {"A1", "A2", "A3", "A4", "A5", "A6", "Aux1", "Aux2", "Aux3"};
				reservedIdentifiers.AddRange(reservedIdentifiersFromPlugIn);
				CMXRC2VarsT.RuntimeT.IReservedIdentifiersT reservedIdentifiersVar = Params.Runtime.ReservedIdentifiers;
				// Change events are suspended while the array is cleared and refilled, so
				// listeners do not react to each single element; the matching resume call comes
				// after the loop.
				reservedIdentifiersVar.GetVar().SuspendValueChangedEvents();
				((ComplexVar)reservedIdentifiersVar.GetVar()).Clear();
				foreach (string reservedIdentifier in reservedIdentifiers)
				{
                    // AddNew appends a fresh element to the array variable, which is then cast to
                    // the identifier element type so its string Value can be set.
                    CMXRC2VarsT.RuntimeT.ReservedIdentifiersT.IdentifierT versionVar = (CMXRC2VarsT.RuntimeT.ReservedIdentifiersT.IdentifierT)((ArrayVar)(reservedIdentifiersVar.GetVar())).AddNew();
					versionVar.Value = reservedIdentifier;
				}
				reservedIdentifiersVar.GetVar().ResumeValueChangedEvents();
			}
		}

		protected override void OnActivated()
		{
			base.OnActivated();
			// trigger re-creation of axes table
			ServiceProvider.SendCommand("UpdateAxisLink", CommandEventArgs.Empty);
		}

        protected override bool OfferPasswordDialog
        {
            get
            {
                return false;
            }
        }

		/// <summary>
		/// Overload taking a parent entry; it simply forwards to the base implementation. Calls
		/// with a parent resolve here, while two-argument calls in AfterOpen reach the base class
		/// version.
		/// </summary>
		protected PlugInMenuCommand AddOnlineMenuCommand(PlugInMenuCommand parent, string text, string command)
		{
			PlugInMenuCommand cmd = base.AddOnlineMenuCommand(parent, text, command);
			
			return cmd;
		}
		
		/// <summary>
		/// Order matters here: the editor facade must exist before any project node is built, and
		/// the tree nodes and menu entries held in fields must exist before the event handlers and
		/// the Update...Visibility calls at the end dereference them.
		/// </summary>
		protected override void AfterOpen()
		{
			base.AfterOpen();
				
			editorFacade = new EditorFacade();
			
			// add own menu entries
			patchEditorMenuEntry = AddOnlineMenuCommand(Translations.PatchEditorName.ID, "ShowPatchEditor");
			ftlEncryptionMenuEntry = AddOnlineMenuCommand(Translations.FtlEncryption.ID, "EnableEncryption");
			AddOnlineMenuSeparator();
			AddOnlineMenuCommand(Translations.OnlineMenuCommandDirectoryUpload.ID, "UploadFromDirectory");
            AddOnlineMenuCommand(Translations.OnlineMenuCommandDirectoryDownload.ID, "DownloadToDirectory");
			AddOnlineMenuSeparator();
			AddOnlineMenuCommand(Translations.OnlineMenuCommandInitFlashcard.ID, "InitFlashcard");
			AddOnlineMenuSeparator();
			// A null command creates a container entry that only holds the child entries added
			// beneath it.
			PlugInMenuCommand cdsaEmulation = AddOnlineMenuCommand(Translations.OnlineMenuCommandCDSAEmulationName.ID, null);
			AddOnlineMenuCommand(cdsaEmulation, Translations.OnlineMenuCommandCDSAEmulationStart.ID, "StartTeachView");
			PlugInMenuCommand cdaEmulationStartLanguage = AddOnlineMenuCommand(cdsaEmulation, Translations.OnlineMenuCommandCDSAEmulationLanguage.ID, null);
			// The enum names drive both the submenu entries here and the command handlers
			// registered further down, so both sets always line up.
			string[] languages = Enum.GetNames(typeof(CMXRC2VarsT.LanguageEnum));
            cdsaStartupLanguageMenuItems.Clear();
			foreach (string language in languages)
			{
				// The command string is the fixed prefix plus the enum name;
				// CommandEventHandler_SetCdsaStartupLanguage later reads the language back from
				// its last two characters.
				PlugInMenuCommand languageCommand = AddOnlineMenuCommand(cdaEmulationStartLanguage, language, "SetCdsaEmulationStartupLanguage" + language);
	            cdsaStartupLanguageMenuItems.Add(language, languageCommand);
			}
			AddOnlineMenuSeparator();
			codesysMenu = AddOnlineMenuCommand(Translations.CodesysName.ID, null);
            // Initial enabled state; OnCodesysAvaiabilityChanged keeps it current when
            // CodesysAvailable changes.
            codesysMenu.InnerMenuCommand.Enabled = CodesysStatus;
			AddOnlineMenuCommand(codesysMenu, Translations.CodesysResetProject.ID, "ResetCodesysProject");
			AddOnlineMenuSeparator();
		
			// add own tree nodes
			DeviceTreeNode.SelectedImageIndex = Plugin.GetTreeViewImageIndex("Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Cmxr.Offline.bmp");
			DeviceTreeNode.ImageIndex = Plugin.GetTreeViewImageIndex("Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Cmxr.Offline.bmp");
			
			DrivesTreeNode configurationTreeNode = AddTreeNode(null, Translations.ConfigurationName.ID, "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Configuration.bmp", typeof(ConfigurationPanel));
			AddTreeNode(configurationTreeNode, Translations.ParametersName.ID, "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Parameters.bmp", typeof(ParameterPanel));
			AddTreeNode(configurationTreeNode, Translations.ModulesName.ID, "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.OptionCards.bmp", typeof(OptionCardsPanel));
			
			DrivesTreeNode handling = AddTreeNode(null, Translations.HandlingTypeName.ID, "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Kinematics.bmp", typeof(HandlingPanel));
			baseCoordinatesNode = AddTreeNode(handling, Translations.BasicCoordinatesName.ID, "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Coordinates.bmp", typeof(BaseCoordinatesPanel));
			AddTreeNode(handling, Translations.AxisLinkName.ID, "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.AxisLink.bmp", typeof(AxisParametersPanel));
			transformationsTreeNode = AddTreeNode(handling, Translations.Transformations.ID, "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Coordinates.bmp", typeof(TripodTransformationsPanel));
			// Hidden by default; UpdateTransformationsVisibility shows it only for the tripod
			// handling type.
			transformationsTreeNode.Visible = false;
			AddTreeNode(handling, Translations.DynamicValuesName.ID, "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.DynamicValues.bmp", typeof(DynamicValuesPanel));
			
			patchEditorTreeNode = AddTreeNode(null, Translations.PatchEditorName.ID, "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.PatchEditor.bmp", typeof(PatchPanel));
			// Hidden until patch data exists or the menu toggle shows it; the real state is
			// applied in the GUI initialization at the end.
			patchEditorTreeNode.Visible = false;

			codesysTreeNode = AddTreeNode(null, Translations.CodesysName.ID, "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Codesys.bmp", typeof(CodesysPanel));

			AddTreeNode(null, Translations.ProgramTableName.ID, "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.ProgramTable.bmp", typeof(ProgramTablePanel));
			AddTreeNode(null, Translations.ReferenceSystemTableName.ID, "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.ProgramTable.bmp", typeof(ReferenceSystemTablePanel));
			AddTreeNode(null, Translations.ToolTableName.ID, "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.ProgramTable.bmp", typeof(ToolTablePanel));
			AddTreeNode(null, Translations.UserMessagesName.ID, "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.ProgramTable.bmp", typeof(UserMessagesPanel));
			
			programSetsTreeNode = AddTreeNode(null, Translations.ProgramSetsName.ID, "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.ProgramSets.bmp", typeof(ProjectSelectionPanel), false, true);
			
			// add own output panes
			if (!Plugin.IsBuildServerGenerated())
			{
				AddOutputTabPageWithOnlineMenuCommand("Watch", "Watch (Debug)", new WatchList());
				AddOutputTabPageWithOnlineMenuCommand("Debug", "Watch 2 (Debug)", new VarDebugPanel());
			}
			// The ValueChanging handlers may veto a change through e.Cancel in AskResetToDefaults,
			// while the ValueChanged handlers react after a change has been accepted.
			Params.Cmxr.Configuration.ControllerInterface.ValueChanging += new Variable.VariableChangingEventHandler(ControllerInterface_ValueChanging);
			Params.Cmxr.Handling.HandlingType.ValueChanging += new Variable.VariableChangingEventHandler(HandlingType_ValueChanging);
			Params.Cmxr.Handling.TripodSize.ValueChanging += new Variable.VariableChangingEventHandler(TripodSize_ValueChanging);
			Params.Cmxr.Handling.TripodSize.ValueChanged += new EventHandler(TripodSize_ValueChanged);
			Plugin.BeforeDevicePathChanged += new EventHandler(Plugin_BeforeDeviceInstanceNameChanged);
			Params.Cmxr.PatchEditor.PatchData.ValueChanged += new EventHandler(PatchData_ValueChanged);
			Params.Cmxr.Configuration.EnableCodesys.ValueChanged += new EventHandler(EnableCodesys_ValueChanged);
			Params.Cmxr.Handling.HandlingType.ValueChanged += new EventHandler(HandlingType_ValueChanged);
			Params.Cmxr.FtlEncryption.EncryptionEnabled.ValueChanged += new EventHandler(EncryptionEnabled_ValueChanged);

            Params.InterfaceSettings.IpAddress.ValueChanged += new EventHandler(InterfaceSettingsIpAddress_ValueChanged);


            Params.Cmxr.Codesys.CodesysAvailable.ValueChanged += OnCodesysAvaiabilityChanged;
			
			// register command handlers
			ServiceProvider.RegCommandHandler("ProjectsStatusChanged", CommandEventHandler_ProjectsStatusChanged);
			ServiceProvider.RegCommandHandler("ProgramsStatusChanged", CommandEventHandler_ProgramsStatusChanged);
			ServiceProvider.RegCommandHandler("InitFlashcard", CommandEventHandler_InitFlashcard);
			ServiceProvider.RegCommandHandler("StartTeachView", CommandEventHandler_StartTeachView);
			ServiceProvider.RegCommandHandler("ShowInterfaceSettingsDialog", CommandEventHandler_ShowInterfaceSettingsDialog);
			ServiceProvider.RegCommandHandler("UpdateCompileState", CommandEventHandler_UpdateProgramTreenode);
			ServiceProvider.RegCommandHandler("OpenProject", CommandEventHandler_OpenProject);
			ServiceProvider.RegCommandHandler("OpenProgram", CommandEventHandler_OpenProgram);
			ServiceProvider.RegCommandHandler("ShowPatchEditor", CommandEventHandler_TogglePatchEditorVisibility);
			ServiceProvider.RegCommandHandler("EnableEncryption", CommandEventHandler_ToggleFtlEncryptionStatus);
			ServiceProvider.RegCommandHandler("SetOnlineOfflineButton", CommandEventHandler_SetOnlineOfflineButton);
			// One handler per language, on the same command strings used for the menu entries
			// above.
			foreach (string language in languages)
			{
				ServiceProvider.RegCommandHandler("SetCdsaEmulationStartupLanguage" + language, CommandEventHandler_SetCdsaStartupLanguage);	
			}
			
			// initialize own GUI
			patchEditorMenuEntry.InnerMenuCommand.Checked = !string.IsNullOrEmpty(Params.Cmxr.PatchEditor.PatchData.Value);
			patchEditorTreeNode.Visible = patchEditorMenuEntry.InnerMenuCommand.Checked;
			patchEditorMenuEntry.InnerMenuCommand.Enabled = !patchEditorMenuEntry.InnerMenuCommand.Checked;
			ftlEncryptionMenuEntry.InnerMenuCommand.Checked = Params.Cmxr.FtlEncryption.EncryptionEnabled.Value;
			// Applies the loaded parameter values to the tree once; the ValueChanged handlers keep
			// them in step from here on.
			UpdateBaseCoordinatesVisibility();
            UpdateTransformationsVisibility();
			UpdateCodesysVisibility();
            // Reads the startup language from the configuration file so the matching language
            // entry starts out checked.
            DetermineCurrentCdsaStartupLanguage();
		}

        void OnCodesysAvaiabilityChanged(object sender, EventArgs e)
        {
            codesysMenu.InnerMenuCommand.Enabled = CodesysStatus;
        }

        /// <summary>
        /// Read on each access, so the menu always reflects the current variable value.
        /// </summary>
        bool CodesysStatus
        {
            get { return Params.Cmxr.Codesys.CodesysAvailable.Value; }
        }

		/// <summary>
		/// Shows a warning when the device path is about to change while the Codesys process runs;
		/// it only warns and does not stop the change.
		/// </summary>
		private void Plugin_BeforeDeviceInstanceNameChanged(object sender, EventArgs e)
		{
			if (Params.Runtime.Gui.Codesys.ProcessRunning.Value)
			{
				ShowMessageBox(Translations.CodesysChangePluginnameWarning.ID, Translations.MessageBoxTitleWarning.ID, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}
		
		/// <summary>
		/// A new IP address changes the text derived from GetInterfaceInformation, so the button
		/// text is refreshed.
		/// </summary>
		private void InterfaceSettingsIpAddress_ValueChanged(object sender, EventArgs e)
		{
			SetTextOnlineOfflineButton();
		}

		private void EncryptionEnabled_ValueChanged(object sender, EventArgs e)
		{
			ftlEncryptionMenuEntry.InnerMenuCommand.Checked = Params.Cmxr.FtlEncryption.EncryptionEnabled.Value;
		}

        /// <summary>
        /// The configuration file sits at a fixed path below the normalized device family
        /// directory; the same path is built in the set handler.
        /// </summary>
        private void DetermineCurrentCdsaStartupLanguage()
        {
	        string hmiCfgFilePath = Path.Combine(Utils.NormalizeDirectoryPath(Plugin.DeviceFamilyPath), @"Simulation\TeachView\system\view\config\hmiCfg.properties");
	        
	        try
	        {
		        CMXRC2VarsT.LanguageEnum currentLanguage = CdsaStartupLanguage.GetStartupLanguage(hmiCfgFilePath);
		        string currentLanguageText = Enum.GetName(typeof(CMXRC2VarsT.LanguageEnum), currentLanguage);
		        foreach (KeyValuePair<string, PlugInMenuCommand> languageMenuCommand in cdsaStartupLanguageMenuItems)
				{
					// Checks only the entry whose key equals the language read from the file and
					// unchecks all others.
					languageMenuCommand.Value.InnerMenuCommand.Checked = languageMenuCommand.Key == currentLanguageText;
				}
	        }
	        catch (LanguageSettingNotAvailableException)
	        {
	        }
        }
        
		/// <summary>
		/// Handles every language command registered in AfterOpen; it updates the menu checks first
		/// and then writes the new language to the configuration file.
		/// </summary>
		private void CommandEventHandler_SetCdsaStartupLanguage(string command, CommandEventArgs e)
		{
			// Takes the last two characters of the command, so this only yields the enum name when
			// the language names are two characters long; Enum.Parse throws for a suffix that is
			// not a defined name.
			string language = command.Substring(command.Length - 2);
			CMXRC2VarsT.LanguageEnum languageConstant = (CMXRC2VarsT.LanguageEnum) Enum.Parse(typeof(CMXRC2VarsT.LanguageEnum), language);
	        foreach (KeyValuePair<string, PlugInMenuCommand> languageMenuCommand in cdsaStartupLanguageMenuItems)
	        {
	        	languageMenuCommand.Value.InnerMenuCommand.Checked = languageMenuCommand.Key == language;
	        }
	        string hmiCfgFilePath = Path.Combine(Utils.NormalizeDirectoryPath(Plugin.DeviceFamilyPath), @"Simulation\TeachView\system\view\config\hmiCfg.properties");
	        CdsaStartupLanguage.SetStartupLanguage(hmiCfgFilePath, languageConstant);
		}
        
		private void CommandEventHandler_SetOnlineOfflineButton(string command, CommandEventArgs e)
		{
			SetOnlineOfflineButton();
		}
		
		/// <summary>
		/// Only turns the text on when the comm manager reports that interface text should be
		/// shown; otherwise the current state is kept.
		/// </summary>
		public void SetOnlineOfflineButton()
		{
			if (((CmxrCommManager)Plugin.CommManager).showInterfaceText())
			{
				showTextNextToOnOffButton = true;
				SetTextOnlineOfflineButton();
			}
		}
		
		private void HandlingType_ValueChanged(object sender, EventArgs e)
		{
			UpdateBaseCoordinatesVisibility();
            UpdateTransformationsVisibility();
		}
		
		private void UpdateBaseCoordinatesVisibility()
		{
			// The base coordinates node is shown for every handling type except Interpolated.
			baseCoordinatesNode.Visible = !(Params.Cmxr.Handling.HandlingType.Value == CMXRC2VarsT.HandlingTypeEnum.Interpolated);
		}
		
		private void UpdateTransformationsVisibility()
		{
			// Unlike base coordinates, this node is shown only for Tripod.
			transformationsTreeNode.Visible = Params.Cmxr.Handling.HandlingType.Value == CMXRC2VarsT.HandlingTypeEnum.Tripod;
		}

		/// <summary>
		/// Non-empty patch data forces the editor into the shown, checked and locked state; empty
		/// data only unlocks the menu entry and leaves the node and the check mark as they are.
		/// </summary>
		private void PatchData_ValueChanged(object sender, EventArgs e)
		{
			if (string.IsNullOrEmpty(Params.Cmxr.PatchEditor.PatchData.Value))
			{
				patchEditorMenuEntry.InnerMenuCommand.Enabled = true;
			}
			else
			{
				patchEditorMenuEntry.InnerMenuCommand.Enabled = false;
				patchEditorMenuEntry.InnerMenuCommand.Checked = true;
				patchEditorTreeNode.Visible = true;
			}
		}
		
		protected override bool CITerminalVisible
		{
			get
			{
				return false;
			}
		}
		
		private void EnableCodesys_ValueChanged(object sender, EventArgs e)
		{
			UpdateCodesysVisibility();
		}
		
		/// <summary>
		/// Node visibility follows EnableCodesys, while the menu entry's enabled state follows
		/// CodesysAvailable.
		/// </summary>
		private void UpdateCodesysVisibility()
		{
			codesysTreeNode.Visible = Params.Cmxr.Configuration.EnableCodesys.Value;
		}
		
		/// <summary>
		/// Rebuilds the whole project subtree from the device list: old nodes are removed first,
		/// then the table is cleared and refilled.
		/// </summary>
		private void RefreshProjectTreenodes()
		{
			// Removing a project node is expected to take its child nodes with it, which is why
			// only project nodes are removed here.
			foreach (ProjectContainer container in projects.Values)
			{
				RemoveTreeNode(container.TreeNode, programSetsTreeNode);
			}
			projects.Clear();
			
			ProjectManager.Project[] projectsOnDevice = ProjectManager.ListAllProjects(ServiceProvider);
			foreach (ProjectManager.Project project in projectsOnDevice)
			{
				// The project must be added before its programs, because AddProgramTreeNode looks
				// the container up by project name.
				AddProjectTreenode(project.Name, project.Encrypt);
				foreach (ProjectManager.Program program in project.Programs)
				{
					AddProgramTreeNode(project.Name, program.Name);
				}
			}
		}
		
		/// <summary>
		/// Used when the "_global" project changes, since every project's programs are refreshed
		/// then.
		/// </summary>
		private void RefreshAllProgramTreenodes()
		{
			foreach (string projectName in projects.Keys)
			{
				RefreshProgramTreenodes(projectName);
			}
		}
		
		/// <summary>
		/// Requires the project to be in the table. It removes the program nodes, resets the
		/// project icon to the encrypted or plain variant and the variables icon to unknown, then
		/// re-adds the programs listed for the project.
		/// </summary>
		private void RefreshProgramTreenodes(string projectName)
		{
			ProjectContainer projectContainer = projects[projectName] as ProjectContainer;
			foreach(DrivesTreeNode node in projectContainer.ProgramTreeNodes)
			{
				RemoveTreeNode(node, programSetsTreeNode);
			}
			projectContainer.ClearProgramTreeNodes();
			
			int image = ProjectManager.IsLocalProjectEncrypted(ServiceProvider, projectContainer.TreeNode.Text) ? 
				Plugin.GetTreeViewImageIndex("Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.ProgramSet.Encrypted.bmp") : 
				Plugin.GetTreeViewImageIndex("Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.ProgramSet.bmp");
			// Chained assignment: the image index goes into SelectedImageIndex and then into
			// ImageIndex, so both icons match.
			projectContainer.TreeNode.ImageIndex = (int) (projectContainer.TreeNode.SelectedImageIndex = image);
			image = Plugin.GetTreeViewImageIndex("Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Variables.Unknown.bmp");
			projectContainer.VariablesTreeNode.ImageIndex = (int) (projectContainer.VariablesTreeNode.SelectedImageIndex = image);
			ProjectManager.Program[] programsInProject = ProjectManager.ListAllPrograms(ServiceProvider, projectName);
			foreach (ProjectManager.Program program in programsInProject)
			{
				AddProgramTreeNode(projectName, program.Name);
			}
		}

		protected override void OnShowCommunicationSettings()
		{
			InterfaceSelectionForm.ShowDialog(FrameworkForm, ServiceProvider);
		}

		/// <summary>
		/// Going online swaps in the online icon. Going offline swaps in the offline icon and, if
		/// the IP-changed flag is set, asks which NIC address the interface should use from now on.
		/// </summary>
		protected override void OnStatusOnlineChanged()
		{
			base.OnStatusOnlineChanged();
			
			if (Plugin.DrivesCommManager.IsOnline())
			{
				DeviceTreeNode.ImageIndex = Plugin.GetTreeViewImageIndex("Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Cmxr.Online.bmp");
				DeviceTreeNode.SelectedImageIndex = Plugin.GetTreeViewImageIndex("Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Cmxr.Online.bmp");
			}
			else
			{
				DeviceTreeNode.ImageIndex = Plugin.GetTreeViewImageIndex("Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Cmxr.Offline.bmp");
				DeviceTreeNode.SelectedImageIndex = Plugin.GetTreeViewImageIndex("Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Cmxr.Offline.bmp");
				
				if (Params.Runtime.IPAddressChanged.Value)
				{
					// The flag is cleared before the dialog opens, so the question is asked once
					// per change.
					Params.Runtime.IPAddressChanged.Value = false;
					
					var result = InterfaceIpConfigurationDialog.ShowIpConfigurationDialog(Plugin.DrivesGuiManager.FrameworkForm, ServiceProvider);
					// The chosen NIC's IP (stored as a long) is copied into the interface
					// settings; any other dialog result leaves the interface address unchanged.
					if (result == InterfaceIpConfigurationDialog.IpConfigurationDialogResult.NIC1)
					{
                        long cmxrCpuIp = Params.Cmxr.Configuration.CpuParameters.NIC1.IpAddress.Value;
                        Params.InterfaceSettings.IpAddress.Value = cmxrCpuIp;
					}
					else if (result == InterfaceIpConfigurationDialog.IpConfigurationDialogResult.NIC2)
					{
                        long cmxrCpuIp = Params.Cmxr.Configuration.CpuParameters.NIC2.IpAddress.Value;
                        Params.InterfaceSettings.IpAddress.Value = cmxrCpuIp;
					}
				}
			}
		}
		
		/// <summary>
		/// Creates a project node with a variables child and records both in the table. The exact
		/// name "_global" gets its own icon; other projects get the encrypted or plain icon from
		/// the encrypt flag.
		/// </summary>
		private void AddProjectTreenode(string name, bool encrypt)
		{
			string image;
			if (name == "_global")
			{
				image = "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.ProgramSet.Global.bmp";
			}
			else
			{
				image = encrypt ? 
					"Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.ProgramSet.Encrypted.bmp" : 
					"Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.ProgramSet.bmp";
			}
			string projectText = name;
			DrivesTreeNode projectTreeNode = AddTreeNode(programSetsTreeNode, projectText, image, typeof(ProgramSelectionPanel));
			projectTreeNode.PageConfiguration = new ProgramSelectionPanel.ProjectPanelPageConfiguration(name);
			
            DrivesTreeNode variablesTreeNode = AddTreeNode(projectTreeNode, "Variables", "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Variables.Unknown.bmp", typeof(VariablesPanel));
            // The variables node reuses the program page configuration with the fixed program name
            // "_globalvars" and the shared editor facade.
            variablesTreeNode.PageConfiguration = new ProgramPanel.ProgramPanelPageConfiguration(projectText, "_globalvars", editorFacade);
			
			ProjectContainer container = new ProjectContainer(projectTreeNode, variablesTreeNode);
			projects.Add(name, container);
		}
		
		/// <summary>
		/// Assumes the project container already exists; the program name is the key inside the
		/// container, so adding the same program twice throws.
		/// </summary>
		private void AddProgramTreeNode(string projectName, string programName)
		{
			ProjectContainer container = (ProjectContainer) projects[projectName];
			DrivesTreeNode programTreeNode = AddTreeNode(container.TreeNode, programName, "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Program.Unknown.bmp", typeof(ProgramPanel));
			programTreeNode.PageConfiguration = new ProgramPanel.ProgramPanelPageConfiguration(projectName, programName, editorFacade);
			
			container.AddProgramTreeNode(programName, programTreeNode);
		}
		
		/// <summary>
		/// Selects the parent of the program sets node.
		/// </summary>
		internal void SelectMasterNode()
		{
			programSetsTreeNode.TreeView.SelectedNode = programSetsTreeNode.Parent;
		}
		
		/// <summary>
		/// Moves the selection to the program sets node only when the current page belongs to a
		/// project, a variables node or a program.
		/// </summary>
		internal void SelectProjectSelectionPanelIfNecessary()
		{
			if (ActualControl is ProgramSelectionPanel ||
				ActualControl is VariablesPanel ||
				ActualControl is ProgramPanel)
			{
				programSetsTreeNode.TreeView.SelectedNode = programSetsTreeNode;
			}
		}
		
		/// <summary>
		/// Unknown project names are ignored and the selection stays as it is.
		/// </summary>
		private void SelectProjectNode(string projectName)
		{
			if (projects.ContainsKey(projectName))
			{
				ProjectContainer container = (ProjectContainer) projects[projectName];
				programSetsTreeNode.TreeView.SelectedNode = container.TreeNode;
			}
		}
		
		/// <summary>
		/// Nothing happens when the project or the program is not known.
		/// </summary>
		private void SelectProgramNode(string projectName, string programName)
		{
			if (projects.ContainsKey(projectName))
			{
				ProjectContainer container = (ProjectContainer) projects[projectName];
				DrivesTreeNode programNode = container.GetProgramTreeNode(programName);
				if (programNode != null)
				{
					programSetsTreeNode.TreeView.SelectedNode = programNode;
				}
			}
		}

		/// <summary>
		/// Mirrors AfterOpen: event handlers and commands are removed with equal delegates, so the
		/// handlers no longer fire once the GUI is closed.
		/// </summary>
		protected override void BeforeClose()
		{
			Params.Cmxr.Configuration.ControllerInterface.ValueChanging -= new Variable.VariableChangingEventHandler(ControllerInterface_ValueChanging);
			Params.Cmxr.Handling.HandlingType.ValueChanging -= new Variable.VariableChangingEventHandler(HandlingType_ValueChanging);
			Params.Cmxr.Handling.TripodSize.ValueChanging -= new Variable.VariableChangingEventHandler(TripodSize_ValueChanging);
			Params.Cmxr.Handling.TripodSize.ValueChanged -= new EventHandler(TripodSize_ValueChanged);
			Plugin.BeforeDevicePathChanged -= new EventHandler(Plugin_BeforeDeviceInstanceNameChanged);
			Params.Cmxr.PatchEditor.PatchData.ValueChanged -= new EventHandler(PatchData_ValueChanged);
			Params.Cmxr.Configuration.EnableCodesys.ValueChanged -= new EventHandler(EnableCodesys_ValueChanged);
			Params.Cmxr.Handling.HandlingType.ValueChanged -= new EventHandler(HandlingType_ValueChanged);
			Params.Cmxr.FtlEncryption.EncryptionEnabled.ValueChanged -= new EventHandler(EncryptionEnabled_ValueChanged);
			Params.InterfaceSettings.IpAddress.ValueChanged -= new EventHandler(InterfaceSettingsIpAddress_ValueChanged);
            Params.Cmxr.Codesys.CodesysAvailable.ValueChanged -= OnCodesysAvaiabilityChanged;
			
			// unregister command handlers
			ServiceProvider.UnregCommandHandler("ProjectsStatusChanged", CommandEventHandler_ProjectsStatusChanged);
			ServiceProvider.UnregCommandHandler("ProgramsStatusChanged", CommandEventHandler_ProgramsStatusChanged);
			ServiceProvider.UnregCommandHandler("InitFlashcard", CommandEventHandler_InitFlashcard);
			ServiceProvider.UnregCommandHandler("StartTeachView", CommandEventHandler_StartTeachView);
			ServiceProvider.UnregCommandHandler("ShowInterfaceSettingsDialog", CommandEventHandler_ShowInterfaceSettingsDialog);
			ServiceProvider.UnregCommandHandler("UpdateCompileState", CommandEventHandler_UpdateProgramTreenode);
			ServiceProvider.UnregCommandHandler("OpenProject", CommandEventHandler_OpenProject);
			ServiceProvider.UnregCommandHandler("OpenProgram", CommandEventHandler_OpenProgram);
			ServiceProvider.UnregCommandHandler("ShowPatchEditor", CommandEventHandler_TogglePatchEditorVisibility);
			ServiceProvider.UnregCommandHandler("EnableEncryption", CommandEventHandler_ToggleFtlEncryptionStatus);
			string[] languages = Enum.GetNames(typeof(CMXRC2VarsT.LanguageEnum));
			foreach (string language in languages)
			{
				ServiceProvider.UnregCommandHandler("SetCdsaEmulationStartupLanguage" + language, CommandEventHandler_SetCdsaStartupLanguage);	
			}
			ServiceProvider.UnregCommandHandler("SetOnlineOfflineButton", CommandEventHandler_SetOnlineOfflineButton);
			
			// Resets the device node to the neutral icon, which is neither the online nor the
			// offline icon.
			DeviceTreeNode.SelectedImageIndex = Plugin.GetTreeViewImageIndex("Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Cmxr.bmp");
			DeviceTreeNode.ImageIndex = Plugin.GetTreeViewImageIndex("Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Cmxr.bmp");
			
			// The base class closes first; only after that is the editor facade released and its
			// field nulled.
			base.BeforeClose();
			editorFacade.Cleanup();
			editorFacade = null;
		}
		
		/// <summary>
		/// The controller interface, handling type and tripod size checks all pass false, so only
		/// the OK/Cancel dialog is ever shown from here.
		/// </summary>
		private void ControllerInterface_ValueChanging(object sender, VariableChangingEventArgs e)
		{
			AskResetToDefaults(Translations.ConfigurationChangeInterfaceWarningText.ID, false, e);
		}
		
		private void HandlingType_ValueChanging(object sender, VariableChangingEventArgs e)
		{
			AskResetToDefaults(Translations.ConfigurationChangeHandlingTypeWarningText.ID, false, e);
		}
		
		private void TripodSize_ValueChanging(object sender, VariableChangingEventArgs e)
		{
			// No prompt and no reset flag change while an upload sync runs or when the tripod
			// warning is suppressed; the change then goes ahead.
			if (!Params.Runtime.UploadSyncRunning.Value && !Params.Runtime.AvoidTripodTransformationWarning.Value)
			{
				AskResetToDefaults(Translations.HandlingPanelResetWarning.ID, false, e);
			}
		}
		
		/// <summary>
		/// Fires after the change is accepted and sends the command that resets the tripod
		/// transformation parameters, with no extra check.
		/// </summary>
		private void TripodSize_ValueChanged(object sender, EventArgs e)
		{
			ServiceProvider.SendCommand("SetTripodTransformationParametersToDefault", null);
		}

		/// <summary>
		/// Decides whether a pending change resets to defaults. A running sync means No, with no
		/// dialog and no veto. Without sync, the dialog is shown only if the user is to be asked
		/// and no defaults trigger is running; otherwise the default answer stands. Cancel or any
		/// unexpected answer vetoes the change.
		/// </summary>
		private void AskResetToDefaults(string textTranslationKey, bool isNoAllowed, VariableChangingEventArgs e)
		{
			// Default when no dialog is shown: OK or Yes, which both request a reset.
			DialogResult answer = isNoAllowed ? DialogResult.Yes : DialogResult.OK;
			if (Params.Runtime.DownloadSyncRunning.Value || Params.Runtime.UploadSyncRunning.Value)
			{
				answer = DialogResult.No;
			}
			else if (Params.Runtime.Gui.AskUser.Value && !Plugin.DefaultsManager.TriggerRunning)
			{
				answer = ShowMessageBox(textTranslationKey, Translations.MessageDialogQuestionChangeTitle.ID, isNoAllowed ? MessageBoxButtons.YesNoCancel : MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
			}
			switch (answer)
			{
				case DialogResult.OK:
				case DialogResult.Yes:
					// The reset request is passed on through a runtime flag rather than carried
					// out here.
					Params.Runtime.Gui.UserAsksForReset.Value = true;
					break;
				case DialogResult.No:
					Params.Runtime.Gui.UserAsksForReset.Value = false;
					break;
				case DialogResult.Cancel:
				default:
					// Cancel and every other result set e.Cancel, so the variable keeps its old
					// value.
					e.Cancel = true;
					break;
			}
		}
		
		private void CommandEventHandler_ProjectsStatusChanged(string command, CommandEventArgs e)
		{
			RefreshProjectTreenodes();
		}
		
		/// <summary>
		/// Refreshes only projects in the table. A change to "_global", compared
		/// case-insensitively, touches every project, so all program lists are rebuilt.
		/// </summary>
		private void CommandEventHandler_ProgramsStatusChanged(string command, CommandEventArgs e)
		{
			ManageProgramParameters parameters = e.Parameter as ManageProgramParameters;
			if (parameters.ProjectName != null && projects.ContainsKey(parameters.ProjectName))
			{
				if (parameters.ProjectName.ToUpper(CultureInfo.InvariantCulture) == "_GLOBAL")
				{
					RefreshAllProgramTreenodes();
				}
				else
				{
					RefreshProgramTreenodes(parameters.ProjectName);
				}
			}
		}

		private void CommandEventHandler_InitFlashcard(string command, CommandEventArgs e)
		{
			// Opens the flashcard dialog modally with the data manager and the normalized device
			// family path.
			InitializeFlashcardForm.ShowDialog(FrameworkForm, Plugin.DataManager, Utils.NormalizeDirectoryPath(Plugin.DeviceFamilyPath));
		}
		
		/// <summary>
		/// Starts the starter executable from the device family directory with a language argument
		/// taken from the current UI language; German and English are mapped and every other
		/// language passes an empty argument.
		/// </summary>
		private void CommandEventHandler_StartTeachView(string command, CommandEventArgs e)
		{
			string starter = Path.Combine(Utils.NormalizeDirectoryPath(Plugin.DeviceFamilyPath), "teachviewstarter.exe");
			string parameter;
			switch (ServiceProvider.TransTable.CurrentLanguageName.ToLower(CultureInfo.InvariantCulture))
			{
				case "de":
					parameter = "language:german";
					break;
				case "en":
					parameter = "language:english";
					break;
				default:
					parameter = string.Empty;
					break;
			}
			Process.Start(starter, parameter);
		}

        /// <summary>
        /// The settings dialog is only offered while the device is offline; otherwise the command
        /// is ignored.
        /// </summary>
        private void CommandEventHandler_ShowInterfaceSettingsDialog(string command, CommandEventArgs e)
		{
			if (Params.Drives.Device.Status.Offline.Value)
			{
				OnShowCommunicationSettings();
			}
		}

		private void CommandEventHandler_UpdateProgramTreenode(string command, CommandEventArgs e)
		{
			UpdateProgramTreenode((UpdateCompileStateParameters)e.Parameter);
		}

		/// <summary>
		/// Selects the project's node, if known, from the name carried in the command parameter.
		/// </summary>
		private void CommandEventHandler_OpenProject(string command, CommandEventArgs e)
		{
			ManageProjectParameters parameters = e.Parameter as ManageProjectParameters;
			SelectProjectNode(parameters.ProjectName);
		}
		
		private void CommandEventHandler_OpenProgram(string command, CommandEventArgs e)
		{
			ManageProgramParameters parameters = e.Parameter as ManageProgramParameters;
			SelectProgramNode(parameters.ProjectName, parameters.ProgramName);
		}

		/// <summary>
		/// Flips the check mark, shows or hides the node to match, and selects the node when it
		/// becomes visible.
		/// </summary>
		private void CommandEventHandler_TogglePatchEditorVisibility(string command, CommandEventArgs e)
		{
			patchEditorMenuEntry.InnerMenuCommand.Checked = !patchEditorMenuEntry.InnerMenuCommand.Checked;
			patchEditorTreeNode.Visible = patchEditorMenuEntry.InnerMenuCommand.Checked;
            
			if (patchEditorTreeNode.Visible)
			{
				patchEditorTreeNode.TreeView.SelectedNode = patchEditorTreeNode;
			}
		}

		/// <summary>
		/// The dialog is created per command and disposed by the using block once it closes.
		/// </summary>
		private void CommandEventHandler_ToggleFtlEncryptionStatus(string command, CommandEventArgs e)
		{
			using (EncryptionSettingsDialog dlg = new EncryptionSettingsDialog())
			{
				dlg.ServiceProvider = ServiceProvider;
				dlg.ShowDialog(FrameworkForm);
			}
		}

		/// <summary>
		/// Marks a project as not compiled. The variables icon is reset only when asked, the
		/// project icon only for projects other than "_global", and every program icon is reset to
		/// unknown.
		/// </summary>
		private void SetProjectCompilationStateUndefined(ProjectContainer container, bool resetVariablesFile)
		{
            if (resetVariablesFile)
            {
                container.VariablesTreeNode.SelectedImageIndex = Plugin.GetTreeViewImageIndex("Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Variables.Unknown.bmp");
                container.VariablesTreeNode.ImageIndex = Plugin.GetTreeViewImageIndex("Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Variables.Unknown.bmp");
            }

			if (container.TreeNode.Text.ToLower(CultureInfo.InvariantCulture) != "_global")
			{
				int image = ProjectManager.IsLocalProjectEncrypted(ServiceProvider, container.TreeNode.Text) ? 
					Plugin.GetTreeViewImageIndex("Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.ProgramSet.Encrypted.bmp") : 
					Plugin.GetTreeViewImageIndex("Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.ProgramSet.bmp");
				// Chained assignment again: ImageIndex gets the value, then SelectedImageIndex
				// gets the same.
				container.TreeNode.SelectedImageIndex = container.TreeNode.ImageIndex = image;
			}
			
			foreach(DrivesTreeNode node in container.ProgramTreeNodes)
			{
				node.SelectedImageIndex = Plugin.GetTreeViewImageIndex("Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Program.Unknown.bmp");
				node.ImageIndex = Plugin.GetTreeViewImageIndex("Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Program.Unknown.bmp");
			}
		}
		
		private void SetAllCompilationStatesUndefined(bool resetGlobalVariablesState)
		{
			bool resetVariablesFile;
			foreach (ProjectContainer container in projects.Values)
			{
				// Example: for "_global" with false the result is false, so its variables icon
				// stays; for any other project it is true whatever the argument.
				resetVariablesFile = resetGlobalVariablesState || container.TreeNode.Text.ToLower(CultureInfo.InvariantCulture) != "_global";
				SetProjectCompilationStateUndefined(container, resetVariablesFile);
			}
		}
		
		/// <summary>
		/// Chooses how much compile state to reset. Plug-in input resets everything, global
		/// variables reset everything except the "_global" variables icon, project variables reset
		/// one project without its variables icon, and a direct result updates icons from the
		/// compiler outcome.
		/// </summary>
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
					{
						SetProjectCompilationStateUndefined(projects[args.CompilationArgs.ProjectName] as ProjectContainer, false);
					}
					break;
				case UpdateCompileStateParameters.Source.DirectResult:
					if (projects.ContainsKey(args.CompilationArgs.ProjectName))
					{
						ProjectContainer container = (ProjectContainer) projects[args.CompilationArgs.ProjectName];
						// The project-level error icon is evaluated for every project except
						// "_global".
						if (container.TreeNode.Text.ToLower(CultureInfo.InvariantCulture) != "_global")
						{
							EvaluateProjectError(args.CompilationArgs, container);
						}
						// After the project icon, the result decides which node shows the outcome:
						// the variables node for data-file results or the program node for program
						// results. Other results change nothing more.
						switch (args.CompilationArgs.Result)
						{
							case CompilationEventArgs.CompilationResult.GlobalDataFileSuccess:
							case CompilationEventArgs.CompilationResult.GlobalDataFileError:
								EvaluateGlobalVariablesCompilation(args.CompilationArgs, container);
								break;
							case CompilationEventArgs.CompilationResult.ProgramSuccess:
							case CompilationEventArgs.CompilationResult.ProgramError:
								EvaluateProgramCompilation(args.CompilationArgs, container);
								break;
							default:
								break;
						}
					}
					break;
			}
		}
		
		/// <summary>
		/// The variables node shows the plain icon on success and the error icon on failure; other
		/// results leave it as it is.
		/// </summary>
		private void EvaluateGlobalVariablesCompilation(CompilationEventArgs args, ProjectContainer project)
		{
			DrivesTreeNode variablesTreeNode = project.VariablesTreeNode;

			switch (args.Result)
			{
				case CompilationEventArgs.CompilationResult.GlobalDataFileSuccess:
					variablesTreeNode.SelectedImageIndex = Plugin.GetTreeViewImageIndex("Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Variables.bmp");
					variablesTreeNode.ImageIndex = Plugin.GetTreeViewImageIndex("Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Variables.bmp");
					break;
				case CompilationEventArgs.CompilationResult.GlobalDataFileError:
					variablesTreeNode.SelectedImageIndex = Plugin.GetTreeViewImageIndex("Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Variables.Error.bmp");
					variablesTreeNode.ImageIndex = Plugin.GetTreeViewImageIndex("Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Variables.Error.bmp");
					break;
				default:
					break;
			}
		}
		
		/// <summary>
		/// Looks the program node up by name and sets the success or error icon from the result.
		/// </summary>
		private void EvaluateProgramCompilation(CompilationEventArgs args, ProjectContainer project)
		{
			DrivesTreeNode programTreeNode = project.GetProgramTreeNode(args.ProgramName);
			
			switch (args.Result)
			{
				case CompilationEventArgs.CompilationResult.ProgramSuccess:
					programTreeNode.SelectedImageIndex = Plugin.GetTreeViewImageIndex("Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.ProgramTable.bmp");
					programTreeNode.ImageIndex = Plugin.GetTreeViewImageIndex("Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.ProgramTable.bmp");
					break;
				case CompilationEventArgs.CompilationResult.ProgramError:
					programTreeNode.SelectedImageIndex = Plugin.GetTreeViewImageIndex("Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.ProgramTable.Error.bmp");
					programTreeNode.ImageIndex = Plugin.GetTreeViewImageIndex("Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.ProgramTable.Error.bmp");
					break;
				default:
					break;
			}
		}
		
		/// <summary>
		/// The project shows its error icon only for an internal error with exactly one data-file
		/// error or exactly one program error numbered 1000. Every other result restores the normal
		/// icon, so an earlier error mark is cleared.
		/// </summary>
		private void EvaluateProjectError(CompilationEventArgs args, ProjectContainer project)
		{
			DrivesTreeNode treeNode = project.TreeNode;
			bool encrypted = ProjectManager.IsLocalProjectEncrypted(ServiceProvider, project.TreeNode.Text);
			if (args.Result == CompilationEventArgs.CompilationResult.InternalError &&
				((args.DataFileErrors != null && args.DataFileErrors.Length == 1 && args.DataFileErrors[0].Number == 1000) ||
				(args.ProgramErrors != null && args.ProgramErrors.Length == 1 && args.ProgramErrors[0].Number == 1000)))
			{
				int image = encrypted ?
					Plugin.GetTreeViewImageIndex("Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.ProgramSet.Error.Encrypted.bmp") :
					Plugin.GetTreeViewImageIndex("Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.ProgramSet.Error.bmp");
				treeNode.ImageIndex = (int) (treeNode.SelectedImageIndex = image);
			}
			else
			{
				int image = encrypted ?
					Plugin.GetTreeViewImageIndex("Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.ProgramSet.Encrypted.bmp") :
					Plugin.GetTreeViewImageIndex("Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.ProgramSet.bmp");
				treeNode.ImageIndex = (int) (treeNode.SelectedImageIndex = image);
			}
		}

		/// <summary>
		/// Help is written for these two controls first, then the base class adds its own.
		/// </summary>
		protected override void WriteHelpForControls()
		{
			WriteHelpForControl(new CmxrCommandUserControl());
			WriteHelpForControl(new TripodTransformationsPanel());
			
			base.WriteHelpForControls();
		}
		
        /// <summary>
        /// The interface IP is stored as a number and turned into text by the custom "IP" format
        /// specifier of VariantFormat.DefaultFormat.
        /// </summary>
        protected override string GetInterfaceInformation()
        {
            return string.Format(VariantFormat.DefaultFormat, "{0:IP}", Params.InterfaceSettings.IpAddress.Value);
        }

		/// <summary>
		/// Holds one project's nodes: the project node, its variables node, and the program nodes
		/// keyed by program name.
		/// </summary>
		private class ProjectContainer
		{
			private readonly DrivesTreeNode treeNode;
			public DrivesTreeNode TreeNode
			{
				get
				{
					return treeNode;
				}			
			}
			
			private readonly DrivesTreeNode variablesTreeNode;
			public DrivesTreeNode VariablesTreeNode
			{
				get
				{
					return variablesTreeNode;
				}			
			}

			/// <summary>
			/// Hashtable keys are case-sensitive program names, and the enumeration order of the
			/// values is not defined.
			/// </summary>
			private readonly Hashtable programTreeNodes = new Hashtable();
			public ICollection ProgramTreeNodes
			{
				get
				{
					return programTreeNodes.Values;
				}
			}
			
			public ProjectContainer(DrivesTreeNode treeNode, DrivesTreeNode variablesTreeNode)
			{
				this.treeNode = treeNode;
				this.variablesTreeNode = variablesTreeNode;
			}
			
			public void AddProgramTreeNode(string programName, DrivesTreeNode programNode)
			{
				programTreeNodes.Add(programName, programNode);
			}
			
			public DrivesTreeNode GetProgramTreeNode(string programName)
			{
				// Returns null for an unknown program name instead of throwing.
				return programTreeNodes[programName] as DrivesTreeNode;
			}
			
			public void ClearProgramTreeNodes()
			{
				programTreeNodes.Clear();
			}
		}
		
		/// <summary>
		/// Base of the tool parameter chain: add parameters extend it with a description, and edit
		/// parameters add a new name as well.
		/// </summary>
		public class ManageToolParameters
		{
			private readonly string toolName;
			public string ToolName
			{
				get
				{
					return toolName;
				}
			}
			
			public ManageToolParameters(string toolName)
			{
				this.toolName = toolName;
			}
		}
		
		public class AddToolParameters : ManageToolParameters
		{
			private readonly string description;
			public string Description
			{
				get
				{
					return description;
				}
			}
			
			public AddToolParameters(string toolName, string description) : base(toolName)
			{
				this.description = description;
			}
		}
		
		public class EditToolParameters : AddToolParameters
		{
			private readonly string newToolName;
			public string NewToolName
			{
				get
				{
					return newToolName;
				}
			}
			
			public EditToolParameters(string toolName, string newToolName, string description) : base(toolName, description)
			{
				this.newToolName = newToolName;
			}
		}
		
		/// <summary>
		/// Read by CommandEventHandler_OpenProject; the add and edit subclasses add a description,
		/// an encrypt flag and a new name.
		/// </summary>
		public class ManageProjectParameters
		{
			private readonly string projectName;
			public string ProjectName
			{
				get
				{
					return projectName;
				}
			}
			
			public ManageProjectParameters(string projectName)
			{
				this.projectName = projectName;
			}
		}
		
		public class AddProjectParameters : ManageProjectParameters
		{
			private readonly string description;
			public string Description
			{
				get
				{
					return description;
				}
			}
			
			private readonly bool encrypt;
			public bool Encrypt
			{
				get
				{
					return encrypt;
				}
			}
			
			public AddProjectParameters(string projectName, string description, bool encrypt) : base(projectName)
			{
				this.description = description;
				this.encrypt = encrypt;
			}
		}
		
		public class EditProjectParameters : AddProjectParameters
		{
			private readonly string newProjectName;
			public string NewProjectName
			{
				get
				{
					return newProjectName;
				}
			}
			
			public EditProjectParameters(string projectName, string newProjectName, string description, bool encrypt) : base(projectName, description, encrypt)
			{
				this.newProjectName = newProjectName;
			}
		}
		
		/// <summary>
		/// Carries project and program names for the ProgramsStatusChanged and OpenProgram
		/// commands; the add and edit subclasses extend it like the project chain.
		/// </summary>
		public class ManageProgramParameters
		{
			private readonly string projectName;
			public string ProjectName
			{
				get
				{
					return projectName;
				}
			}
			
			private readonly string programName;
			public string ProgramName
			{
				get
				{
					return programName;
				}
			}
			
			public ManageProgramParameters(string projectName, string programName)
			{
				this.projectName = projectName;
				this.programName = programName;
			}
		}
		
		public class AddProgramParameters : ManageProgramParameters
		{
			private readonly string description;
			public string Description
			{
				get
				{
					return description;
				}
			}

			public AddProgramParameters(string projectName, string programName, string description) : base(projectName, programName)
			{
				this.description = description;
			}
		}

		public class EditProgramParameters : AddProgramParameters
		{
			private readonly string newProgramName;
			public string NewProgramName
			{
				get
				{
					return newProgramName;
				}
			}
			
			public EditProgramParameters(string projectName, string programName, string newProgramName, string description) : base(projectName, programName, description)
			{
				this.newProgramName = newProgramName;
			}
		}
	}
}
