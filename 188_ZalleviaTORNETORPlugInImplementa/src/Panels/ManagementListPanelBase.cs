/*
 * Base panel that lists named entries in a grid and shows the focused entry's name, description
 * and encryption flag in a read-only properties box. Each row carries a name, encryption flag,
 * created and updated strings and a description, and tableDataVar is the grid's data source.
 * Subclasses fill the list by overriding Initialize and calling AddListEntry, and supply the
 * commands behind New, Edit, Open, Remove, Upload, Download, Import and Export. InitSP binds the
 * grid, hooks parameter events and builds the first list, and while the page is selected three
 * service commands rebuild it through ReInitialize. selectedRow, the zero-based data index of the
 * focused row or -1, links the grid focus to every handler that reads row data.
 */
#region Using Directives

using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Windows.Forms;

using Zallevia.Common;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Forms.Grid;

using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.VariableGroups;
using Zallevia.TORNETOR.PlugInBase.Drives.Dialog;

using CodesysAccess;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Forms;

using SourceGrid2;

using Button = Zallevia.EditorSDK.Forms.Button;
using CheckBox = Zallevia.EditorSDK.Forms.CheckBox;
using GroupBox = Zallevia.EditorSDK.Forms.GroupBox;
using Label = Zallevia.EditorSDK.Forms.Label;
using MessageBox = Zallevia.TORNETOR.PlugInBase.Drives.Dialog.MessageBox;
using TextBox = Zallevia.EditorSDK.Forms.TextBox;

