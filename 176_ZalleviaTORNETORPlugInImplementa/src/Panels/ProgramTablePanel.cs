using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;

using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms.Grid;
using Zallevia.Common;
using Zallevia.Common.Parameter;
using Zallevia.Common.Translation;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.CopyPaste;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Constants;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Managers;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Managers.CmxrGuiManager;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Panels
{
	/// <summary>
	/// Provides function to view and edit the program table.
	/// </summary>
	public class ProgramTablePanel : DrivesMainPage
	{
		#region private member variables

		/// <summary>
		/// A value panel showing the interface type.
		/// </summary>
		private Zallevia.EditorSDK.Forms.ValuePanel valuePanelInterfaceType;

		/// <summary>
		/// A button causing the program table to fill with valid entries.
		/// </summary>
		private Zallevia.EditorSDK.Forms.Button buttonFill;

		/// <summary>
		/// A button causing the program table to reset all entries.
		/// </summary>
		private Zallevia.EditorSDK.Forms.Button buttonReset;

		/// <summary>
		/// An empty panel containing the program "GridBox" table.
		/// </summary>
		private System.Windows.Forms.Panel panelProgramTable;

		/// <summary>
		/// The program table showing the indices of the program variables.
		/// </summary>
		private DrivesTable programTable;

		/// <summary>
		/// The project name combo box of the program table.
		/// </summary>
		private ComboBoxColumnStyle columnProject;

		/// <summary>
		/// The program name combo box of the program table.
		/// </summary>
		private ComboBoxColumnStyle columnProgram;

		/// <summary>
		/// The comment labels of the program table.
		/// </summary>
		private LabelColumnStyle columnComment;

		/// <summary>
		/// The context menu for the program table.
		/// </summary>
		private ContextMenu contextMenu;

		/// <summary>
		/// Copies values from selected program table cell.
		/// </summary>
		private MenuItem menuItemCopy;

		/// <summary>
		/// Pastes values to the selected program table cell.
		/// </summary>
		private MenuItem menuItemPaste;

		/// <summary>
		/// Deletes values in the selected program table cell.
		/// </summary>
		private MenuItem menuItemDelete;

		/// <summary>
		/// A menu separator to structure the context menu.
		/// </summary>
		private MenuItem menuItemSeparator;

		private Zallevia.EditorSDK.Forms.GhostBox ghostBox1;

		/// <summary>
		/// The currently selected cells in the program table.
		/// </summary>
		private CustomGridSelection currentSelection;

		#endregion

		#region private properties

		/// <summary>
		/// Loads the program index variables.
		/// </summary>
		private ArrayVar ProgramIndex
		{
			get
			{
				switch (Params.Cmxr.Configuration.ControllerInterface.GetValue(ServiceProvider))
				{
					case Enums.ControllerInterface.IOProfibus:
					case Enums.ControllerInterface.Profibus:
						return ServiceProvider.GlobalVariables[Params.Runtime.ProgramIndexProfibus.Fullname] as ArrayVar;
					default:
						return ServiceProvider.GlobalVariables[Params.Runtime.ProgramIndexDefault.Fullname] as ArrayVar;
				}
			}
		}

		/// <summary>
		/// Loads the program list variables.
		/// </summary>
		private ArrayVar ProgramList
		{
			get { return ServiceProvider.GlobalVariables[Params.Cmxr.ProgramList.Fullname] as ArrayVar; }
		}

		#endregion

		#region constructor

		/// <summary>
		/// Constructs a new instance of this class and initializes the components of it.
		/// </summary>
		public ProgramTablePanel()
		{
			InitializeComponent();
			valuePanelInterfaceType.LabelTranslationKey = "Configuration_ControlInterface";
			buttonFill.TranslationKey = "ProgramTableButtonFill";
			buttonReset.TranslationKey = "ProgramTableButtonReset";
			valuePanelInterfaceType.ValueVar = Params.Cmxr.Configuration.ControllerInterface.Fullname;
			valuePanelInterfaceType.HelpInfo.Bookmark = "Configuration_ControlInterface";
			buttonFill.HelpInfo.Bookmark = "ProgramTableButtonFill";
			buttonReset.HelpInfo.Bookmark = "ProgramTableButtonReset";
			programTable.HelpInfo.Bookmark = programTable.Name;
			currentSelection = new CustomGridSelection(programTable);
			columnProject.Caption = "ProgramTableColumnProjectName";
			columnProgram.Caption = "ProgramTableColumnProgramName";
			columnComment.Caption = "Comment";
			programTable.RowHeaderColumn.Caption = "ProgramTableColumnProgram";
			this.HelpInfo.HelpFile = this.GetType().Name;
		}

		/// <summary>
		/// Initializes the layout of this <c>ProgramTablePanel</c>.
		/// </summary>
		private void InitializeComponent()
		{
			this.valuePanelInterfaceType = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.programTable = new Zallevia.TORNETOR.PlugInBase.Drives.Forms.DrivesTable();
			this.columnProject = new Zallevia.EditorSDK.Forms.Grid.ComboBoxColumnStyle();
			this.columnProgram = new Zallevia.EditorSDK.Forms.Grid.ComboBoxColumnStyle();
			this.columnComment = new Zallevia.EditorSDK.Forms.Grid.LabelColumnStyle();
			this.contextMenu = new System.Windows.Forms.ContextMenu();
			this.menuItemCopy = new System.Windows.Forms.MenuItem();
			this.menuItemPaste = new System.Windows.Forms.MenuItem();
			this.menuItemSeparator = new System.Windows.Forms.MenuItem();
			this.menuItemDelete = new System.Windows.Forms.MenuItem();
			this.buttonFill = new Zallevia.EditorSDK.Forms.Button();
			this.buttonReset = new Zallevia.EditorSDK.Forms.Button();
			this.panelProgramTable = new System.Windows.Forms.Panel();
			this.ghostBox1 = new Zallevia.EditorSDK.Forms.GhostBox();
			((System.ComponentModel.ISupportInitialize)(this.programTable)).BeginInit();
			this.panelProgramTable.SuspendLayout();
			this.ghostBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// valuePanelInterfaceType
			// 
			this.valuePanelInterfaceType.DisplayFormat.FormatString = "IP";
			this.valuePanelInterfaceType.Editable = false;
			this.valuePanelInterfaceType.EditFormat.FormatString = "IP";
			this.valuePanelInterfaceType.EnumBinding = true;
			this.valuePanelInterfaceType.LabelText = "valuePanelInterfaceType";
			this.valuePanelInterfaceType.LabelWidth = 144;
			this.valuePanelInterfaceType.LinkedVar = null;
			this.valuePanelInterfaceType.Location = new System.Drawing.Point(8, 16);
			this.valuePanelInterfaceType.MaxValue = 0;
			this.valuePanelInterfaceType.MinValue = 0;
			this.valuePanelInterfaceType.Name = "valuePanelInterfaceType";
			this.valuePanelInterfaceType.Size = new System.Drawing.Size(400, 24);
			this.valuePanelInterfaceType.TabIndex = 0;
			this.valuePanelInterfaceType.TabStop = false;
			this.valuePanelInterfaceType.UnitWidth = 12;
			this.valuePanelInterfaceType.ValueText = "";
			this.valuePanelInterfaceType.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// programTable
			// 
			this.programTable.AutoSizeMinHeight = 20;
			this.programTable.AutoSizeMinWidth = 1000;
			this.programTable.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.programTable.ColumnScaleMode = Zallevia.EditorSDK.Forms.Grid.ColScaleModes.Autofit;
			this.programTable.ColumnStyles.AddRange(
				new Zallevia.EditorSDK.Forms.Grid.ColumnStyle[] { this.columnProject, this.columnProgram, this.columnComment });
			this.programTable.ContextMenu = this.contextMenu;
			this.programTable.ContextMenuStyle = SourceGrid2.ContextMenuStyle.None;
			this.programTable.DistanceBorderBottom = 5;
			this.programTable.DistanceBorderRight = 5;
			this.programTable.Dock = System.Windows.Forms.DockStyle.Fill;
			this.programTable.EnableClearRow = true;
			this.programTable.EnableDefaults = false;
			this.programTable.FixedColumns = 3;
			this.programTable.GridToolTipActive = true;
			this.programTable.HighlightSelColHeader = true;
			this.programTable.HighlightSelRowHeader = true;
			this.programTable.Location = new System.Drawing.Point(0, 0);
			this.programTable.Name = "programTable";
			this.programTable.PositionTableNumbersOffset = 1;
			this.programTable.RowHeaderColumn.Caption = "Program";
			this.programTable.RowHeaderColumn.Translate = true;
			this.programTable.RowHeaderColumn.Width = 65;
			this.programTable.SelectedRowIndexVarName = null;
			this.programTable.Size = new System.Drawing.Size(625, 421);
			this.programTable.SizeMode = Zallevia.TORNETOR.PlugInBase.Drives.Forms.DrivesTable.SizeModeType.TableRowsAndColumns;
			this.programTable.SpecialKeys = ((SourceGrid2.GridSpecialKeys)(SourceGrid2.GridSpecialKeys.Ctrl_C | SourceGrid2.GridSpecialKeys.Ctrl_V | SourceGrid2.GridSpecialKeys.Ctrl_X | SourceGrid2.GridSpecialKeys.Delete | SourceGrid2.GridSpecialKeys.Arrows | SourceGrid2.GridSpecialKeys.Tab | SourceGrid2.GridSpecialKeys.PageDownUp | SourceGrid2.GridSpecialKeys.Enter | SourceGrid2.GridSpecialKeys.Escape | SourceGrid2.GridSpecialKeys.Control | SourceGrid2.GridSpecialKeys.Shift));
			this.programTable.TabIndex = 0;
			// 
			// columnProject
			// 
			this.columnProject.Caption = "Project\\ Name";
			this.columnProject.DataStyle.Mode = Zallevia.EditorSDK.Forms.Grid.ComboBoxCellStyle.Behavior.ComboBox;
			this.columnProject.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
			this.columnProject.MappingName = "ProjectName";
			this.columnProject.Width = 150;
			// 
			// columnProgram
			// 
			this.columnProgram.Caption = "Program\\ Name";
			this.columnProgram.DataStyle.Mode = Zallevia.EditorSDK.Forms.Grid.ComboBoxCellStyle.Behavior.ComboBox;
			this.columnProgram.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
			this.columnProgram.MappingName = "ProgramName";
			this.columnProgram.Width = 150;
			// 
			// columnComment
			// 
			this.columnComment.Caption = "Comment";
			this.columnComment.Editable = false;
			this.columnComment.MappingName = "Comment";
			this.columnComment.Width = 233;
			// 
			// contextMenu
			// 
			this.contextMenu.MenuItems.AddRange(
				new System.Windows.Forms.MenuItem[] {this.menuItemCopy, this.menuItemPaste, this.menuItemSeparator, this.menuItemDelete});
			this.contextMenu.Popup += new System.EventHandler(this.contextMenu_Popup);
			// 
			// menuItemCopy
			// 
			this.menuItemCopy.Index = 0;
			this.menuItemCopy.Shortcut = System.Windows.Forms.Shortcut.CtrlC;
			this.menuItemCopy.Text = "menuItemCopy";
			this.menuItemCopy.Click += new System.EventHandler(this.menuItemCopy_Click);
			// 
			// menuItemPaste
			// 
			this.menuItemPaste.Index = 1;
			this.menuItemPaste.Shortcut = System.Windows.Forms.Shortcut.CtrlV;
			this.menuItemPaste.Text = "menuItemPaste";
			this.menuItemPaste.Click += new System.EventHandler(this.menuItemPaste_Click);
			// 
			// menuItemSeparator
			// 
			this.menuItemSeparator.Index = 2;
			this.menuItemSeparator.Text = "-";
			// 
			// menuItemDelete
			// 
			this.menuItemDelete.Index = 3;
			this.menuItemDelete.Shortcut = System.Windows.Forms.Shortcut.Del;
			this.menuItemDelete.Text = "menuItemDelete";
			this.menuItemDelete.Click += new System.EventHandler(this.menuItemDelete_Click);
			// 
			// buttonFill
			// 
			this.buttonFill.Location = new System.Drawing.Point(512, 16);
			this.buttonFill.MouseDownCommand = null;
			this.buttonFill.MouseUpCommand = null;
			this.buttonFill.Name = "buttonFill";
			this.buttonFill.Size = new System.Drawing.Size(112, 23);
			this.buttonFill.TabIndex = 2;
			this.buttonFill.Text = "buttonFill";
			this.buttonFill.Visible = false;
			this.buttonFill.Click += new System.EventHandler(this.buttonFill_Click);
			// 
			// buttonReset
			// 
			this.buttonReset.Location = new System.Drawing.Point(424, 16);
			this.buttonReset.MouseDownCommand = null;
			this.buttonReset.MouseUpCommand = null;
			this.buttonReset.Name = "buttonReset";
			this.buttonReset.Size = new System.Drawing.Size(80, 23);
			this.buttonReset.TabIndex = 1;
			this.buttonReset.Text = "buttonReset";
			this.buttonReset.Click += new System.EventHandler(this.buttonReset_Click);
			// 
			// panelProgramTable
			// 
			this.panelProgramTable.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.panelProgramTable.Controls.Add(this.programTable);
			this.panelProgramTable.Location = new System.Drawing.Point(8, 56);
			this.panelProgramTable.Name = "panelProgramTable";
			this.panelProgramTable.Size = new System.Drawing.Size(625, 421);
			this.panelProgramTable.TabIndex = 8;
			// 
			// ghostBox1
			// 
			this.ghostBox1.ComponentsEnabled = true;
			this.ghostBox1.Controls.Add(this.valuePanelInterfaceType);
			this.ghostBox1.Location = new System.Drawing.Point(8, 0);
			this.ghostBox1.Name = "ghostBox1";
			this.ghostBox1.Size = new System.Drawing.Size(416, 48);
			this.ghostBox1.TabIndex = 0;
			this.ghostBox1.TabStop = false;
			this.ghostBox1.Text = "ghostBox1";
			this.ghostBox1.TransKey = null;
			// 
			// ProgramTablePanel
			// 
			this.Controls.Add(this.ghostBox1);
			this.Controls.Add(this.panelProgramTable);
			this.Controls.Add(this.buttonReset);
			this.Controls.Add(this.buttonFill);
			this.HelpInfo.Bookmark = "";
			this.HelpInfo.HelpFile = null;
			this.Name = "ProgramTablePanel";
			this.Size = new System.Drawing.Size(1085, 486);
			((System.ComponentModel.ISupportInitialize)(this.programTable)).EndInit();
			this.panelProgramTable.ResumeLayout(false);
			this.ghostBox1.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		#region initialization & cleanup

		/// <summary>
		/// Initializes this <c>DrivesMainPage</c> instance.
		/// </summary>
		protected override void InitSP()
		{
			base.InitSP();
			// register for command handlers
			ServiceProvider.RegCommandHandler("UpdateProgramTable", new CommandEventHandler(UpdateProgramTable_Command));
			ServiceProvider.RegCommandHandler("ProjectsStatusChanged", new CommandEventHandler(projects_StatusChanged));
			ServiceProvider.RegCommandHandler("ProgramsStatusChanged", new CommandEventHandler(programs_StatusChanged));
			ServiceProvider.RegCommandHandler("AfterUpload", new CommandEventHandler(AfterUpload_Command));
			// register event handlers
			programTable.CellValidated += new SourceGrid2.CellEventHandler(programTable_CellValidated);
			programTable.Selection.SelectionChange += new SourceGrid2.SelectionChangeEventHandler(programTable_SelectionChange);
			ServiceProvider.TransTable.LanguageChanged += new System.EventHandler(TransTable_LanguageChanged);
			SetupProgramTable();
			UpdateProjectEnums();
		}

		/// <summary>
		/// Cleans up this <c>DrivesMainPage</c> instance.
		/// </summary>
		protected override void CleanupSP()
		{
			// unregister command handlers
			ServiceProvider.UnregCommandHandler("UpdateProgramTable", new CommandEventHandler(UpdateProgramTable_Command));
			ServiceProvider.UnregCommandHandler("ProjectsStatusChanged", new CommandEventHandler(projects_StatusChanged));
			ServiceProvider.UnregCommandHandler("ProgramsStatusChanged", new CommandEventHandler(programs_StatusChanged));
			ServiceProvider.UnregCommandHandler("AfterUpload", new CommandEventHandler(AfterUpload_Command));
			// unregister event handlers
			programTable.CellValidated -= new SourceGrid2.CellEventHandler(programTable_CellValidated);
			programTable.Selection.SelectionChange -= new SourceGrid2.SelectionChangeEventHandler(programTable_SelectionChange);
			ServiceProvider.TransTable.LanguageChanged -= new System.EventHandler(TransTable_LanguageChanged);
			Zallevia.EditorSDK.Forms.ComboBox projectComboBox = GetComboBoxAtPosition(1, 1);
			if (projectComboBox != null)
				projectComboBox.KeyPress -= new System.Windows.Forms.KeyPressEventHandler(comboBox_KeyPress);
			Zallevia.EditorSDK.Forms.ComboBox programComboBox = GetComboBoxAtPosition(1, 2);
			if (programComboBox != null)
				programComboBox.KeyPress -= new System.Windows.Forms.KeyPressEventHandler(comboBox_KeyPress);
			base.CleanupSP();
		}

		#endregion

		#region public methods & overrides

		/// <summary>
		/// This <c>ProgramTablePanel</c> instance has been selected.
		/// </summary>
		public override void OnSelection()
		{
			base.OnSelection();
			// force update program table component
			if (Params.Runtime.ProgramTableChanged.GetValue(ServiceProvider)) UpdateProgramTable();
			// notify other program table components
			Params.Runtime.ProgramTableSelected.SetValue(ServiceProvider, true);
		}

		/// <summary>
		/// This <c>ProgramTablePanel</c> instance has been deselected.
		/// </summary>
		public override void OnDeselection()
		{
			// notify other program table components
			Params.Runtime.ProgramTableSelected.SetValue(ServiceProvider, false);
			base.OnDeselection();
		}

		/// <summary>
		/// Checks if the displayed values are valid.
		/// </summary>
		/// <returns>True if values are valid; otherwise false.</returns>
		public override bool IsValid()
		{
			return ProgramIndex.Valid;
		}

		/// <summary>
		/// Gets all variables of this panel which can be copied by user.
		/// </summary>
		/// <returns>Variables to copy.</returns>
		public override CopyPasteVariable[] GetCopyVariables()
		{
			return null;
		}

		/// <summary>
		/// Paste copied variables into this panel.
		/// </summary>
		/// <param name="pastedVariables">Variables to paste.</param>
		public override void PasteVariables(CopyPasteVariable[] pastedVariables)
		{
		}

		#endregion

		#region event handlers

		/// <summary>
		/// Handler for <c>UpdateProgramTable</c> command.
		/// </summary>
		/// <param name="command">Contains the command name.</param>
		/// <param name="e">A <c>Zallevia.EditorSDK.CommandEventArgs</c> instance containing event data.</param>
		private void UpdateProgramTable_Command(string command, CommandEventArgs e)
		{
			UpdateProgramTable();
		}

		/// <summary>
		/// Handler for <c>ProjectsStatusChanged</c> command.
		/// </summary>
		/// <param name="command">Contains the command name.</param>
		/// <param name="e">A <c>Zallevia.EditorSDK.CommandEventArgs</c> instance containing event data.</param>
		private void projects_StatusChanged(string command, CommandEventArgs e)
		{
			UpdateProjectEnums();
		}

		/// <summary>
		/// Handler for <c>ProgramsStatusChanged</c> command.
		/// </summary>
		/// <param name="command">Contains the command name.</param>
		/// <param name="e">A <c>Zallevia.EditorSDK.CommandEventArgs</c> instance containing event data.</param>
		private void programs_StatusChanged(string command, CommandEventArgs e)
		{
			ManageProgramParameters progParams = e.Parameter as ManageProgramParameters;
			UpdateProgramEnums(progParams.ProjectName);
		}

		/// <summary>
		/// Handler for <c>AfterUpload</c> command.
		/// </summary>
		/// <param name="command">Contains the command name.</param>
		/// <param name="e">A <c>Zallevia.EditorSDK.CommandEventArgs</c> instance containing event data.</param>
		private void AfterUpload_Command(string command, CommandEventArgs e)
		{
			UpdateProjectEnums();
		}

		/// <summary>
		/// Handler for a validation of a program table cell.
		/// </summary>
		/// <param name="sender">Table where the cell was validated.</param>
		/// <param name="e">A <c>SourceGrid2.CellEventArgs</c> instance containing event data.</param>
		private void programTable_CellValidated(object sender, SourceGrid2.CellEventArgs e)
		{
			SourceGrid2.Cells.Real.Cell cell = (SourceGrid2.Cells.Real.Cell)e.Cell;
			int index = cell.Row - 1;
			if (cell.Column == 1)
			{
				// project index changed
				Zallevia.EditorSDK.Forms.ComboBox projectComboBox = GetComboBoxAtPosition(cell.Row, cell.Column);
				if (projectComboBox.FindStringExact(projectComboBox.Text) == -1)
					(ProgramIndex[index])["ProjectName"].Value = -1;
                string indexValue = (ProgramIndex[index])["ProjectName"].EnumEntries.GetText((int)cell.Value);
				string textValue = (ProgramList[index])["ProjectName"].Value.StringValue;
				if (indexValue != textValue)
					OnProjectValueChanged(index);
			}
			else if (cell.Column == 2)
			{
				// program index changed
				Zallevia.EditorSDK.Forms.ComboBox programComboBox = GetComboBoxAtPosition(cell.Row, cell.Column);
				if (programComboBox.FindStringExact(programComboBox.Text) == -1)
					(ProgramIndex[index])["ProgramName"].Value = -1;
				string indexValue = (ProgramIndex[index])["ProgramName"].EnumEntries.GetText((int)cell.Value);
				string textValue = (ProgramList[index])["ProgramName"].Value.StringValue;
				if (indexValue != textValue)
					OnProgramValueChanged(index);
			}
		}

		/// <summary>
		/// Handler for validating inserted chars.
		/// </summary>
		/// <param name="sender">Combobox where char was inserted.</param>
		/// <param name="e">A <c>System.Windows.Forms.KeyPressEventArgs</c> instance containing event data.</param>
		private void comboBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			Zallevia.EditorSDK.Forms.ComboBox comboBox = sender as Zallevia.EditorSDK.Forms.ComboBox;
			char BS = '\b';
			if (!e.KeyChar.Equals(BS))
				e.Handled = AutoFillComboBox(comboBox, e.KeyChar.ToString());
			else
				e.Handled = false;
		}

		/// <summary>
		/// Updates current selected cells.
		/// </summary>
		/// <param name="sender">Table of selected cells.</param>
		/// <param name="e">A <c>SourceGrid2.SelectionChangeEventArgs</c> instance containing event data.</param>
		private void programTable_SelectionChange(object sender, SourceGrid2.SelectionChangeEventArgs e)
		{
			currentSelection = new CustomGridSelection(programTable);
		}

		/// <summary>
		/// Fills the program table with valid entries.
		/// </summary>
		/// <param name="sender">Sender who triggers this method call.</param>
		/// <param name="e">An <see cref="System.EventArgs"/> instance containing event data.</param>
		private void buttonFill_Click(object sender, System.EventArgs e)
		{
			AutoFillProgramEntries();
			UpdateProgramIndex();
		}

		/// <summary>
		/// Resets the program table to default index values.
		/// </summary>
		/// <param name="sender">Sender who triggers this method call.</param>
		/// <param name="e">An <see cref="System.EventArgs"/> instance containing event data.</param>
		private void buttonReset_Click(object sender, System.EventArgs e)
		{
			ServiceProvider.SendCommand("ResetProgramTable", CommandEventArgs.Empty);
			UpdateProgramIndex();
		}
		
		/// <summary>
		/// Updates the menu items of the context menu.
		/// </summary>
		/// <param name="sender">Sender who triggers this method call.</param>
		/// <param name="e">An <see cref="System.EventArgs"/> instance containing event data.</param>
		private void contextMenu_Popup(object sender, System.EventArgs e)
		{
			menuItemCopy.Text = ServiceProvider.TransTable.Translate("ProgramTableContextMenuCopy");
			menuItemDelete.Text = ServiceProvider.TransTable.Translate("ProgramTableContextMenuDelete");
			menuItemPaste.Text = ServiceProvider.TransTable.Translate("ProgramTableContextMenuPaste");
			menuItemPaste.Enabled = currentSelection.IsValidClipboardForPaste();
		}

		/// <summary>
		/// Copies values from the selected program table cell.
		/// </summary>
		/// <param name="sender">Sender who triggers this method call.</param>
		/// <param name="e">An <see cref="System.EventArgs"/> instance containing event data.</param>
		private void menuItemCopy_Click(object sender, System.EventArgs e)
		{
			CopyProgramEntry();
		}

		/// <summary>
		/// Pastes values to the selected program table cell.
		/// </summary>
		/// <param name="sender">Sender who triggers this method call.</param>
		/// <param name="e">An <see cref="System.EventArgs"/> instance containing event data.</param>
		private void menuItemPaste_Click(object sender, System.EventArgs e)
		{
			PasteProgramEntry();
		}

		/// <summary>
		/// Deletes values of the selected program table cell.
		/// </summary>
		/// <param name="sender">Sender who triggers this method call.</param>
		/// <param name="e">An <see cref="System.EventArgs"/> instance containing event data.</param>
		private void menuItemDelete_Click(object sender, System.EventArgs e)
		{
			DeleteProgramEntry();
		}

		/// <summary>
		/// Updates all strings if a new language is selected.
		/// </summary>
		/// <param name="sender">Sender who triggers this method call.</param>
		/// <param name="e">An <see cref="System.EventArgs"/> instance containing event data.</param>
		private void TransTable_LanguageChanged(object sender, System.EventArgs e)
		{
			UpdateProgramIndex();
		}

		/// <summary>
		/// Resizes the program table.
		/// </summary>
		/// <param name="sender">Sender who triggers this method call.</param>
		/// <param name="e">An <see cref="System.EventArgs"/> instance containing event data.</param>
		private void ProgramTablePanel_Resize(object sender, System.EventArgs e)
		{
			ResizeProgramTable();
		}

		#endregion

		#region other methods

		/// <summary>
		/// Updates the enum entries of all project name variables.
		/// </summary>
		private void UpdateProjectEnums()
		{
			// collect the names of all available projects
			ProjectManager.Project[] projects = ProjectManager.ListAllProjects(ServiceProvider);
			ParaEnum selection = new ParaEnum();
			selection.Add("", -1);
			int enumIndex = 0;
			if (projects != null)
			{
				foreach (ProjectManager.Project project in projects)
					selection.Add(project.Name, enumIndex++);
			}
			// update enum entries of default indices
			for (int i = 0; i < 15; ++i)
			{
				Variable varProjectName = ServiceProvider.GlobalVariables[Params.Runtime.ProgramIndexDefault[i].ProjectName.Fullname];
				varProjectName.EnumEntries = (ParaEnum)selection.Clone();
			}
			// update enum entries of profibus indices
			for (int i = 0; i < 255; ++i)
			{
				Variable varProjectName = ServiceProvider.GlobalVariables[Params.Runtime.ProgramIndexProfibus[i].ProjectName.Fullname];
				varProjectName.EnumEntries = (ParaEnum)selection.Clone();
			}
			// update enum entries
			for (int index = 0; index < ProgramIndex.Count; ++index)
			{
				Variable varProject = ProgramIndex[index]["ProjectName"];
				Variable varProgram = ProgramIndex[index]["ProgramName"];
				string projectName = ProgramList[index]["ProjectName"].Value.StringValue;
				string programName = ProgramList[index]["ProgramName"].Value.StringValue;
				if (EnumEntriesContains(varProject.EnumEntries, projectName) && projectName != null && projectName.Length > 0)
				{
					// case 1: project exists
					int projectValue = EnumEntriesGetValue(varProject.EnumEntries, projectName);
					varProject.Value = projectValue;
					// change project mapped variable if wrong case was used
					if (projectValue != -1)
						ProgramList[index]["ProjectName"].Value = varProject.EnumEntries.GetEnumEntry(projectValue).Text;
					if (programName != null && programName.Length > 0)
					{
						// case 1.1: project and program exists
						UpdateProgramEnum(projectName, index);
						UpdateComment(index);
						if (EnumEntriesContains(varProgram.EnumEntries, programName))
						{
							// case 1.1.1: both project and program are valid
							int programValue = EnumEntriesGetValue(varProgram.EnumEntries, programName);
							varProgram.Value = programValue;
							// change program mapped variable if wrong case was used
							if (programValue != -1)
								ProgramList[index]["ProgramName"].Value = varProgram.EnumEntries.GetEnumEntry(programValue).Text;
							SetDataCellsLocked(index, false);
						}
						else
						{
							// case 1.1.2: only project entry is valid
							varProject.Value = -1;
							OnProjectValueChanged(index);
						}
					}
				}
				else
				{
					// case 2: project is not valid or unexistent
					varProject.Value = -1;
					OnProjectValueChanged(index);
				}
			}
		}

        /// <summary>
        /// Updates the enum entries of program name variables assigned with <paramref name="projectName"/>.
        /// </summary>
        /// <param name="projectName"></param>
		private void UpdateProgramEnums(string projectName)
		{
			// update enum entries
			for (int index = 0; index < ProgramIndex.Count; ++index)
			{
				Variable varProject = ProgramIndex[index]["ProjectName"];
				Variable varProgram = ProgramIndex[index]["ProgramName"];
				if (varProject.Value.IntValue == EnumEntriesGetValue(varProject.EnumEntries, projectName))
				{
					UpdateProgramEnum(projectName, index);
					UpdateComment(index);
					string stringValue = ProgramList[index]["ProgramName"].Value.StringValue;
					if (EnumEntriesContains(varProgram.EnumEntries, stringValue))
						varProgram.Value = EnumEntriesGetValue(varProgram.EnumEntries, stringValue);
					else
					{
						varProject.Value = -1;
						varProgram.Value = -1;
						OnProjectValueChanged(index);
					}
				}
			}
		}

		/// <summary>
		/// Reloads the enums for the program column depending on the given program name.
		/// </summary>
		/// <param name="projectName">Contains the project name of the program enums to load.</param>
		/// <param name="index">The index of the variable.</param>
		private void UpdateProgramEnum(string projectName, int index)
		{
			ProjectManager.Program[] programs = ProjectManager.ListAllPrograms(ServiceProvider, projectName);
			ParaEnum prgNameSel = new ParaEnum();	// program name selection
			prgNameSel.Add(ServiceProvider.TransTable.Translate("ProgramTableProgramEntryInvalid"), -1);
			int enumIndex = 0;
			if (programs != null)
			{
				foreach (ProjectManager.Program program in programs)
					prgNameSel.Add(program.Name, enumIndex++);
			}
			Variable varProgramName = ProgramIndex[index]["ProgramName"];
			varProgramName.EnumEntries = (ParaEnum)prgNameSel.Clone();
			varProgramName.Value = -1;
			varProgramName.Validate();
		}

		/// <summary>
		/// Handles actions when project value changed.
		/// </summary>
		/// <param name="index">The row index where changed project variable is located.</param>
		private void OnProjectValueChanged(int index)
		{
			Variable varProject = ProgramIndex[index]["ProjectName"];
			string projectName = "";
			if (varProject.Value != -1)
				projectName = varProject.EnumEntries.GetText(varProject.Value.IntValue);
			SetDataCellsLocked(index, (projectName == null || projectName.Length == 0) ? true : false);
			ProgramList[index]["ProjectName"].Value = projectName;
			ProgramList[index]["ProgramName"].Value = "";
			UpdateProgramEnum(projectName, index);
			UpdateComment(index);
		}

		/// <summary>
		/// Handles actions when program value changed.
		/// </summary>
		/// <param name="index">The row index where changed program variable is located.</param>
		private void OnProgramValueChanged(int index)
		{
			Variable varProgram = ProgramIndex[index]["ProgramName"];
			string programName = "";
			if (varProgram.Value != -1)
				programName = varProgram.EnumEntries.GetText(varProgram.Value.IntValue);
			else
				ProgramIndex[index]["ProgramName"].Validate();			
			ProgramList[index]["ProgramName"].Value = programName;			
			UpdateComment(index);
		}

		/// <summary>
		/// Updates all program index variables to fit the original string values loaded to the program table variables.
		/// </summary>
		private void UpdateProgramIndex()
		{
			for (int index = 0; index < ProgramList.Count; ++index)
			{
				// update project name(s)
				string text = ProgramList[index]["ProjectName"].Value.StringValue;
				if (EnumEntriesContains(ProgramIndex[index]["ProjectName"].EnumEntries, text))
				{
					ProgramIndex[index]["ProjectName"].Value = EnumEntriesGetValue(ProgramIndex[index]["ProjectName"].EnumEntries, text);
					UpdateProgramEnum(text, index);
					SetDataCellsLocked(index, (text == null || text.Length == 0) ? true : false);
				}
				// update program name(s)
				text = ProgramList[index]["ProgramName"].Value.StringValue;
				if (EnumEntriesContains(ProgramIndex[index]["ProgramName"].EnumEntries, text))
					ProgramIndex[index]["ProgramName"].Value = EnumEntriesGetValue(ProgramIndex[index]["ProgramName"].EnumEntries, text);
				UpdateComment(index);
			}
		}

		/// <summary>
		/// Sets up the program table based on the parameters of the drive configuration page.
		/// </summary>
		private void SetupProgramTable()
		{
			// setup GridBox component
			switch (Params.Cmxr.Configuration.ControllerInterface.GetValue(ServiceProvider))
			{
				case Enums.ControllerInterface.IOProfibus:
				case Enums.ControllerInterface.Profibus:
					programTable.DataSource = Params.Runtime.ProgramIndexProfibus.Fullname;
					break;
				default:
					programTable.DataSource = Params.Runtime.ProgramIndexDefault.Fullname;
					break;
			}
			// disable combo box auto completion on non equal input
			Zallevia.EditorSDK.Forms.ComboBox projectComboBox = GetComboBoxAtPosition(1, 1);
			if (projectComboBox != null)
				projectComboBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(comboBox_KeyPress);
			Zallevia.EditorSDK.Forms.ComboBox programComboBox = GetComboBoxAtPosition(1, 2);
			if (programComboBox != null)
				programComboBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(comboBox_KeyPress);
			UpdateProgramIndex();
			UpdateProgramTableSize();			
			// invalidate variable after use
			Params.Runtime.ProgramTableChanged.SetValue(ServiceProvider, false);
		}

		/// <summary>
		/// Updates the program table based on the parameters of the drive configuration page.
		/// </summary>
		private void UpdateProgramTable()
		{
			// setup GridBox component
			switch (Params.Cmxr.Configuration.ControllerInterface.GetValue(ServiceProvider))
			{
				case Enums.ControllerInterface.IOProfibus:
				case Enums.ControllerInterface.Profibus:
					programTable.DataSource = Params.Runtime.ProgramIndexProfibus.Fullname;
					break;
				default:
					programTable.DataSource = Params.Runtime.ProgramIndexDefault.Fullname;
					break;
			}
			UpdateProgramIndex();
			UpdateProgramTableSize();
			// invalidate variable after use
			Params.Runtime.ProgramTableChanged.SetValue(ServiceProvider, false);
		}

		/// <summary>
		/// Updates the comment variable of the given index.
		/// </summary>
		/// <param name="index">Index of the <c>Comment</c> variable to update.</param>
		private void UpdateComment(int index)
		{
			string projectName = ProgramList[index]["ProjectName"].Value.StringValue;
			string programName = ProgramList[index]["ProgramName"].Value.StringValue;
			string comment = "";
			if (projectName != null && programName != null && projectName.Length > 0 && programName.Length > 0)
				comment = ProjectManager.GetProgramDescription(ServiceProvider, projectName, programName);
			ProgramIndex[index]["Comment"].Value = comment;
		}

		/// <summary>
		/// Gets the combo box at specified position in program table if it exists.
		/// </summary>
		/// <param name="row">Row of the cell.</param>
		/// <param name="column">Column of the cell.</param>
		/// <returns>Combo box at specified position or null.</returns>
		private Zallevia.EditorSDK.Forms.ComboBox GetComboBoxAtPosition(int row, int column)
		{
			SourceGrid2.Position position = new SourceGrid2.Position(row, column);
			SourceGrid2.GridSubPanel panel = programTable.PanelAtPosition(position);
			DModelComboBox dataModel = (DModelComboBox)programTable.GetCell(position).DataModel;
			if (dataModel != null)
			{
				dataModel.AttachEditorControl(panel);
				return dataModel.GetEditorComboBox(panel);
			}
			else
				return null;
		}

		/// <summary>
		/// Sets locked value of cells to given value.
		/// </summary>
		/// <param name="index">Index of the row.</param>
		/// <param name="locked">New locked value.</param>
		private void SetDataCellsLocked(int index, bool locked)
		{
			((DataCell)programTable[index + 1, 2]).Locked = locked;
			((DataCell)programTable[index + 1, 3]).Locked = locked;
		}

		/// <summary>
		/// Checks if the given text exists in the given enum.
		/// </summary>
		/// <param name="paraEnum">Enum to check.</param>
		/// <param name="text">Text to check.</param>
		/// <returns>True if text entry exists; otherwise false.</returns>
		private bool EnumEntriesContains(ParaEnum paraEnum, string text)
		{
			foreach (string enumText in paraEnum.Texts)
				if (enumText.ToLower().Equals(text.ToLower()))
					return true;
			return false;
		}
		
		/// <summary>
		/// Gets the enum value by internal text name.
		/// </summary>
		/// <param name="paraEnum">Enum to check.</param>
		/// <param name="text">Internal enum text name.</param>
		/// <returns>The corresponding value or -1.</returns>
		private int EnumEntriesGetValue(ParaEnum paraEnum, string text)
		{
			foreach (string enumText in paraEnum.Texts)
				if (enumText.ToLower().Equals(text.ToLower()))
					return paraEnum.GetValue(enumText);
			return -1;
		}

		/// <summary>
		/// Updates the table size and scrollbars.
		/// </summary>
		private void UpdateProgramTableSize()
		{
			// Update index column numbering
			for (int i = 0; i < ProgramIndex.Count; ++i)
				programTable[i + 1, 0].Value = i + 1;
			if (ProgramIndex.Count == 255)
			{
				Resize -= ProgramTablePanel_Resize;
				panelProgramTable.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
				ResizeProgramTable();
			}
			else
			{
				Resize -= ProgramTablePanel_Resize;
				Resize += ProgramTablePanel_Resize;
				panelProgramTable.Anchor = AnchorStyles.Top | AnchorStyles.Left;
				ResizeProgramTable();
			}
		}

		/// <summary>
		/// Resizes the program table.
		/// </summary>
		private void ResizeProgramTable()
		{
			int totalHeight = programTable.Rows[0].Height * (ProgramIndex.Count + 1) + 2;
			int availableHeight = Math.Min(totalHeight, Height - 84);
			programTable.Height = availableHeight;
			panelProgramTable.Height = availableHeight;
		}

		/// <summary>
		/// Auto fills the given combo box with a text corresponding to the new character.
		/// </summary>
		/// <param name="comboBox">The combo box to fill.</param>
		/// <param name="keyChar">The new character.</param>
		/// <returns>True if the combo box was filled; otherwise false.</returns>
		static private bool AutoFillComboBox(Zallevia.EditorSDK.Forms.ComboBox comboBox, string keyChar)
		{
			string prefix = comboBox.Text.Substring(0, comboBox.SelectionStart) + keyChar;
			int index = comboBox.FindString(prefix);
			if (index != -1)
			{
				comboBox.SelectedIndex = index;
				comboBox.Select(prefix.Length, comboBox.Text.Length - prefix.Length);
				return true;
			}
			else return false;
		}

		/// <summary>
		/// Fills the program table with valid entries.
		/// </summary>
		private void AutoFillProgramEntries()
		{
			int index = 0;
			ProjectManager.Project[] projects = ProjectManager.ListAllProjects(ServiceProvider);
			foreach (ProjectManager.Project project in projects)
			{
				ProjectManager.Program[] programs = ProjectManager.ListAllPrograms(ServiceProvider, project.Name);
				foreach (ProjectManager.Program program in programs)
				{
					ProgramList[index]["ProjectName"].Value = project.Name;
					ProgramList[index]["ProgramName"].Value = program.Name;
					++index;
					if (index == ProgramList.Count)
						return;
				}
			}
		}

		/// <summary>
		/// Reads out the copy values for the cut&amp;paste command from the program table for the selected cells.
		/// </summary>
		private void CopyProgramEntry()
		{
			ArrayVar copyPasteVector = ServiceProvider.GlobalVariables[Params.Cmxr.ProgramList.Fullname] as ArrayVar;
			int currentIndex = currentSelection.DataCells[0].Row - 1;
			string clipboardXYZ = "";
			if (currentSelection.DataCells.Length > 1)
			{
				clipboardXYZ += copyPasteVector[currentIndex]["ProjectName"].Value.StringValue;
				clipboardXYZ += "\t";
				clipboardXYZ += copyPasteVector[currentIndex]["ProgramName"].Value.StringValue;
			}
			else if (currentSelection.DataCells[0].Column == 1)
				clipboardXYZ += copyPasteVector[currentIndex]["ProjectName"].Value.StringValue;
			else if (currentSelection.DataCells[0].Column == 2)
				clipboardXYZ += copyPasteVector[currentIndex]["ProgramName"].Value.StringValue;
			Clipboard.SetDataObject(clipboardXYZ);
		}

		/// <summary>
		/// Sets the program table entry in the selected row to undefined.
		/// </summary>
		private void DeleteProgramEntry()
		{
			int index = ((SourceGrid2.Selection)programTable.Selection).GetCells()[0].Row - 1;
			Variable activeVectorZeile = ProgramIndex[index];
			foreach (DataCell cell in currentSelection.DataCells)
			{
				if (cell.Column == 1)
				{
					activeVectorZeile["ProjectName"].Value = -1;
					OnProjectValueChanged(index);
					break;
				}
				if (cell.Column == 2)
				{
					activeVectorZeile["ProgramName"].Value = -1;
					OnProgramValueChanged(index);
					break;
				}
			}
		}

		/// <summary>
		/// Pastes the clipboard to the selected cell depending on the currently saved clipboard format.
		/// </summary>
		public void PasteProgramEntry()
		{
			if (!currentSelection.IsValidClipboardForPaste()) return;
			if (!Clipboard.GetDataObject().GetDataPresent(DataFormats.Text)) return;
			string text = Clipboard.GetDataObject().GetData(DataFormats.Text) as string;
			string[] splittedText = new string[] {text};
			if (currentSelection.EntireRowSelected)
				splittedText = text.Split('\t');
			for (int i = 0; i < currentSelection.DataCells.Length; ++i)
			{
				DataCell cell = currentSelection.DataCells[i];
				if (cell.Column <= 2)
				{
					try
					{
						cell.Value = EnumEntriesGetValue(cell.Variable.EnumEntries, splittedText[i]);
					}
					catch (ParaException)
					{
						// Text is invalid
						cell.Value = -1;
					}
					finally
					{
						if (cell.Column == 1) OnProjectValueChanged(cell.Row - 1);
						if (cell.Column == 2) OnProgramValueChanged(cell.Row - 1);
					}
				}
			}
		}

		#endregion
	}
}
