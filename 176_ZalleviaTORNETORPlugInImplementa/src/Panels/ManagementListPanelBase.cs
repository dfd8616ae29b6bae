/*
 * A base panel that lists named entries, either projects or programs, in a grid backed by
 * tableDataVar. It shows the selected entry's name and description in a read-only box, with
 * buttons to create, open, edit, remove, upload, download, import and export entries. Subclasses
 * fill the list by overriding Initialize and calling AddListEntry, and they supply the virtual
 * Send*Command and transfer hooks that the buttons call. InitSP binds the grid and listens to the
 * online and compile flags, while OnSelection registers command handlers that reload the list
 * until OnDeselection removes them. Two separate routines set button state: UpdateDialog follows
 * the selected row, and UpdateButtonState follows the online and compile flags.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Globalization;

using Zallevia.Common.Translation;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Forms.Grid;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.Dialog;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Forms;

using SourceGrid2.Cells;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Panels
{
	/// <summary>
	/// Row selection is tracked twice: selectedRow is a data index, and the grid's focus row is
	/// used for the transfer buttons.
	/// </summary>
	public class ManagementListPanelBase : DrivesMainPage
	{
		private System.ComponentModel.IContainer components;
		private SDataGrid table;
		private Zallevia.EditorSDK.Forms.GroupBox groupBoxProperties;
		private Zallevia.EditorSDK.Forms.Label labelName;
		private Zallevia.EditorSDK.Forms.Label labelDescription;
		private Zallevia.EditorSDK.Forms.Button buttonOpen;
		private Zallevia.EditorSDK.Forms.Button buttonEdit;
		private Zallevia.EditorSDK.Forms.Button buttonRemove;
		private Zallevia.EditorSDK.Forms.Button buttonNew;
		private TextBoxColumnStyle columnName;
		private TextBoxColumnStyle columnCreated;
		private TextBoxColumnStyle columnUpdated;
		private Zallevia.EditorSDK.Forms.TextBox textBoxName;
		private Zallevia.EditorSDK.Forms.TextBox textBoxDescription;
		/// <summary>
		/// Set by subclasses. The message key is translated and its "{0}" is replaced with the
		/// entry name, while the title key goes to the message box as it is.
		/// </summary>
		private string removeDialogTitleTranslationKey;
		private string removeDialogMessageTranslationKey;

		/// <summary>
		/// These properties let subclasses set button and group box captions through the controls'
		/// own translation keys.
		/// </summary>
		protected string NewButtonTranslationKey 
		{ 
			get { return this.buttonNew.TranslationKey; } 
			set { this.buttonNew.TranslationKey = value; } 
		}

		protected string OpenButtonTranslationKey
		{
			get { return this.buttonOpen.TranslationKey; } 
			set { this.buttonOpen.TranslationKey = value; } 
		}

		protected string RemoveButtonTranslationKey 
		{ 
			get { return this.buttonRemove.TranslationKey; } 
			set { this.buttonRemove.TranslationKey = value; } 
		}

		protected string PropertiesTranslationKey
		{
			get { return this.groupBoxProperties.TransKey; } 
			set { this.groupBoxProperties.TransKey = value; } 
		}

		protected string RemoveDialogTitleTranslationKey	
		{
			get { return this.removeDialogTitleTranslationKey; }
			set { this.removeDialogTitleTranslationKey = value; }
		}

		protected string RemoveDialogMessageTranslationKey
		{
			get { return this.removeDialogMessageTranslationKey; }
			set { this.removeDialogMessageTranslationKey = value; }
		}

		protected string UploadDownloadGroupBoxTranslationKey
		{
			get { return this.groupBoxUploadDownload.TransKey; }
			set { this.groupBoxUploadDownload.TransKey = value; }
		}

		/// <summary>
		/// This is a zero-based index into tableDataVar, or -1 when no entry is selected. The
		/// matching grid row is selectedRow + 1, because grid row 0 is the column header.
		/// </summary>
		private int selectedRow = -1;
		/// <summary>
		/// Holds every name added through AddListEntry, in insertion order, and is handed to the
		/// creation dialog. Initialize clears it together with the table.
		/// </summary>
		private ArrayList existingNames;
		/// <summary>
		/// Serves as the grid's data source. Each item has Name, Created, Updated and Description
		/// fields, but only the first three are bound to columns.
		/// </summary>
		private ArrayVar tableDataVar;
		/// <summary>
		/// While true, Edit and Remove stay disabled for an entry named "_global", compared
		/// case-insensitively.
		/// </summary>
		private bool protectGlobal = true;

        protected ArrayVar projectDescriptions;
        protected ArrayVar programDescriptions;

		private Zallevia.EditorSDK.Forms.GroupBox groupBoxUploadDownload;
		private Zallevia.EditorSDK.Forms.Button buttonUpload;
		private Zallevia.EditorSDK.Forms.Button buttonDownload;
		private Zallevia.EditorSDK.Forms.Button buttonExport;
		private Zallevia.EditorSDK.Forms.Button buttonImport;

		public ManagementListPanelBase()
		{
			// Required for Designer support
			this.InitializeComponent();
			// These keys are set after InitializeComponent because the designer assigns
			// placeholder text and null keys.
			this.labelName.TranslationKey = "ProjectListControl_LabelName";
			this.labelDescription.TranslationKey = "ProjectListControl_LabelDescription";
			this.buttonEdit.TranslationKey = "ProjectListControl_ButtonEdit";
			this.groupBoxUploadDownload.TransKey = "ProgramSetsUploadDownloadBox";
			this.buttonUpload.TranslationKey = "ProgramTableUpload";
			this.buttonDownload.TranslationKey = "ProgramTableDownload";
			this.buttonImport.TranslationKey = "ProgramTableImport";
			this.buttonExport.TranslationKey = "ProgramTableExport";
			
			// The table and the New button use their control names as help bookmarks, and the
			// other controls use fixed keys.
			this.table.HelpInfo.Bookmark = this.table.Name;
			this.buttonOpen.HelpInfo.Bookmark = "ProjectListControl_ButtonOpen";
			this.buttonEdit.HelpInfo.Bookmark = "ProjectListControl_ButtonEdit";
			this.buttonRemove.HelpInfo.Bookmark = "ProjectListControl_ButtonRemove";
			this.buttonNew.HelpInfo.Bookmark = this.buttonNew.Name;
			this.textBoxName.HelpInfo.Bookmark = "ProjectListControl_LabelName";
			this.textBoxDescription.HelpInfo.Bookmark = "ProjectListControl_LabelDescription";
			this.buttonUpload.HelpInfo.Bookmark = "ProgramTableUpload";
			this.buttonDownload.HelpInfo.Bookmark = "ProgramTableDownload";
			this.buttonImport.HelpInfo.Bookmark = "ProgramTableImport";
			this.buttonExport.HelpInfo.Bookmark = "ProgramTableExport";

			this.table.HighlightSelColHeader = false;
			this.table.HighlightSelRowHeader = false;

			// The designer's plain captions are replaced here with translation keys.
			this.columnCreated.Caption = "ProjectListControl_ColumnCreatedAt";
			this.columnUpdated.Caption = "ProjectListControl_ColumnLastUpdated";

			// This builds the row schema. Description is stored so the properties box and the edit
			// dialog can show it, even though no column displays it.
			ComplexVar datatable = new ComplexVar("Item");
			datatable.Add(new SimpleVar(typeof(string), "Name"));
			datatable.Add(new SimpleVar(typeof(string), "Created")); 
			datatable.Add(new SimpleVar(typeof(string), "Updated"));
			datatable.Add(new SimpleVar(typeof(string), "Description"));

			this.tableDataVar = new ArrayVar("tableDataVar", datatable);
			this.existingNames = new ArrayList();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(this.components != null)
				{
					this.components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.table = new Zallevia.EditorSDK.Forms.Grid.SDataGrid();
			this.columnName = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
			this.columnCreated = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
			this.columnUpdated = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
			this.groupBoxProperties = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
			this.textBoxDescription = new Zallevia.EditorSDK.Forms.TextBox();
			this.textBoxName = new Zallevia.EditorSDK.Forms.TextBox();
			this.labelDescription = new Zallevia.EditorSDK.Forms.Label();
			this.labelName = new Zallevia.EditorSDK.Forms.Label();
			this.buttonEdit = new Zallevia.EditorSDK.Forms.Button();
			this.buttonOpen = new Zallevia.EditorSDK.Forms.Button();
			this.buttonRemove = new Zallevia.EditorSDK.Forms.Button();
			this.buttonNew = new Zallevia.EditorSDK.Forms.Button();
			this.groupBoxUploadDownload = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
			this.buttonDownload = new Zallevia.EditorSDK.Forms.Button();
			this.buttonUpload = new Zallevia.EditorSDK.Forms.Button();
			this.buttonExport = new Zallevia.EditorSDK.Forms.Button();
			this.buttonImport = new Zallevia.EditorSDK.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.table)).BeginInit();
			this.groupBoxProperties.SuspendLayout();
			this.groupBoxUploadDownload.SuspendLayout();
			this.SuspendLayout();
			// 
			// table
			// 
			this.table.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.table.ColumnScaleMode = Zallevia.EditorSDK.Forms.Grid.ColScaleModes.Fix;
			this.table.ColumnStyles.AddRange(new Zallevia.EditorSDK.Forms.Grid.ColumnStyle[] {
																							  this.columnName,
																							  this.columnCreated,
																							  this.columnUpdated});
			this.table.ContextMenuStyle = SourceGrid2.ContextMenuStyle.None;
			this.table.FixedColumns = 3;
			this.table.GridToolTipActive = true;
			this.table.Location = new System.Drawing.Point(8, 16);
			this.table.Name = "table";
			this.table.RowHeaderColumn.Width = 25;
			this.table.SelectionMode = SourceGrid2.GridSelectionMode.Row;
			this.table.Size = new System.Drawing.Size(448, 192);
			this.table.SpecialKeys = SourceGrid2.GridSpecialKeys.Default;
			this.table.TabIndex = 0;
			this.table.DoubleClick += new System.EventHandler(this.table_DoubleClick);
			// 
			// columnName
			// 
			this.columnName.Caption = "Name";
			this.columnName.Editable = false;
			this.columnName.MappingName = "Name";
			this.columnName.Translate = true;
			this.columnName.Width = 205;
			// 
			// columnCreated
			// 
			this.columnCreated.Caption = "Created";
			this.columnCreated.Editable = false;
			this.columnCreated.MappingName = "Created";
			this.columnCreated.Translate = true;
			this.columnCreated.Width = 100;
			// 
			// columnUpdated
			// 
			this.columnUpdated.Caption = "Updated";
			this.columnUpdated.Editable = false;
			this.columnUpdated.MappingName = "Updated";
			this.columnUpdated.Width = 100;
			// 
			// groupBoxProperties
			// 
			this.groupBoxProperties.ComponentsEnabled = true;
			this.groupBoxProperties.Controls.Add(this.textBoxDescription);
			this.groupBoxProperties.Controls.Add(this.textBoxName);
			this.groupBoxProperties.Controls.Add(this.labelDescription);
			this.groupBoxProperties.Controls.Add(this.labelName);
			this.groupBoxProperties.Controls.Add(this.buttonEdit);
			this.groupBoxProperties.Location = new System.Drawing.Point(8, 216);
			this.groupBoxProperties.Name = "groupBoxProperties";
			this.groupBoxProperties.Size = new System.Drawing.Size(448, 120);
			this.groupBoxProperties.TabIndex = 1;
			this.groupBoxProperties.TabStop = false;
			this.groupBoxProperties.Text = "groupBoxProperties";
			this.groupBoxProperties.TransKey = null;
			// 
			// textBoxDescription
			// 
			this.textBoxDescription.Location = new System.Drawing.Point(116, 48);
			this.textBoxDescription.Multiline = true;
			this.textBoxDescription.Name = "textBoxDescription";
			this.textBoxDescription.ReadOnly = true;
			this.textBoxDescription.Size = new System.Drawing.Size(324, 64);
			this.textBoxDescription.TabIndex = 2;
			this.textBoxDescription.TabStop = false;
			// 
			// textBoxName
			// 
			this.textBoxName.Location = new System.Drawing.Point(116, 20);
			this.textBoxName.Name = "textBoxName";
			this.textBoxName.ReadOnly = true;
			this.textBoxName.Size = new System.Drawing.Size(324, 20);
			this.textBoxName.TabIndex = 1;
			this.textBoxName.TabStop = false;
			// 
			// labelDescription
			// 
			this.labelDescription.Location = new System.Drawing.Point(8, 48);
			this.labelDescription.Name = "labelDescription";
			this.labelDescription.TabIndex = 1;
			this.labelDescription.Text = "labelDescription";
			this.labelDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelName
			// 
			this.labelName.Location = new System.Drawing.Point(8, 20);
			this.labelName.Name = "labelName";
			this.labelName.TabIndex = 0;
			this.labelName.Text = "labelName";
			this.labelName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// buttonEdit
			// 
			this.buttonEdit.Enabled = false;
			this.buttonEdit.Location = new System.Drawing.Point(12, 88);
			this.buttonEdit.MouseDownCommand = null;
			this.buttonEdit.MouseUpCommand = null;
			this.buttonEdit.Name = "buttonEdit";
			this.buttonEdit.Size = new System.Drawing.Size(88, 23);
			this.buttonEdit.TabIndex = 0;
			this.buttonEdit.Text = "buttonEdit";
			this.buttonEdit.Click += new System.EventHandler(this.buttonEdit_Click);
			// 
			// buttonOpen
			// 
			this.buttonOpen.Enabled = false;
			this.buttonOpen.Location = new System.Drawing.Point(144, 344);
			this.buttonOpen.MouseDownCommand = null;
			this.buttonOpen.MouseUpCommand = null;
			this.buttonOpen.Name = "buttonOpen";
			this.buttonOpen.Size = new System.Drawing.Size(120, 23);
			this.buttonOpen.TabIndex = 3;
			this.buttonOpen.Text = "buttonOpen";
			this.buttonOpen.Click += new System.EventHandler(this.buttonOpen_Click);
			// 
			// buttonRemove
			// 
			this.buttonRemove.Enabled = false;
			this.buttonRemove.Location = new System.Drawing.Point(336, 344);
			this.buttonRemove.MouseDownCommand = null;
			this.buttonRemove.MouseUpCommand = null;
			this.buttonRemove.Name = "buttonRemove";
			this.buttonRemove.Size = new System.Drawing.Size(120, 23);
			this.buttonRemove.TabIndex = 4;
			this.buttonRemove.Text = "buttonRemove";
			this.buttonRemove.Click += new System.EventHandler(this.buttonRemove_Click);
			// 
			// buttonNew
			// 
			this.buttonNew.Location = new System.Drawing.Point(16, 344);
			this.buttonNew.MouseDownCommand = null;
			this.buttonNew.MouseUpCommand = null;
			this.buttonNew.Name = "buttonNew";
			this.buttonNew.Size = new System.Drawing.Size(120, 23);
			this.buttonNew.TabIndex = 2;
			this.buttonNew.Text = "buttonNew";
			this.buttonNew.Click += new System.EventHandler(this.buttonNew_Click);
			// 
			// groupBoxUploadDownload
			// 
			this.groupBoxUploadDownload.ComponentsEnabled = true;
			this.groupBoxUploadDownload.Controls.Add(this.buttonExport);
			this.groupBoxUploadDownload.Controls.Add(this.buttonImport);
			this.groupBoxUploadDownload.Controls.Add(this.buttonDownload);
			this.groupBoxUploadDownload.Controls.Add(this.buttonUpload);
			this.groupBoxUploadDownload.Location = new System.Drawing.Point(464, 216);
			this.groupBoxUploadDownload.Name = "groupBoxUploadDownload";
			this.groupBoxUploadDownload.Size = new System.Drawing.Size(128, 160);
			this.groupBoxUploadDownload.TabIndex = 5;
			this.groupBoxUploadDownload.TabStop = false;
			this.groupBoxUploadDownload.Text = "groupBoxUploadDownload";
			this.groupBoxUploadDownload.TransKey = null;
			// 
			// buttonDownload
			// 
			this.buttonDownload.Location = new System.Drawing.Point(8, 56);
			this.buttonDownload.MouseDownCommand = null;
			this.buttonDownload.MouseUpCommand = null;
			this.buttonDownload.Name = "buttonDownload";
			this.buttonDownload.Size = new System.Drawing.Size(112, 23);
			this.buttonDownload.TabIndex = 1;
			this.buttonDownload.Text = "buttonDownload";
			this.buttonDownload.Click += new System.EventHandler(this.buttonDownload_Click);
			// 
			// buttonUpload
			// 
			this.buttonUpload.Location = new System.Drawing.Point(8, 24);
			this.buttonUpload.MouseDownCommand = null;
			this.buttonUpload.MouseUpCommand = null;
			this.buttonUpload.Name = "buttonUpload";
			this.buttonUpload.Size = new System.Drawing.Size(112, 23);
			this.buttonUpload.TabIndex = 0;
			this.buttonUpload.Text = "buttonUpload";
			this.buttonUpload.Click += new System.EventHandler(this.buttonUpload_Click);
			// 
			// buttonExport
			// 
			this.buttonExport.Command = null;
			this.buttonExport.Location = new System.Drawing.Point(8, 128);
			this.buttonExport.MouseDownCommand = null;
			this.buttonExport.MouseUpCommand = null;
			this.buttonExport.Name = "buttonExport";
			this.buttonExport.Size = new System.Drawing.Size(112, 23);
			this.buttonExport.TabIndex = 3;
			this.buttonExport.Text = "buttonExport";
			this.buttonExport.Click += new System.EventHandler(this.buttonExport_Click);
			// 
			// buttonImport
			// 
			this.buttonImport.Command = null;
			this.buttonImport.Location = new System.Drawing.Point(8, 96);
			this.buttonImport.MouseDownCommand = null;
			this.buttonImport.MouseUpCommand = null;
			this.buttonImport.Name = "buttonImport";
			this.buttonImport.Size = new System.Drawing.Size(112, 23);
			this.buttonImport.TabIndex = 2;
			this.buttonImport.Text = "buttonImport";
			this.buttonImport.Click += new System.EventHandler(this.buttonImport_Click);
			// 
			// ManagementListPanelBase
			// 
			this.Controls.Add(this.groupBoxUploadDownload);
			this.Controls.Add(this.table);
			this.Controls.Add(this.buttonNew);
			this.Controls.Add(this.groupBoxProperties);
			this.Controls.Add(this.buttonOpen);
			this.Controls.Add(this.buttonRemove);
			this.HelpInfo.Bookmark = "";
			this.HelpInfo.HelpFile = null;
			this.Name = "ManagementListPanelBase";
			this.Size = new System.Drawing.Size(1004, 638);
			((System.ComponentModel.ISupportInitialize)(this.table)).EndInit();
			this.groupBoxProperties.ResumeLayout(false);
			this.groupBoxUploadDownload.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Subclasses can clear this to allow editing and removing the "_global" entry.
		/// </summary>
		protected bool ProtectGlobal
		{
			get { return this.protectGlobal; }
			set { this.protectGlobal = value; }
		}

		protected string SelectedName
		{
			// Only meaningful while a row is selected, that is, when selectedRow is not -1.
			get { return this.tableDataVar[ this.selectedRow ][ "Name" ].Value.StringValue; }
		}



		/// <summary>
		/// The data source is bound before Initialize runs, so rows added there reach the grid
		/// whose RowsCount is read by UpdateRowHeader and SelectListEntry.
		/// </summary>
		protected override void InitSP()
		{
			base.InitSP ();

			// setup datagrid data source
			this.table.DataSource = this.tableDataVar;
			this.table.FocusRowEntered += new SourceGrid2.RowEventHandler( this.table_FocusRowEntered );
			this.table.Selection.SelectionChange += new SourceGrid2.SelectionChangeEventHandler( this.Selection_SelectionChange );

			// Register for changes of OnlineState and CompilerActive
			this.ServiceProvider.GlobalVariables[Constants.Params.Drives.Device.Status.Online.Fullname].ValueChanged += new EventHandler(this.OnlineStatus_ValueChanged);
			this.ServiceProvider.GlobalVariables[Constants.Params.Runtime.Gui.EnableCompileButton.Fullname].ValueChanged += new EventHandler(this.CompilerActive_ValueChanged);

			this.Initialize ();
			this.SelectFirstEntry ();
            this.UpdateButtonState();
		}

		/// <summary>
		/// Removes the focus handler and the global variable handlers added in InitSP before the
		/// base cleanup runs.
		/// </summary>
		protected override void CleanupSP ()
		{
			this.table.FocusRowEntered -= new SourceGrid2.RowEventHandler( this.table_FocusRowEntered );

			// Deregister for changes of OnlineState and CompilerActive
			this.ServiceProvider.GlobalVariables[Constants.Params.Drives.Device.Status.Online.Fullname].ValueChanged -= new EventHandler(this.OnlineStatus_ValueChanged);
			this.ServiceProvider.GlobalVariables[Constants.Params.Runtime.Gui.EnableCompileButton.Fullname].ValueChanged -= new EventHandler(this.CompilerActive_ValueChanged);

			base.CleanupSP ();
		}

        /// <summary>
        /// The same reload runs for all three commands registered in OnSelection.
        /// </summary>
        private void CommandEventHandler_ProjectsProgramsStatusChanged(string command, Zallevia.EditorSDK.CommandEventArgs e)
        {
            this.ReInitialize();
        }

		/// <summary>
		/// Handlers are registered only while the panel is selected, and the list is rebuilt each
		/// time the panel is shown.
		/// </summary>
		public override void OnSelection()
		{
			base.OnSelection ();

            this.ServiceProvider.RegCommandHandler("AfterUpload", new CommandEventHandler(CommandEventHandler_ProjectsProgramsStatusChanged));
            this.ServiceProvider.RegCommandHandler("ProjectsStatusChanged", new CommandEventHandler(CommandEventHandler_ProjectsProgramsStatusChanged));
            this.ServiceProvider.RegCommandHandler("ProgramsStatusChanged", new CommandEventHandler(CommandEventHandler_ProjectsProgramsStatusChanged));

            this.ReInitialize();
		}

        public override void OnDeselection()
        {
            // Each new delegate names the same instance and method, so it compares equal to the
            // delegate registered in OnSelection.
            this.ServiceProvider.UnregCommandHandler("AfterUpload", new CommandEventHandler(CommandEventHandler_ProjectsProgramsStatusChanged));
            this.ServiceProvider.UnregCommandHandler("ProjectsStatusChanged", new CommandEventHandler(CommandEventHandler_ProjectsProgramsStatusChanged));
            this.ServiceProvider.UnregCommandHandler("ProgramsStatusChanged", new CommandEventHandler(CommandEventHandler_ProjectsProgramsStatusChanged));
            base.OnDeselection();
        }

        /// <summary>
        /// Reloads the entries, selects the first one and refreshes both sets of button state.
        /// SelectListEntry already calls UpdateDialog before the last step.
        /// </summary>
        private void ReInitialize()
        {
            this.Initialize();
            this.SelectFirstEntry();
            this.UpdateButtonState();
            this.UpdateDialog();
        }

		public override bool IsCopyPossible ()
		{
			return false;
		}

		#region Buttons Callbacks

		private void buttonNew_Click(object sender, System.EventArgs e)
		{
			ProjectCreationForm.DialogMode mode;
			// The mode depends on the runtime type: a ProjectSelectionPanel adds projects, and
			// every other subclass adds programs.
			if(this is ProjectSelectionPanel)
				mode = ProjectCreationForm.DialogMode.AddProject;
			else
				mode = ProjectCreationForm.DialogMode.AddProgram;

			// The dialog receives the current names. The add command is sent only when a non-null
			// result comes back.
			ProjectCreationForm.CreationInfo info = ProjectCreationForm.ShowDialog(this.ServiceProvider, mode, this.existingNames);
			if	(info != null)
				this.SendAddCommand(info.Name, info.Description);
		}

		private void buttonOpen_Click(object sender, System.EventArgs e)
		{
			string name = this.tableDataVar[ this.selectedRow ][ "Name" ].Value.StringValue;
			this.SendOpenCommand(name);
		}

		private void buttonRemove_Click(object sender, System.EventArgs e)
		{
			string name = this.tableDataVar[ this.selectedRow ][ "Name" ].Value.StringValue;
			
            // Uses a plain Replace rather than String.Format, so other braces pass through. For
            // example, "Remove {0}?" with "Demo" becomes "Remove Demo?".
            string message = this.ServiceProvider.TransTable.Translate(this.removeDialogMessageTranslationKey).Replace("{0}", name);

			DialogResult result = Zallevia.TORNETOR.PlugInBase.Drives.Dialog.MessageBox.Show( this, this.ServiceProvider, message, this.removeDialogTitleTranslationKey, MessageBoxButtons.YesNo, MessageBoxIcon.Question );
			
		    // Only a Yes answer removes the entry.
		    if	(result== DialogResult.Yes)
				this.SendRemoveCommand(name);
		}

		/// <summary>
		/// Reuses the Add* dialog modes with the current name and description as initial values.
		/// The old name is passed along so the command can find the entry being renamed.
		/// </summary>
		private void buttonEdit_Click(object sender, System.EventArgs e)
		{
			string name = this.tableDataVar[this.selectedRow]["Name"].Value.StringValue;
			string description = this.tableDataVar[this.selectedRow]["Description"].Value.StringValue;

			ProjectCreationForm.DialogMode mode;
			if(this is ProjectSelectionPanel)
				mode = ProjectCreationForm.DialogMode.AddProject;
			else
				mode = ProjectCreationForm.DialogMode.AddProgram;

			ProjectCreationForm.CreationInfo info = ProjectCreationForm.ShowDialog(this.ServiceProvider, mode, this.existingNames, name, description );
			if	(info != null)
				this.SendEditCommand(name, info.Name, info.Description);
		}

		#endregion

		#region Datagrid events

		private void table_FocusRowEntered(object sender, SourceGrid2.RowEventArgs e)
		{
			// Grid row indices count the header row, so grid row 3 maps to data index 2.
			this.selectedRow = e.Row.Index - 1;
			this.UpdateDialog();
		}

		#endregion

		#region Commands to be send

		/// <param name="name"></param>
		/// <param name="description"></param>
		protected virtual void SendAddCommand(string name, string description )
		{
		}

		/// <param name="name"></param>
		/// <param name="newName"></param>
		/// <param name="description"></param>
		protected virtual void SendEditCommand(string name, string newName, string description)
		{
		}

		/// <param name="name"></param>
		protected virtual void SendOpenCommand(string name)
		{
		}

		/// <param name="name"></param>
		protected virtual void SendRemoveCommand(string name)
		{
		}

		#endregion

		/// <summary>
		/// These hooks back the upload box buttons, and their base versions do nothing.
		/// </summary>
		protected virtual void Upload()
		{
		}

        protected virtual void Download()
		{
		}

        protected virtual void Import()
		{
		}

		protected virtual void Export()
		{
		}

		/// <summary>
		/// Empties the table and the name list. Entries come back only through AddListEntry.
		/// </summary>
		protected virtual void Initialize()
		{
			this.tableDataVar.Clear();
			this.existingNames.Clear();	
		}

		/// <param name="name"></param>
		/// <param name="description"></param>
		protected void AddListEntry(string name, string description, string created, string updated)
		{
			// AddNew appends the row, and the name list grows in step, keeping both in the same
			// order.
			ComplexVar tableRow = (ComplexVar) this.tableDataVar.AddNew();
			tableRow["Name"].Value = name;
			tableRow["Description"].Value = description;
			tableRow["Created"].Value = created;
			tableRow["Updated"].Value = updated;
			this.existingNames.Add(name);
			// Renumbers the header column after each append.
			this.UpdateRowHeader();
		}

		protected void SelectFirstEntry()
		{
			this.SelectListEntry(0);
		}

		/// <summary>
		/// Looks up the name case-insensitively and falls back to the first entry when it is not
		/// found.
		/// </summary>
		protected void SelectEntry(string selectedName)
		{
			int index = this.IndexOfListEntry(selectedName);
			if	(index == -1)
				index = 0;

			this.SelectListEntry(index);
		}

		/// <param name="entryName"></param>
		/// <returns></returns>
		private int IndexOfListEntry(string entryName)
		{
			int result = -1;

			// Does a linear scan with an invariant-culture, case-insensitive comparison, and the
			// first match wins.
			for	(int i = 0; i < this.tableDataVar.Count; ++i)
			{
				ComplexVar temp = (ComplexVar) this.tableDataVar[i];
				if	(String.Compare(temp["Name"].Value.StringValue, entryName, true, CultureInfo.InvariantCulture) == 0)
				{
					result = i;
					break;
				}
			}
		
			return result;
		}

		/// <param name="index"></param>
		private void SelectListEntry(int index)
		{
			// The selection is cleared first so that nothing stays highlighted when the index is
			// out of range.
			this.table.Selection.Clear();
			// RowsCount includes the header row. With 2 entries, RowsCount is 3, so indexes 0 and
			// 1 are selected, while index 2, or index 0 in an empty list (RowsCount 1), gives -1.
			if	(this.table.RowsCount > index + 1)
			{
				this.table.Selection.SetFocusPosition(new SourceGrid2.Position(index + 1, 0));
				this.selectedRow = index;
			}
			else
				this.selectedRow = -1;
      
			this.UpdateDialog();
		}

		private void UpdateRowHeader()
		{
			// Row 0 is the header row and column 0 the row header, so entries show 1, 2, 3 and so
			// on.
			for (int i = 1; i < this.table.RowsCount; i++)
				this.table[i, 0].Value = i;
		}

		private void UpdateDialog()
		{
			ComplexVar data;

			// With no selection, both text boxes are blanked.
			if	(this.selectedRow != -1)
			{
				data = (ComplexVar) this.tableDataVar[this.selectedRow];
				this.textBoxName.Text = data["Name"].Value.StringValue;
				this.textBoxDescription.Text = data["Description"].Value.StringValue;
			}
			else
			{
				this.textBoxName.Text = "";
				this.textBoxDescription.Text = "";
			}

			// Open works for any selected entry. Edit and Remove also require that ProtectGlobal
			// is off or the name is not "_global", so "_Global" stays locked as well.
			this.buttonOpen.Enabled = (this.selectedRow != -1);
			this.buttonEdit.Enabled = 
				this.buttonRemove.Enabled = 
				(this.selectedRow != -1) && ((ProtectGlobal == false)
				|| !this.textBoxName.Text.ToLower(CultureInfo.InvariantCulture).Equals("_global"));
		}

		#region Functions to handle changes in the state of the application

		/// <param name="sender"></param>
		/// <param name="e"></param>
		void OnlineStatus_ValueChanged(object sender, System.EventArgs e)
		{
			this.UpdateButtonState();
		}

		/// <param name="sender"></param>
		/// <param name="e"></param>
		void CompilerActive_ValueChanged(object sender, System.EventArgs e)
		{
			this.UpdateButtonState();
		}

		/// <param name="sender"></param>
		/// <param name="e"></param>
		void Selection_SelectionChange(object sender, SourceGrid2.SelectionChangeEventArgs e)
		{
			// A selection change alters the grid's focus row, which gates Download and Export.
			this.UpdateButtonState();
		}

		void UpdateButtonState()
		{
            // ServiceProvider can be null before the panel is initialised, and in that case the
            // buttons keep their current state.
            if (this.ServiceProvider != null)
            {
                // Enable / disable buttons depending on the online state, the focused row and the compiler state
                bool online = Constants.Params.Drives.Device.Status.Online.GetValue(this.ServiceProvider);

                // Focus is read from the grid selection, not from selectedRow.
                bool focus = table.Selection.FocusRow != null;
                bool compileActive = Constants.Params.Runtime.Gui.EnableCompileButton.GetValue(this.ServiceProvider);
                // Every transfer button needs an active compiler. Upload and Download also need
                // the device online, and Download and Export need a focused row.
                this.buttonUpload.Enabled = (online && compileActive);
                this.buttonDownload.Enabled = (online && focus && compileActive);
                this.buttonImport.Enabled = compileActive;
                this.buttonExport.Enabled = (focus && compileActive);
            }
		}

		#endregion

		#region Button callbacks

		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void buttonUpload_Click(object sender, System.EventArgs e)
		{
			this.Upload();
		}

        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonDownload_Click(object sender, System.EventArgs e)
		{
			this.Download();
		}

        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonImport_Click(object sender, System.EventArgs e)
		{
			this.Import();
		}

		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void buttonExport_Click(object sender, System.EventArgs e)
		{
			this.Export();
		}

		#endregion

        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void table_DoubleClick(object sender, System.EventArgs e)
		{
			// Uses the position of the last mouse press. Only a row header or a data cell opens
			// the entry, so double-clicking a column header does nothing.
			SourceGrid2.Position p = table.MouseDownPosition;
			if (p.IsEmpty() == false)
			{
				ICellVirtual cell = table.GetCell( p );
				if	(cell != null)
				{
					if	(cell is SourceGrid2.Cells.Real.RowHeader || cell is DataCell)
					{
						// Reads selectedRow, which the focus change from the click has already
						// set.
						string name = this.tableDataVar[ this.selectedRow ][ "Name" ].Value.StringValue;
						this.SendOpenCommand(name);
					}
				}
			}
		}
	}
}