#endregion

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Panels
{
    /// <summary>
    /// Derived panels change the captions through the translation-key properties and override the
    /// virtual hooks; on its own this class sends no commands.
    /// </summary>
    public class ManagementListPanelBase : CmxrMainPage
    {
        #region Construction

        /// <summary>
        /// The field names defined for each row, Name, Encrypt, Created, Updated and Description,
        /// are looked up as strings here, in AddListEntry and UpdateDialog, and must match the
        /// column MappingName values; renaming one breaks those lookups.
        /// </summary>
        public ManagementListPanelBase()
        {
            InitializeComponent();

            table.HighlightSelColHeader = false;
            table.HighlightSelRowHeader = false;

            ComplexVar data = new ComplexVar("Item");
            data.Add(new SimpleVar(typeof(string), "Name"));
            data.Add(new SimpleVar(typeof(bool), "Encrypt"));
            data.Add(new SimpleVar(typeof(string), "Created"));
            data.Add(new SimpleVar(typeof(string), "Updated"));
            data.Add(new SimpleVar(typeof(string), "Description"));

            // Only the row schema is fixed here; the array becomes the grid's data source in
            // InitSP, once the service provider is available.
            tableDataVar = new ArrayVar("tableDataVar", data);
            // Collects every name added through AddListEntry and is passed to the creation dialog
            // for both new and edited entries.
            existingNames = new ArrayList();
        }

        #endregion

        #region Properties

        /// <summary>
        /// These key properties write straight through to the control, so a subclass can set them
        /// at any point and the control holds the value.
        /// </summary>
        protected string NewButtonTranslationKey
        {
            get
            {
                return buttonNew.TranslationKey;
            }
            set
            {
                buttonNew.TranslationKey = value;
            }
        }

        protected string OpenButtonTranslationKey
        {
            get
            {
                return buttonOpen.TranslationKey;
            }
            set
            {
                buttonOpen.TranslationKey = value;
            }
        }

        protected string RemoveButtonTranslationKey
        {
            get
            {
                return buttonRemove.TranslationKey;
            }
            set
            {
                buttonRemove.TranslationKey = value;
            }
        }

        protected string PropertiesTranslationKey
        {
            get
            {
                return groupBoxProperties.TranslationKey;
            }
            set
            {
                groupBoxProperties.TranslationKey = value;
            }
        }

        /// <summary>
        /// Stored in a field and read only when Remove is clicked; the translated message may hold
        /// "{0}", which buttonRemove_Click replaces with the entry name.
        /// </summary>
        protected string RemoveDialogTitleTranslationKey
        {
            get
            {
                return removeDialogTitleTranslationKey;
            }
            set
            {
                removeDialogTitleTranslationKey = value;
            }
        }

        protected string RemoveDialogMessageTranslationKey
        {
            get
            {
                return removeDialogMessageTranslationKey;
            }
            set
            {
                removeDialogMessageTranslationKey = value;
            }
        }

        protected string UploadDownloadGroupBoxTranslationKey
        {
            get
            {
                return groupBoxUploadDownload.TranslationKey;
            }
            set
            {
                groupBoxUploadDownload.TranslationKey = value;
            }
        }

        /// <summary>
        /// Reads the Name field of tableDataVar[selectedRow], so a caller needs selectedRow to
        /// point at an existing row.
        /// </summary>
        protected string SelectedName
        {
            get
            {
                return tableDataVar[selectedRow]["Name"].Value.StringValue;
            }
        }

        /// <summary>
        /// Defaults to true; while set, UpdateDialog keeps Edit and Remove disabled for an entry
        /// named "_global" in any letter case.
        /// </summary>
        protected bool ProtectGlobal
        {
            get
            {
                return protectGlobal;
            }
            set
            {
                protectGlobal = value;
            }
        }

        /// <summary>
        /// Returns false here; an override returning true keeps the Encrypt column and checkbox
        /// whenever the encryption parameter is on, and lets them follow that parameter later.
        /// </summary>
        protected virtual bool SupportsEncryption
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// When true, Upload and Download stay disabled whatever the online state; Import and
        /// Export ignore it, and the new value takes effect at the next UpdateButtonState.
        /// </summary>
        protected bool UploadDownloadDisabled
        {
            get;
            set;
        }

        #endregion

        #region ServiceProvider handling

        /// <summary>
        /// Order matters here: the grid is bound to tableDataVar before Initialize adds rows, so
        /// the grid's row count already includes those rows when SelectFirstEntry checks it.
        /// </summary>
        protected override void InitSP()
        {
            base.InitSP();

            labelName.TranslationKey = Translations.ProjectListControlLabelName.ID;
            labelDescription.TranslationKey = Translations.ProjectListControlLabelDescription.ID;
            buttonEdit.TranslationKey = Translations.ProjectListControlButtonEdit.ID;

            groupBoxUploadDownload.TranslationKey = Translations.ProgramSetsUploadDownloadBox.ID;
            buttonUpload.TranslationKey = Translations.ProgramTableUpload.ID;
            buttonDownload.TranslationKey = Translations.ProgramTableDownload.ID;
            buttonImport.TranslationKey = Translations.ProgramTableImport.ID;
            buttonExport.TranslationKey = Translations.ProgramTableExport.ID;
            columnUpdated.Caption = Translations.ProjectListControlColumnLastUpdated.ID;

            checkBoxEncryption.TranslationKey = Translations.FtlEncryptionEncryptProject.ID;

            table.HelpInfo.Bookmark = table.Name;
            buttonOpen.HelpInfo.Bookmark = "ProjectListControl_ButtonOpen";
            buttonEdit.HelpInfo.Bookmark = Translations.ProjectListControlButtonEdit.ID;
            buttonRemove.HelpInfo.Bookmark = "ProjectListControl_ButtonRemove";
            buttonNew.HelpInfo.Bookmark = buttonNew.Name;

            textBoxName.HelpInfo.Bookmark = Translations.ProjectListControlLabelName.ID;
            textBoxDescription.HelpInfo.Bookmark = Translations.ProjectListControlLabelDescription.ID;

            buttonUpload.HelpInfo.Bookmark = Translations.ProgramTableUpload.ID;
            buttonDownload.HelpInfo.Bookmark = Translations.ProgramTableDownload.ID;
            buttonImport.HelpInfo.Bookmark = Translations.ProgramTableImport.ID;
            buttonExport.HelpInfo.Bookmark = Translations.ProgramTableExport.ID;

            // setup data source
            table.DataSource = tableDataVar;

            table.FocusRowEntered += new RowEventHandler(this.table_FocusRowEntered);
            table.Selection.SelectionChange += new SelectionChangeEventHandler(Selection_SelectionChange);

            // Online state and the compile-button flag both feed UpdateButtonState, so each change
            // re-evaluates the Upload, Download, Import and Export buttons.
            Params.Drives.Device.Status.Online.ValueChanged += new EventHandler(this.OnlineStatus_ValueChanged);
            Params.Runtime.Gui.EnableCompileButton.ValueChanged += new EventHandler(this.CompilerActive_ValueChanged);

            Initialize();
            SelectFirstEntry();

            UpdateButtonState();

            // The Encrypt column and checkbox are dropped when either the parameter is off or the
            // subclass has no encryption support; the change handler is attached only for
            // supporting subclasses, so only they can show the column again.
            if (!Params.Cmxr.FtlEncryption.EncryptionEnabled.Value || !SupportsEncryption)
            {
                table.ColumnStyles.Remove(columnEncrypt);
                checkBoxEncryption.Visible = false;
            }
            if (SupportsEncryption)
            {
                Params.Cmxr.FtlEncryption.EncryptionEnabled.ValueChanged += new EventHandler(this.EncryptionEnabled_ValueChanged);
            }

        }

        /// <summary>
        /// Index 1 puts the Encrypt column right after Name, the same place InitializeComponent
        /// gave it among Name, Encrypt and Updated.
        /// </summary>
        void EncryptionEnabled_ValueChanged(object sender, EventArgs e)
        {
            if (Params.Cmxr.FtlEncryption.EncryptionEnabled.Value)
            {
                table.ColumnStyles.Insert(1, columnEncrypt);
                checkBoxEncryption.Visible = true;
            }
            else
            {
                table.ColumnStyles.Remove(columnEncrypt);
                checkBoxEncryption.Visible = false;
            }
        }

        /// <summary>
        /// Detaches the handlers attached in InitSP before the base cleanup runs.
        /// </summary>
        protected override void CleanupSP()
        {
            table.FocusRowEntered -= new RowEventHandler(this.table_FocusRowEntered);
            Params.Drives.Device.Status.Online.ValueChanged -= new EventHandler(this.OnlineStatus_ValueChanged);
            Params.Runtime.Gui.EnableCompileButton.ValueChanged -= new EventHandler(this.CompilerActive_ValueChanged);
            Params.Cmxr.FtlEncryption.EncryptionEnabled.ValueChanged -= new EventHandler(this.EncryptionEnabled_ValueChanged);
            base.CleanupSP();
        }

        /// <summary>
        /// Serves all three registered commands; the command name and arguments are ignored and the
        /// whole list is rebuilt.
        /// </summary>
        private void CommandEventHandler_ProjectsProgramsStatusChanged(string command, CommandEventArgs e)
        {
            ReInitialize();
        }

        #endregion

        #region Selection handling

        /// <summary>
        /// The handlers are registered only while the page is selected, and ReInitialize then
        /// rebuilds the list so it matches the current state each time the page is shown.
        /// </summary>
        public override void OnSelection()
        {
            base.OnSelection();

            ServiceProvider.RegCommandHandler("AfterUpload", new CommandEventHandler(CommandEventHandler_ProjectsProgramsStatusChanged));

            ServiceProvider.RegCommandHandler("ProjectsStatusChanged", new CommandEventHandler(CommandEventHandler_ProjectsProgramsStatusChanged));
            ServiceProvider.RegCommandHandler("ProgramsStatusChanged", new CommandEventHandler(CommandEventHandler_ProjectsProgramsStatusChanged));
            ReInitialize();
        }

        public override void OnDeselection()
        {
            ServiceProvider.UnregCommandHandler("AfterUpload", new CommandEventHandler(CommandEventHandler_ProjectsProgramsStatusChanged));

            ServiceProvider.UnregCommandHandler("ProjectsStatusChanged", new CommandEventHandler(CommandEventHandler_ProjectsProgramsStatusChanged));
            ServiceProvider.UnregCommandHandler("ProgramsStatusChanged", new CommandEventHandler(CommandEventHandler_ProjectsProgramsStatusChanged));
            base.OnDeselection();
        }

    
        /// <summary>
        /// Runs the same steps as the end of InitSP plus UpdateDialog; the selection always returns
        /// to the first entry, so the entry chosen before a rebuild is not kept.
        /// </summary>
        private void ReInitialize()
        {
            Initialize();
            SelectFirstEntry();
            UpdateButtonState();
            UpdateDialog();

        }

        #endregion

        #region Clipboard handling

        /// <summary>
        /// Copy is never offered for this panel.
        /// </summary>
        public override bool IsCopyPossible()
        {
            return false;
        }

        #endregion

        #region Control event handlers

        /// <summary>
        /// The dialog mode depends on the runtime type: a ProjectSelectionPanel adds a project, any
        /// other subclass adds a program. A null result leaves everything unchanged; otherwise
        /// SendAddCommand gets the entered values and the list itself is not touched here.
        /// </summary>
        private void buttonNew_Click(object sender, EventArgs e)
        {
            ProjectCreationForm.DialogMode mode;
            if (this is ProjectSelectionPanel)
                mode = ProjectCreationForm.DialogMode.AddProject;
            else
                mode = ProjectCreationForm.DialogMode.AddProgram;

            ProjectCreationForm.CreationInfo createInfo = ProjectCreationForm.ShowDialog(ServiceProvider, mode, existingNames);
             if (createInfo != null)
             {
                 SendAddCommand(createInfo.Name, createInfo.Description,  createInfo.Encrypt);
             }
        }

        private void buttonOpen_Click(object sender, EventArgs e)
        {
            String projectName = tableDataVar[selectedRow]["Name"].Value.StringValue;
            SendOpenCommand(projectName);
        }

        /// <summary>
        /// String.Replace is used instead of String.Format, so braces in the translated text other
        /// than "{0}" cannot make formatting throw; the title is passed as a key, not as translated
        /// text.
        /// </summary>
        private void buttonRemove_Click(object sender, EventArgs e)
        {
            String projectName = tableDataVar[selectedRow]["Name"].Value.StringValue;

            // ensure that the translation is valid for appending errorText by replacing '{0}' with project name
            String append = ServiceProvider.TransTable.Translate(removeDialogMessageTranslationKey).Replace("{0}", projectName);

            DialogResult dlgRes = MessageBox.Show(this, ServiceProvider, append, removeDialogTitleTranslationKey, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dlgRes == DialogResult.Yes)
            {
                SendRemoveCommand(projectName);
            }
        }

        /// <summary>
        /// The current name is passed first so the subclass can find the entry being renamed; the
        /// dialog starts with the row's current name, description and flag.
        /// </summary>
        private void buttonEdit_Click(object sender, EventArgs e)
        {
            String projectName = tableDataVar[selectedRow]["Name"].Value.StringValue;
            bool projectEncrypt = tableDataVar[selectedRow]["Encrypt"].Value.BoolValue;
            String projectDescription = tableDataVar[selectedRow]["Description"].Value.StringValue;

            ProjectCreationForm.DialogMode mode;
            if (this is ProjectSelectionPanel)
                mode = ProjectCreationForm.DialogMode.EditProject;
            else
                mode = ProjectCreationForm.DialogMode.EditProgram;

            ProjectCreationForm.CreationInfo createInfo = ProjectCreationForm.ShowDialog(ServiceProvider, mode, existingNames, 
                                                                                            projectName, projectDescription, projectEncrypt);
            if (createInfo != null)
            {
                SendEditCommand(projectName, createInfo.Name, createInfo.Description, createInfo.Encrypt);
            }
        }

        /// <summary>
        /// Grid row 0 is the header, so grid row n maps to data index n - 1; for example, focusing
        /// grid row 3 selects tableDataVar[2].
        /// </summary>
        private void table_FocusRowEntered(object sender, RowEventArgs e)
        {
            selectedRow = e.Row.Index - 1;
            UpdateDialog();
        }


        /// <summary>
        /// Every hook from here down to Export is empty, so a subclass that does not override one
        /// makes its button do nothing.
        /// </summary>
        protected virtual void SendAddCommand(String name, string description, bool encrypt)
        {
        }

        protected virtual void SendEditCommand(String name, String newName, string description, bool encrypt)
        {
        }

        protected virtual void SendOpenCommand(String name)
        {
        }

        protected virtual void SendRemoveCommand(String name)
        {
        }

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


        #endregion

        #region Table handling

        /// <summary>
        /// An override that skips this call keeps the previous rows and names, so each rebuild
        /// would append duplicates.
        /// </summary>
        protected virtual void Initialize()
        {
            tableDataVar.Clear();
            existingNames.Clear();
        }

        /// <summary>
        /// AddNew appends one Item record to the bound array and its fields are filled by name; the
        /// name is recorded for the dialogs, then all row-header numbers are rewritten.
        /// </summary>
        protected void AddListEntry(String name, string description, bool encrypt, String created, String updated)
        {
            ComplexVar entry = (ComplexVar)tableDataVar.AddNew();

            entry["Name"].Value = name;
            entry["Encrypt"].Value = encrypt;
            entry["Description"].Value = description;
            entry["Created"].Value = created;
            entry["Updated"].Value = updated;

            existingNames.Add(name);

            UpdateRowHeader();
        }

        /// <summary>
        /// On an empty list SelectListEntry finds no row 1, so selectedRow becomes -1 and the
        /// properties box is cleared.
        /// </summary>
        protected void SelectFirstEntry()
        {
            SelectListEntry(0);
        }

        /// <summary>
        /// An unknown name falls back to the first entry: asking for "Demo" when no row has that
        /// name selects index 0.
        /// </summary>
        protected void SelectEntry(String selectedName)
        {
            int index = IndexOfListEntry(selectedName);
            if (index == -1)
            {
                index = 0;
            }
            SelectListEntry(index);
        }


        /// <summary>
        /// Linear search that returns the first case-insensitive match, so "MAIN" finds a row named
        /// "main", or -1 when no row matches.
        /// </summary>
        private int IndexOfListEntry(String entryName)
        {
            int index = -1; // indicator for no previously selected entry

            // find entry in table
            for (int i = 0; i < tableDataVar.Count; i++)
            {
                ComplexVar entry = (ComplexVar)tableDataVar[i];
                // Names are compared without regard to letter case.
                if (String.Equals(entry["Name"].Value.StringValue, entryName, StringComparison.InvariantCultureIgnoreCase))
                {
                    index = i;
                    break;
                }
            }
            return index;
        }

        /// <summary>
        /// The index is valid only when the grid has a row index + 1, because row 0 is the header:
        /// with 3 entries RowsCount is 4, so index 2 passes (4 &gt; 3) and index 3 gives
        /// selectedRow -1.
        /// </summary>
        private void SelectListEntry(int index)
        {
            table.Selection.Clear();

            // +1 for the header row
            if (table.RowsCount > (index + 1))
            {
                table.Selection.SetFocusPosition(new Position(index + 1, 0));

                selectedRow = index;
            }
            else
            {
                selectedRow = -1;
            }
            UpdateDialog();
        }


        /// <summary>
        /// Writes a 1-based running number into header column 0 of each data row, so grid row i
        /// shows i.
        /// </summary>
        private void UpdateRowHeader()
        {
            // ignore header row
            for (int i = 1; i < table.RowsCount; i++)
            {
                table[i, 0].Value = i;
            }
        }

        /// <summary>
        /// Shows the selected row's fields, or blanks when selectedRow is -1. Open needs only a
        /// selection; Edit and Remove also need the shown name, lowered with the invariant culture,
        /// to differ from "_global" while ProtectGlobal is set, so "_GLOBAL" is protected too.
        /// </summary>
        private void UpdateDialog()
        {
            if (selectedRow != -1)      // an entry in the table is selected
            {
                ComplexVar entry = (ComplexVar)tableDataVar[selectedRow];
                textBoxName.Text = entry["Name"].Value.StringValue;
                textBoxDescription.Text = entry["Description"].Value.StringValue;
                checkBoxEncryption.Checked = (bool)entry["Encrypt"].Value.BoolValue;
            }
            else                        // no entry selected
            {
                textBoxName.Text = "";
                textBoxDescription.Text = "";
                checkBoxEncryption.Checked = false;
            }

            buttonOpen.Enabled = (selectedRow == -1 ? false : true);
            buttonEdit.Enabled = buttonRemove.Enabled = 
                (selectedRow != -1) &&
                (!ProtectGlobal || (textBoxName.Text.ToLower(CultureInfo.InvariantCulture) != "_global"));
        }

        #endregion

        #region Upload/Download button handling

        /// <summary>
        /// Each of these three handlers only re-evaluates the Upload, Download, Import and Export
        /// buttons.
        /// </summary>
        private void OnlineStatus_ValueChanged(object sender, EventArgs e)
        {
            UpdateButtonState();
        }

        private void CompilerActive_ValueChanged(object sender, EventArgs e)
        {
            UpdateButtonState();
        }

        private void Selection_SelectionChange(object sender, SelectionChangeEventArgs e)
        {
            UpdateButtonState();
        }

        /// <summary>
        /// Does nothing while ServiceProvider is null. Row presence comes from the grid's focus
        /// row, not from selectedRow. For example, offline with a focused row and the compile flag
        /// on, only Import and Export are enabled.
        /// </summary>
        protected void UpdateButtonState()
        {
            if (ServiceProvider != null)
            {
                bool online = Params.Drives.Device.Status.Online.Value;
                bool rowSelected = table.Selection.FocusRow != null;
                bool compileActive = Params.Runtime.Gui.EnableCompileButton.Value; 

                buttonUpload.Enabled = online && compileActive && !UploadDownloadDisabled;
                buttonDownload.Enabled = online && rowSelected && compileActive && !UploadDownloadDisabled;
                
                buttonImport.Enabled = compileActive;
                buttonExport.Enabled = rowSelected && compileActive; 
            }
        }

        private void buttonUpload_Click(object sender, EventArgs e)
        {
            Upload();
        }

        private void buttonDownload_Click(object sender, EventArgs e)
        {
            Download();
        }

        private void buttonImport_Click(object sender, EventArgs e)
        {
            Import();
        }

        private void buttonExport_Click(object sender, EventArgs e)
        {
            Export();
        }

        #endregion

        /// <summary>
        /// Only a double-click on a row header or data cell opens an entry; column headers and
        /// empty space are ignored. The name comes from selectedRow, set when the row got focus,
        /// not from the clicked position.
        /// </summary>
        private void table_DoubleClick(object sender, EventArgs e)
        {
            Position pos = table.MouseDownPosition;
            if (!pos.IsEmpty())
            {
                SourceGrid2.Cells.ICellVirtual cell = table.GetCell(pos);
                if (cell != null)
                {
                    if (cell is SourceGrid2.Cells.Real.RowHeader ||
                        cell is Zallevia.EditorSDK.Forms.Grid.DataCell)
                    {
                        String projectName = tableDataVar[selectedRow]["Name"].Value.StringValue;
                        SendOpenCommand(projectName);
                    }
                }
            }
        }

        /// <summary>
        /// The designer container, which owns both group boxes, is disposed only on an explicit
        /// dispose, before the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds all controls; the Encrypt column is always created here and InitSP removes it
        /// when encryption does not apply. Every column is read-only and the grid selects whole
        /// rows.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.table = new Zallevia.EditorSDK.Forms.Grid.SDataGrid();
            this.columnName = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
            this.columnEncrypt = new Zallevia.EditorSDK.Forms.Grid.CheckBoxColumnStyle();
            this.columnUpdated = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
            this.groupBoxProperties = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.checkBoxEncryption = new Zallevia.EditorSDK.Forms.CheckBox();
            this.textBoxDescription = new Zallevia.EditorSDK.Forms.TextBox();
            this.textBoxName = new Zallevia.EditorSDK.Forms.TextBox();
            this.labelDescription = new Zallevia.EditorSDK.Forms.Label();
            this.labelName = new Zallevia.EditorSDK.Forms.Label();
            this.buttonEdit = new Zallevia.EditorSDK.Forms.Button();
            this.buttonOpen = new Zallevia.EditorSDK.Forms.Button();
            this.buttonRemove = new Zallevia.EditorSDK.Forms.Button();
            this.buttonNew = new Zallevia.EditorSDK.Forms.Button();
            this.groupBoxUploadDownload = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.buttonExport = new Zallevia.EditorSDK.Forms.Button();
            this.buttonImport = new Zallevia.EditorSDK.Forms.Button();
            this.buttonDownload = new Zallevia.EditorSDK.Forms.Button();
            this.buttonUpload = new Zallevia.EditorSDK.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.table)).BeginInit();
            this.groupBoxProperties.SuspendLayout();
            this.groupBoxUploadDownload.SuspendLayout();
            this.SuspendLayout();
            // 
            // table
            // 
            this.table.Autosort = false;
            this.table.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.table.ColumnScaleMode = Zallevia.EditorSDK.Forms.Grid.ColScaleModes.Linear;
            this.table.ColumnStyles.AddRange(new Zallevia.EditorSDK.Forms.Grid.ColumnStyle[] {
            this.columnName,
            this.columnEncrypt,
            this.columnUpdated});
            this.table.ContextMenuStyle = SourceGrid2.ContextMenuStyle.None;
            this.table.GridToolTipActive = true;
            this.table.Location = new System.Drawing.Point(8, 16);
            this.table.Name = "table";
            this.table.RowHeaderColumn.DataStyle.ToolTipText = null;
            this.table.RowHeaderColumn.HeaderStyle.ToolTipText = null;
            this.table.RowHeaderColumn.Width = 25;
            this.table.SelectionMode = SourceGrid2.GridSelectionMode.Row;
            this.table.Size = new System.Drawing.Size(582, 192);
            this.table.SmallImageList = null;
            this.table.SpecialKeys = SourceGrid2.GridSpecialKeys.Default;
            this.table.TabIndex = 0;
            this.table.DoubleClick += new System.EventHandler(this.table_DoubleClick);
            // 
            // columnName
            // 
            this.columnName.Caption = "Name";
            this.columnName.DataStyle.ToolTipText = null;
            this.columnName.Editable = false;
            this.columnName.HeaderStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleLeft;
            this.columnName.HeaderStyle.ToolTipText = null;
            this.columnName.MappingName = "Name";
            this.columnName.Translate = true;
            this.columnName.Width = 325;
            // 
            // columnEncrypt
            // 
            this.columnEncrypt.Caption = "Encrypt";
            this.columnEncrypt.DataStyle.ToolTipText = null;
            this.columnEncrypt.Editable = false;
            this.columnEncrypt.HeaderStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleLeft;
            this.columnEncrypt.HeaderStyle.ToolTipText = null;
            this.columnEncrypt.MappingName = "Encrypt";
            this.columnEncrypt.Translate = true;
            this.columnEncrypt.Width = 80;
            // 
            // columnUpdated
            // 
            this.columnUpdated.Caption = "Updated";
            this.columnUpdated.DataStyle.ToolTipText = null;
            this.columnUpdated.Editable = false;
            this.columnUpdated.HeaderStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleLeft;
            this.columnUpdated.HeaderStyle.ToolTipText = null;
            this.columnUpdated.MappingName = "Updated";
            this.columnUpdated.Width = 150;
            // 
            // groupBoxProperties
            // 
            this.groupBoxProperties.ComponentsEnabled = true;
            this.groupBoxProperties.Controls.Add(this.checkBoxEncryption);
            this.groupBoxProperties.Controls.Add(this.textBoxDescription);
            this.groupBoxProperties.Controls.Add(this.textBoxName);
            this.groupBoxProperties.Controls.Add(this.labelDescription);
            this.groupBoxProperties.Controls.Add(this.labelName);
            this.groupBoxProperties.Controls.Add(this.buttonEdit);
            this.groupBoxProperties.Location = new System.Drawing.Point(8, 216);
            this.groupBoxProperties.Name = "groupBoxProperties";
            this.groupBoxProperties.Size = new System.Drawing.Size(448, 151);
            this.groupBoxProperties.TabIndex = 1;
            this.groupBoxProperties.TabStop = false;
            this.groupBoxProperties.Text = "groupBoxProperties";
            this.groupBoxProperties.TranslationKey = null;
            // 
            // checkBoxEncryption
            // 
            this.checkBoxEncryption.CheckedVarLink = null;
            this.checkBoxEncryption.Enabled = false;
            this.checkBoxEncryption.Location = new System.Drawing.Point(116, 119);
            this.checkBoxEncryption.Name = "checkBoxEncryption";
            this.checkBoxEncryption.Size = new System.Drawing.Size(232, 23);
            this.checkBoxEncryption.TabIndex = 3;
            this.checkBoxEncryption.Text = "FTL Encryption";
            this.checkBoxEncryption.UseVisualStyleBackColor = true;
            // 
            // textBoxDescription
            // 
            this.textBoxDescription.BackColor = System.Drawing.SystemColors.Control;
            this.textBoxDescription.Location = new System.Drawing.Point(116, 48);
            this.textBoxDescription.Multiline = true;
            this.textBoxDescription.Name = "textBoxDescription";
            this.textBoxDescription.ReadOnly = true;
            this.textBoxDescription.Size = new System.Drawing.Size(324, 64);
            this.textBoxDescription.TabIndex = 2;
            this.textBoxDescription.TabStop = false;
            this.textBoxDescription.ValueVarLink = null;
            // 
            // textBoxName
            // 
            this.textBoxName.BackColor = System.Drawing.SystemColors.Control;
            this.textBoxName.Location = new System.Drawing.Point(116, 20);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.ReadOnly = true;
            this.textBoxName.Size = new System.Drawing.Size(324, 20);
            this.textBoxName.TabIndex = 1;
            this.textBoxName.TabStop = false;
            this.textBoxName.ValueVarLink = null;
            // 
            // labelDescription
            // 
            this.labelDescription.Location = new System.Drawing.Point(8, 48);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(100, 23);
            this.labelDescription.TabIndex = 1;
            this.labelDescription.Text = "labelDescription";
            this.labelDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelDescription.TextVarLink = null;
            // 
            // labelName
            // 
            this.labelName.Location = new System.Drawing.Point(8, 20);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(100, 23);
            this.labelName.TabIndex = 0;
            this.labelName.Text = "labelName";
            this.labelName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelName.TextVarLink = null;
            // 
            // buttonEdit
            // 
            this.buttonEdit.Command = null;
            this.buttonEdit.Enabled = false;
            this.buttonEdit.Location = new System.Drawing.Point(352, 119);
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
            this.buttonOpen.Command = null;
            this.buttonOpen.Enabled = false;
            this.buttonOpen.Location = new System.Drawing.Point(136, 373);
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
            this.buttonRemove.Command = null;
            this.buttonRemove.Enabled = false;
            this.buttonRemove.Location = new System.Drawing.Point(336, 373);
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
            this.buttonNew.Command = null;
            this.buttonNew.Location = new System.Drawing.Point(8, 373);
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
            this.groupBoxUploadDownload.Location = new System.Drawing.Point(462, 216);
            this.groupBoxUploadDownload.Name = "groupBoxUploadDownload";
            this.groupBoxUploadDownload.Size = new System.Drawing.Size(128, 151);
            this.groupBoxUploadDownload.TabIndex = 5;
            this.groupBoxUploadDownload.TabStop = false;
            this.groupBoxUploadDownload.Text = "groupBoxUploadDownload";
            this.groupBoxUploadDownload.TranslationKey = null;
            // 
            // buttonExport
            // 
            this.buttonExport.Command = null;
            this.buttonExport.Location = new System.Drawing.Point(6, 121);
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
            this.buttonImport.Location = new System.Drawing.Point(6, 89);
            this.buttonImport.MouseDownCommand = null;
            this.buttonImport.MouseUpCommand = null;
            this.buttonImport.Name = "buttonImport";
            this.buttonImport.Size = new System.Drawing.Size(112, 23);
            this.buttonImport.TabIndex = 2;
            this.buttonImport.Text = "buttonImport";
            this.buttonImport.Click += new System.EventHandler(this.buttonImport_Click);
            // 
            // buttonDownload
            // 
            this.buttonDownload.Command = null;
            this.buttonDownload.Location = new System.Drawing.Point(6, 49);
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
            this.buttonUpload.Command = null;
            this.buttonUpload.Location = new System.Drawing.Point(6, 17);
            this.buttonUpload.MouseDownCommand = null;
            this.buttonUpload.MouseUpCommand = null;
            this.buttonUpload.Name = "buttonUpload";
            this.buttonUpload.Size = new System.Drawing.Size(112, 23);
            this.buttonUpload.TabIndex = 0;
            this.buttonUpload.Text = "buttonUpload";
            this.buttonUpload.Click += new System.EventHandler(this.buttonUpload_Click);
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
            this.Size = new System.Drawing.Size(1470, 668);
            ((System.ComponentModel.ISupportInitialize)(this.table)).EndInit();
            this.groupBoxProperties.ResumeLayout(false);
            this.groupBoxProperties.PerformLayout();
            this.groupBoxUploadDownload.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #region Class fields
        private string removeDialogTitleTranslationKey;
        private string removeDialogMessageTranslationKey;
        private ArrayList existingNames;

        /// <summary>
        /// -1 means no entry; otherwise a zero-based index into tableDataVar, one less than the
        /// grid row.
        /// </summary>
        private int selectedRow = -1;

        /// <summary>
        /// Protection of "_global" is on unless a subclass turns it off.
        /// </summary>
        private bool protectGlobal = true;
        
        private ArrayVar tableDataVar;

        protected ArrayVar projectDescriptions;

        protected ArrayVar programDescriptions;

        private SDataGrid table;
        private GroupBox groupBoxProperties;
        private Label labelName;
        private Label labelDescription;
        private Button buttonOpen;
        private Button buttonEdit;
        private Button buttonRemove;
        private Button buttonNew;
        private TextBoxColumnStyle columnName;
        private TextBoxColumnStyle columnUpdated;
        private TextBox textBoxName;
        private TextBox textBoxDescription;
        private GroupBox groupBoxUploadDownload;
        private Button buttonExport;
        private Button buttonImport;
        private IContainer components;
        private CheckBox checkBoxEncryption;
        /// <summary>
        /// Kept as a field so the column can be removed and later inserted again when the
        /// encryption parameter changes.
        /// </summary>
        private CheckBoxColumnStyle columnEncrypt;
        /// <summary>Button upload.</summary>
        protected Button buttonUpload;
        /// <summary>Button Download.</summary>
        protected Button buttonDownload;

        #endregion

    }
}
