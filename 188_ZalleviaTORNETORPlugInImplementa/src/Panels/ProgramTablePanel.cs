/*
 * Edits a table that assigns a project and a program to each numbered slot, keeping two stores in
 * step: a runtime array whose enum-valued cells back the grid, and the program list that holds the
 * chosen names as text. The grid binds to one of two runtime arrays, chosen by the controller
 * interface setting. Project lists are rebuilt from the project manager when projects change or
 * after an upload, and a row's program list is rebuilt when its project's programs change. Each
 * edit, delete or paste writes the chosen name back as text, clears what depends on it and
 * refreshes the row's comment. InitSP registers handlers and builds the table, and CleanupSP must
 * remove exactly those handlers.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Panels
{
	using System;
    using System.Collections.Generic;
	using System.ComponentModel;
	using System.Data;
	using System.Drawing;
	using System.Windows.Forms;
    using SourceGrid2;
	using SdkCommon = Zallevia.EditorSDK.Forms;
	using SdkGrid = Zallevia.EditorSDK.Forms.Grid;
	using Zallevia.EditorSDK;
	using Zallevia.Common;
	using Zallevia.Common.Parameter;
	using Zallevia.Common.Translation;
	using Zallevia.EditorSDK.Data;
	using Zallevia.EditorSDK.Forms;
    using Zallevia.TORNETOR.PlugInImplementation.CMXR.Managers;
    using Zallevia.TORNETOR.PlugInBase.Drives.CopyPaste;
    using Zallevia.TORNETOR.PlugInBase.Drives.Dialog;

    /// <summary>
    /// Summary description for ProgramTablePanel.
    /// </summary>
    public class ProgramTablePanel : CmxrMainPage
    {
        /// <summary>
        /// Picks the runtime array the grid shows, using the same interface switch as
        /// SetupProgramTable and UpdateProgramTable, so the rows read here are the rows on screen.
        /// IOProfibus, Profibus and Codesys use the Profibus index, and any other interface value
        /// uses the default index.
        /// </summary>
        private ArrayVar TemporaryProgramList
        {
            get
            {
                switch (Params.Cmxr.Configuration.ControllerInterface.Value)
                {
                    case CMXRC2VarsT.ControllerInterfaceEnum.IOProfibus:
                    case CMXRC2VarsT.ControllerInterfaceEnum.Profibus:
                    case CMXRC2VarsT.ControllerInterfaceEnum.Codesys:
                        return Params.Runtime.ProgramIndexProfibus.GetVar();
                    default:
                        return Params.Runtime.ProgramIndexDefault.GetVar();
                }
            }
        }

        /// <summary>
        /// Text-valued list indexed like TemporaryProgramList. Array index i is shown in grid row i
        /// + 1, because row 0 holds the column headers.
        /// </summary>
        private CMXRC2VarsT.CmxrT.IProgramListT ProgramList
        {
            get { return Params.Cmxr.ProgramList; }
        }

        /// <summary>
        /// Snapshot of the grid selection used by the context menu, copy, paste and delete. It is
        /// replaced on every selection change rather than updated in place.
        /// </summary>
        private CustomGridSelection currentSelection;
        private SdkCommon.ValuePanel valuePanelInterfaceType;
        private SdkCommon.Button buttonFill;
        private SdkCommon.Button buttonReset;
        private System.Windows.Forms.Panel panelProgramTable;
        private Zallevia.TORNETOR.PlugInBase.Drives.Forms.DrivesTable programTable;
        private SdkGrid.ComboBoxColumnStyle columnProject;
        private SdkGrid.ComboBoxColumnStyle columnProgram;
        private SdkGrid.LabelColumnStyle columnComment;
        private System.Windows.Forms.ContextMenu contextMenu;
        private System.Windows.Forms.MenuItem menuItemCopy;
        private System.Windows.Forms.MenuItem menuItemPaste;
        private System.Windows.Forms.MenuItem menuItemDelete;
        private System.Windows.Forms.MenuItem menuItemSeparator;
        private SdkCommon.GhostBox ghostBox1;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The help file key is the runtime type name, so a derived panel would get its own help
        /// file.
        /// </summary>
        public ProgramTablePanel()
        {
            InitializeComponent();
            HelpInfo.HelpFile = GetType().Name;
        }

		/// <summary>
		/// Bindings and handlers are set up first, then SetupProgramTable binds the grid before
		/// UpdateProjectEnums runs, so the cells that UpdateProjectEnums locks and unlocks belong
		/// to the bound array.
		/// </summary>
		protected override void InitSP()
        {
            base.InitSP();

            valuePanelInterfaceType.ValueVar = Params.Cmxr.Configuration.ControllerInterface.FullName;
            valuePanelInterfaceType.LabelTranslationKey = Translations.ConfigurationControlInterface.ID;
            buttonFill.TranslationKey = Translations.ProgramTableButtonFill.ID;
            buttonReset.TranslationKey = Translations.ProgramTableButtonReset.ID;

            valuePanelInterfaceType.HelpInfo.Bookmark = Translations.ConfigurationControlInterface.ID;
            buttonFill.HelpInfo.Bookmark = Translations.ProgramTableButtonFill.ID;
            buttonReset.HelpInfo.Bookmark = Translations.ProgramTableButtonReset.ID;
            programTable.HelpInfo.Bookmark = programTable.Name;

            // Created here so the context menu popup has a selection to query before the user has
            // changed the selection.
            currentSelection = new CustomGridSelection(programTable);

            columnProject.Caption = Translations.ProgramTableColumnProjectName.ID;
            columnProgram.Caption = Translations.ProgramTableColumnProgramName.ID;
            columnComment.Caption = Translations.Comment.ID;
            programTable.RowHeaderColumn.Caption = Translations.ProgramTableColumnProgram.ID;

            // These command names must match the ones in CleanupSP exactly, or a handler stays
            // registered after cleanup.
            ServiceProvider.RegCommandHandler("UpdateProgramTable", new CommandEventHandler(UpdateProgramTable_Command));
            ServiceProvider.RegCommandHandler("ProjectsStatusChanged", new CommandEventHandler(projects_StatusChanged));
            ServiceProvider.RegCommandHandler("ProgramsStatusChanged", new CommandEventHandler(programs_StatusChanged));
            ServiceProvider.RegCommandHandler("AfterUpload", new CommandEventHandler(AfterUpload_Command));
            programTable.CellValidated += new CellEventHandler(programTable_CellValidated);
            programTable.Selection.SelectionChange += new SelectionChangeEventHandler(programTable_SelectionChange);
            ServiceProvider.TransTable.LanguageChanged += new EventHandler(TransTable_LanguageChanged);

            SetupProgramTable();
            UpdateProjectEnums();
        }

        /// <summary>
        /// Removal uses new delegate instances; delegate equality compares target and method, so
        /// these match the instances added in InitSP. The KeyPress handlers added in
        /// SetupProgramTable are detached the same way.
        /// </summary>
        protected override void CleanupSP()
        {
            ServiceProvider.UnregCommandHandler("UpdateProgramTable", new CommandEventHandler(UpdateProgramTable_Command));
            ServiceProvider.UnregCommandHandler("ProjectsStatusChanged", new CommandEventHandler(projects_StatusChanged));
            ServiceProvider.UnregCommandHandler("ProgramsStatusChanged", new CommandEventHandler(programs_StatusChanged));
            ServiceProvider.UnregCommandHandler("AfterUpload", new CommandEventHandler(AfterUpload_Command));
            programTable.CellValidated -= new CellEventHandler(programTable_CellValidated);
            programTable.Selection.SelectionChange -= new SelectionChangeEventHandler(programTable_SelectionChange);
            ServiceProvider.TransTable.LanguageChanged -= new EventHandler(TransTable_LanguageChanged);

            // Fetches the same editor combo boxes at grid positions (1,1) and (1,2) that
            // SetupProgramTable subscribed to; a position without a data model yields null and is
            // skipped.
            SdkCommon.ComboBox c1 = GetComboBoxAtPosition(1, 1);
            if (c1 != null)
            {
                c1.KeyPress -= new KeyPressEventHandler(comboBox_KeyPress);
            }
            SdkCommon.ComboBox c2 = GetComboBoxAtPosition(1, 2);
            if (c2 != null)
            {
                c2.KeyPress -= new KeyPressEventHandler(comboBox_KeyPress);
            }
            
            base.CleanupSP();
        }

        /// <summary>
        /// The table is rebuilt only while ProgramTableChanged is set, and UpdateProgramTable
        /// clears that flag again. ProgramTableSelected stays true until OnDeselection resets it.
        /// </summary>
        public override void OnSelection()
        {
            base.OnSelection();

            bool tableChanged = Params.Runtime.ProgramTableChanged.Value;
            if (tableChanged)
            {
                UpdateProgramTable();
            }
            Params.Runtime.ProgramTableSelected.Value = true;
        }

        public override void OnDeselection()
        {
            Params.Runtime.ProgramTableSelected.Value = false;
            base.OnDeselection();
        }

        /// <summary>
        /// Validity is delegated entirely to whichever runtime array is currently active.
        /// </summary>
        public override bool IsValid()
        {
            return TemporaryProgramList.Valid;
        }

        /// <summary>
        /// This panel offers nothing to the framework's copy and paste; its own clipboard handling
        /// is CopyProgramEntry and PasteProgramEntry.
        /// </summary>
        public override Zallevia.TORNETOR.PlugInBase.Drives.CopyPaste.CopyPasteVariable[] GetCopyVariables()
        {
            return null;
        }

        public override void PasteVariables(Zallevia.TORNETOR.PlugInBase.Drives.CopyPaste.CopyPasteVariable[] pastedVariables)
        {
        }


        private void UpdateProgramTable_Command(string command, CommandEventArgs e)
        {
            UpdateProgramTable();
        }

        private void projects_StatusChanged(string command, CommandEventArgs e)
        {
            UpdateProjectEnums();
        }

        /// <summary>
        /// Expects the command parameter to carry the project whose programs changed; only rows
        /// currently set to that project are refreshed.
        /// </summary>
        private void programs_StatusChanged(string command, CommandEventArgs e)
        {
            CmxrGuiManager.ManageProgramParameters eventParameters = e.Parameter as CmxrGuiManager.ManageProgramParameters;
            UpdateProgramEnums(eventParameters.ProjectName);
        }

        private void AfterUpload_Command(string command, CommandEventArgs e)
        {
            UpdateProjectEnums();
        }

        /// <summary>
        /// Column 1 is the project combo box and column 2 the program combo box; column 0 holds row
        /// numbers. Text typed into the combo box that exactly matches no entry is forced to -1.
        /// The new value's text is compared with the stored text, and the change handler runs only
        /// when they differ, so re-validating an unchanged project does not wipe its program.
        /// </summary>
        private void programTable_CellValidated(object sender, CellEventArgs e)
        {
            SourceGrid2.Cells.Real.Cell cell = (SourceGrid2.Cells.Real.Cell)e.Cell;
            int index = cell.Row - 1;
            Zallevia.EditorSDK.Forms.ComboBox comboBox;
            string newValue, oldValue;

            if (cell.Column == 1)
            {   // Project ComboBox
                comboBox = GetComboBoxAtPosition(cell.Row, cell.Column);
                if (comboBox.FindStringExact(comboBox.Text) == -1)
                {   // neuer Eintrag, welcher nicht in der Projektliste voranden ist wird auf -1 gesetzt
                    // -1 is the value of the leading placeholder entry: empty text in the project
                    // enum, the translated invalid text in the program enum.
                    TemporaryProgramList[index]["ProjectName"].Value = -1;
                }
                // Example: project enum "" = -1, "Alpha" = 0, "Beta" = 1; a cell value of 1 gives
                // "Beta", the stored text is "Alpha", so OnProjectValueChanged runs.
                newValue = TemporaryProgramList[index]["ProjectName"].EnumEntries.GetText((int) cell.Value);
                oldValue = ProgramList[index].ProjectName.Value;
                
                if (newValue != oldValue)
                {
                    OnProjectValueChanged(index);
                }
            }
            else if (cell.Column == 2)
            {   // Program ComboBox
                comboBox = GetComboBoxAtPosition(cell.Row, cell.Column);
                if (comboBox.FindStringExact(comboBox.Text) == -1)
                {   // neuer Eintrag, welcher nicht in der Projektliste voranden ist wird auf -1 gesetzt
                    TemporaryProgramList[index]["ProgramName"].Value = -1;
                }
                newValue = TemporaryProgramList[index]["ProgramName"].EnumEntries.GetText((int) cell.Value);
                oldValue = ProgramList[index].ProgramName.Value;
                
                if (newValue != oldValue)
                {
                    OnProgramValueChanged(index);
                }
            }
        }

        /// <summary>
        /// Backspace passes through unhandled so characters are deleted normally. Any other key
        /// goes to AutoFillComboBox, and a true result marks the key handled because the completed
        /// text has already been written.
        /// </summary>
        private void comboBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            Zallevia.EditorSDK.Forms.ComboBox combobox = sender as Zallevia.EditorSDK.Forms.ComboBox;
            char backspace = (char) Keys.Back;
            if (!e.KeyChar.Equals(backspace))
            {
                e.Handled = AutoFillComboBox(combobox, e.KeyChar.ToString());
            }
            else
            {
                e.Handled = false;
            }
        }

        private void programTable_SelectionChange(object sender, SourceGrid2.SelectionChangeEventArgs e)
        {
            currentSelection = new CustomGridSelection(programTable);
        }
        
        /// <summary>
        /// Fill writes only the text names into ProgramList; UpdateProgramIndex then maps those
        /// names onto enum values in the runtime rows.
        /// </summary>
        private void buttonFill_Click(object sender, EventArgs e)
        {
            AutoFillProgramEntries();
            UpdateProgramIndex();
        }
        
        private void buttonReset_Click(object sender, EventArgs e)
        {
            // Only OK continues. The reset itself is broadcast as a command, and the runtime rows
            // are then re-mapped from the program list.
            DialogResult Result = Zallevia.TORNETOR.PlugInBase.Drives.Dialog.MessageBox.Show(this, ServiceProvider,
                                                  Translations.ProgramTableResetAcknowledgeText.ID,
                                                  Translations.ProgramTableResetAcknowledgeTitle.ID,
                                                  MessageBoxButtons.OKCancel,
                                                  MessageBoxIcon.Question);
            if (Result == DialogResult.OK)
            {
                ServiceProvider.SendCommand("ResetProgramTable", CommandEventArgs.Empty);
                UpdateProgramIndex();
            }
        }

        /// <summary>
        /// Item texts are translated on every popup so they follow the current language. Paste is
        /// enabled only when the selection accepts the clipboard content.
        /// </summary>
        private void contextMenu_Popup(object sender, EventArgs e)
        {
            menuItemCopy.Text = ServiceProvider.TransTable.Translate(Translations.ProgramTableContextMenuCopy.ID);
            menuItemDelete.Text = ServiceProvider.TransTable.Translate(Translations.ProgramTableContextMenuDelete.ID);
            menuItemPaste.Text = ServiceProvider.TransTable.Translate(Translations.ProgramTableContextMenuPaste.ID);
            menuItemPaste.Enabled = currentSelection.IsValidClipboardForPaste();
        }

        private void menuItemCopy_Click(object sender, EventArgs e)
        {
            CopyProgramEntry();
        }

        private void menuItemPaste_Click(object sender, EventArgs e)
        {
            PasteProgramEntry();
        }
        
        private void menuItemDelete_Click(object sender, EventArgs e)
        {
            DeleteProgramEntry();
        }

        private void TransTable_LanguageChanged(object sender, EventArgs e)
        {
            // A language change re-runs the mapping because UpdateProgramEnum rebuilds each
            // program enum with a translated first entry.
            UpdateProgramIndex();
        }

        private void ProgramTablePanel_Resize(object sender, EventArgs e)
        {
            // Attached only for tables that do not have 255 rows.
            ResizeProgramTable();
        }

        /// <summary>
        /// Update Programm
        /// </summary>
        private void UpdateProjectEnums()
        {
            // Builds the project enum: an empty entry at -1, then every project except one named
            // "_global" (any case), numbered 0, 1, 2 in list order. Example: "_global", "Alpha",
            // "Beta" gives "" = -1, Alpha = 0, Beta = 1. Both runtime arrays are updated whatever
            // the active interface, and each row is given its own Clone result.
            ProjectManager.Project[] projectFolders = ProjectManager.ListAllProjects(ServiceProvider);

            ParaEnum ParaEnum = new ParaEnum();
            ParaEnum.Add("", -1);
            int count = 0;
            if (projectFolders != null)
            {
                foreach (ProjectManager.Project TwinProjectFolder in projectFolders)
                {
                    // don't list the directory "_global"
                    if (TwinProjectFolder.Name.ToUpper() == "_GLOBAL") {
                        // do nothing
                    } else
                        ParaEnum.Add(TwinProjectFolder.Name, count++);
                }
            }
            
            for (int i = 0; i < 15; i++)
            {
                Params.Runtime.ProgramIndexDefault[i].ProjectName.EnumEntries = (ParaEnum) ParaEnum.Clone(); ;
            }

            for (int i = 0; i < 255; i++)
            {
                Params.Runtime.ProgramIndexProfibus[i].ProjectName.EnumEntries = (ParaEnum) ParaEnum.Clone();
            }

            // Projecte und Programme validieren. Bei ungĂŒltigem Projekt bzw. Programm wird der Eintrag als ungĂŒltig interpretiert (-1)
            for (int index = 0; index < TemporaryProgramList.Count; index++)
            {
                // For each active row, the stored project text is matched case-insensitively
                // against the new enum. A match sets the runtime value and rewrites the stored
                // text in the enum's spelling, for example "alpha" becomes "Alpha". The program is
                // then matched the same way; a project that is missing or empty clears the whole
                // row.
                Variable pProject = TemporaryProgramList[index]["ProjectName"];
                Variable pProgram = TemporaryProgramList[index]["ProgramName"];
                string projectName = ProgramList[index].ProjectName.Value;
                string programName = ProgramList[index].ProgramName.Value;
                
                // An empty stored project takes the else branch even though the enum holds an
                // empty entry, so such rows are reset and locked.
                if (EnumEntriesContains(pProject.EnumEntries, projectName) && !String.IsNullOrEmpty(projectName))
                {			
                    int projectValue;
                    pProject.Value = projectValue = EnumEntriesGetValue(pProject.EnumEntries, projectName);
                    if (projectValue != -1)
                    {
                        ProgramList[index].ProjectName.Value = pProject.EnumEntries.GetEnumEntry(projectValue).Text;
                    }

                    if (!String.IsNullOrEmpty(programName))
                    {
                        // UpdateProgramEnum resets the program value to -1, so the match below
                        // must set it again.
                        UpdateProgramEnum(projectName, index);
                        UpdateComment(index);
                        // Rows with an empty program name skip this block, so they keep their
                        // project and are not unlocked here.
                        if (EnumEntriesContains(pProgram.EnumEntries, programName))
                        {
                            int programValue;
                            pProgram.Value = programValue = EnumEntriesGetValue(pProgram.EnumEntries, programName);

                            if (programValue != -1)
                            {
                                ProgramList[index].ProgramName.Value = pProgram.EnumEntries.GetEnumEntry(programValue).Text;
                            }

                            SetDataCellsLocked(index, false);
                        }
                        else
                        {
                            // The stored program no longer exists in the project, so the project
                            // is cleared too, and OnProjectValueChanged empties both names and
                            // locks the row.
                            pProject.Value = -1;
                            OnProjectValueChanged(index);
                        }
                    }
                }
                else
                {
                    pProject.Value = -1;
                    OnProjectValueChanged(index);
                }
            }
        }

        /// <summary>
        /// Refreshes only rows whose project value equals the value that projectName has in that
        /// row's enum; EnumEntriesGetValue yields -1 for a name it cannot find.
        /// </summary>
        private void UpdateProgramEnums(string projectName)
        {
            for (int index = 0; index < TemporaryProgramList.Count; index++)
            {
                Variable pProject = TemporaryProgramList[index]["ProjectName"];
                Variable pProgram = TemporaryProgramList[index]["ProgramName"];
                if (pProject.Value.IntValue == EnumEntriesGetValue(TemporaryProgramList[index]["ProjectName"].EnumEntries, projectName))
                {
                    UpdateProgramEnum(projectName, index);
                    UpdateComment(index);
                    
					// After the rebuild, the stored program text is matched again. If the program
					// is gone, both cells drop to -1 and OnProjectValueChanged writes empty names
					// back.
					string programName = ProgramList[index].ProgramName.Value;
					if (EnumEntriesContains( pProgram.EnumEntries, programName))
					{
						pProgram.Value = EnumEntriesGetValue(pProgram.EnumEntries, programName);
					}
					else
					{
						pProject.Value = -1;
						pProgram.Value = -1;
						OnProjectValueChanged(index);
					}
                }
            }
        }

        /// <summary>
        /// Builds a program enum for one row: the translated invalid entry at -1, then the
        /// project's programs numbered from 0 in list order. The value is always reset to -1 and
        /// validated, so callers that want to keep a selection must set it afterwards.
        /// </summary>
        private void UpdateProgramEnum(string projectName, int index)
        {
            //erstelle ein Duplikat der ParaEnum-Liste fĂŒr jede Zeile im ProgramTable
            ProjectManager.Program[] programs = ProjectManager.ListAllPrograms(ServiceProvider, projectName);
            ParaEnum ParaEnum = new ParaEnum();
            ParaEnum.Add(ServiceProvider.TransTable.Translate(Translations.ProgramTableProgramEntryInvalid.ID), -1);
            int count = 0;
            if (programs != null)
            {
                foreach (ProjectManager.Program twinProgram in programs)
                    ParaEnum.Add(twinProgram.Name, count++);
            }

            Variable pProgram = TemporaryProgramList[index]["ProgramName"];
            pProgram.EnumEntries = (ParaEnum) ParaEnum.Clone();

            pProgram.Value = -1;
            pProgram.Validate();
        }

        /// <summary>
        /// Project value -1 becomes an empty name. Any project change always empties the stored
        /// program, because the program list now belongs to a different project, and then the
        /// program enum and the comment are rebuilt.
        /// </summary>
        private void OnProjectValueChanged(int index)
        {
            Variable pProject = TemporaryProgramList[index]["ProjectName"];
            string projectName = "";
            
            // Compared as Variant against -1, the placeholder value used by every enum here.
            if (pProject.Value != (Variant) (-1))
                projectName = pProject.EnumEntries.GetText(pProject.Value.IntValue);

            // Wenn noch kein Projekt vorhanden ist, disable die CPT/DCT Spalten
            SetDataCellsLocked(index, String.IsNullOrEmpty(projectName));

            ProgramList[index].ProjectName.Value = projectName;
            ProgramList[index].ProgramName.Value = string.Empty;

            UpdateProgramEnum(projectName, index);
            UpdateComment(index);
        }

        /// <summary>
        /// Value -1 stores an empty program name and re-validates the cell. Otherwise the enum text
        /// is stored, and the comment is refreshed in both cases.
        /// </summary>
        private void OnProgramValueChanged(int index)
        {
            Variable pProgram = TemporaryProgramList[index]["ProgramName"];
            string programName = "";
            
            if (pProgram.Value != (Variant) (-1))
            {
                programName = pProgram.EnumEntries.GetText(pProgram.Value.IntValue);
            }
            else
            {
                TemporaryProgramList[index]["ProgramName"].Validate();
            }

            ProgramList[index].ProgramName.Value = programName;
            UpdateComment(index);
        }

        /// <summary>
        /// Rebuilds the runtime rows from the stored texts, iterating ProgramList.GetCount() rows.
        /// The project is mapped first because UpdateProgramEnum replaces the program enum and sets
        /// its value to -1; the program match that follows restores it. A project not found in the
        /// enum leaves that row's program enum as it was.
        /// </summary>
        private void UpdateProgramIndex()
        {
            for (int i = 0; i < ProgramList.GetCount(); i++)
            {
                string projectName = ProgramList[i].ProjectName.Value;
                if (EnumEntriesContains(TemporaryProgramList[i]["ProjectName"].EnumEntries, projectName))
                {
                    TemporaryProgramList[i]["ProjectName"].Value = EnumEntriesGetValue(TemporaryProgramList[i]["ProjectName"].EnumEntries, projectName);
                    UpdateProgramEnum(projectName, i);
                    SetDataCellsLocked(i, String.IsNullOrEmpty(projectName));
                }

                string programName = ProgramList[i].ProgramName.Value;
                if (EnumEntriesContains(TemporaryProgramList[i]["ProgramName"].EnumEntries, programName))
                {
                    TemporaryProgramList[i]["ProgramName"].Value = EnumEntriesGetValue(TemporaryProgramList[i]["ProgramName"].EnumEntries, programName);
                }
                UpdateComment(i);
            }
        }

        /// <summary>
        /// Binds the grid by the chosen array's full name, subscribes autocomplete to the row-1
        /// editors, maps the stored names, sizes the table and clears the changed flag.
        /// UpdateProgramTable does the same without the KeyPress subscription, so rebinding adds no
        /// duplicate handlers.
        /// </summary>
        private void SetupProgramTable()
        {
            switch (Params.Cmxr.Configuration.ControllerInterface.Value)
            {
                case CMXRC2VarsT.ControllerInterfaceEnum.IOProfibus:
                case CMXRC2VarsT.ControllerInterfaceEnum.Profibus:
                case CMXRC2VarsT.ControllerInterfaceEnum.Codesys:
                    programTable.DataSource = Params.Runtime.ProgramIndexProfibus.GetVar().FullName;
                    break;
                default:
                    programTable.DataSource = Params.Runtime.ProgramIndexDefault.GetVar().FullName;
                    break;
            }

            SdkCommon.ComboBox c1 = GetComboBoxAtPosition(1, 1);
            if (c1 != null)
            {
                c1.KeyPress += new KeyPressEventHandler(comboBox_KeyPress);
            }
            SdkCommon.ComboBox c2 = GetComboBoxAtPosition(1, 2);
            if (c2 != null)
            {
                c2.KeyPress += new KeyPressEventHandler(comboBox_KeyPress);
            }

            UpdateProgramIndex();

            UpdateProgramTableSize();
            Params.Runtime.ProgramTableChanged.Value = false;
        }

        private void UpdateProgramTable()
        {
            switch (Params.Cmxr.Configuration.ControllerInterface.Value)
            {
                case CMXRC2VarsT.ControllerInterfaceEnum.IOProfibus:
                case CMXRC2VarsT.ControllerInterfaceEnum.Profibus:
                case CMXRC2VarsT.ControllerInterfaceEnum.Codesys:
                    programTable.DataSource = Params.Runtime.ProgramIndexProfibus.GetVar().FullName;
                    break;
                default:
                    programTable.DataSource = Params.Runtime.ProgramIndexDefault.GetVar().FullName;
                    break;
            }

            UpdateProgramIndex();

            UpdateProgramTableSize();
            Params.Runtime.ProgramTableChanged.Value = false;
        }

        /// <summary>
        /// A description is fetched only when both names are non-empty; otherwise the comment cell
        /// is blanked.
        /// </summary>
        private void UpdateComment(int index)
        {
            string projectName = ProgramList[index].ProjectName.Value;
            string programName = ProgramList[index].ProgramName.Value;
            string comment = "";
            if (projectName != null && programName != null && projectName.Length > 0 && programName.Length > 0)
            {
                comment = ProjectManager.GetProgramDescription(ServiceProvider, projectName, programName);
            }
            TemporaryProgramList[index]["Comment"].Value = comment;
        }

        /// <summary>
        /// The cell's data model is cast directly, so columns 1 and 2 must hold combo box models. A
        /// cell without a model returns null.
        /// </summary>
        private SdkCommon.ComboBox GetComboBoxAtPosition(int row, int column)
        {
            Position position = new Position(row, column);
            GridSubPanel panel = programTable.PanelAtPosition(position);
            SdkGrid.DModelComboBox model = (SdkGrid.DModelComboBox)programTable.GetCell(position).DataModel;
            if (model != null)
            {
                model.GetEditorControl(panel);
                return model.GetEditorComboBox(panel);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Index + 1 skips the header row. Columns 2 and 3 (program and comment) are locked, while
        /// the project column stays editable.
        /// </summary>
        private void SetDataCellsLocked(int index, bool locked)
        {
            ((SdkGrid.DataCell)programTable[index + 1, 2]).Locked = locked;
            ((SdkGrid.DataCell)programTable[index + 1, 3]).Locked = locked;
        }

        /// <summary>
        /// Case-insensitive comparison through ToLower on both sides, consistent with
        /// EnumEntriesGetValue.
        /// </summary>
        private bool EnumEntriesContains(ParaEnum paraEnum, string text)
        {

            foreach (string paraEnumText in paraEnum.Texts)
            {
                if (paraEnumText.ToLower().Equals(text.ToLower()))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the value of the first case-insensitive match. A missing text gives -1, the same
        /// value as the placeholder entry, so callers treat "not found" as "no selection".
        /// </summary>
        private int EnumEntriesGetValue(ParaEnum paraEnum, string text)
        {

            foreach (string paraEnumText in paraEnum.Texts)
            {
                if (paraEnumText.ToLower().Equals(text.ToLower()))
                    return paraEnum.GetValue(paraEnumText);
            }
            return -1;
        }

        private void UpdateProgramTableSize()
        {
            // Writes the 1-based slot number into column 0 of each data row.
            for (int index = 0; index < TemporaryProgramList.Count; index++)
            {
                programTable[index + 1, 0].Value = (index + 1);
            }
            // When the table has 255 rows the panel is anchored to the bottom and the resize
            // handler is detached, so the height follows the form; any other size keeps a fixed
            // height and recomputes it on every resize. The handler is removed before it is added,
            // so repeated updates keep a single subscription.
            if (TemporaryProgramList.Count == 255)
            {
                this.Resize -= new EventHandler(ProgramTablePanel_Resize);
                this.panelProgramTable.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
                ResizeProgramTable();
            }
            else
            {
                this.Resize -= new EventHandler(ProgramTablePanel_Resize);
                this.Resize += new EventHandler(ProgramTablePanel_Resize);
                this.panelProgramTable.Anchor = AnchorStyles.Top | AnchorStyles.Left;
                ResizeProgramTable();
            }
        }

        private void ResizeProgramTable()
        {
            // Rows times the row height, with one extra row for the header and 2 pixels added,
            // capped at the panel height minus 84. Example: row height 20 and 15 rows give 20 × 16
            // + 2 = 322, below the cap of 501 for a 585-pixel panel; 255 rows give 5122 and are
            // capped at 501.
            int height = programTable.Rows[0].Height * (TemporaryProgramList.Count + 1) + 2;
            int maxHeight = Math.Min(height, this.Height - 84);
            programTable.Height = maxHeight;
            panelProgramTable.Height = maxHeight;
        }

        /// <summary>
        /// Trys to fill the ComboBox with an entry starting with the comboBoxSubString.
        /// It also automatically marks the end of the entry.
        /// </summary>
        /// <param name="comboBox">ComboBox which will be auto filled.</param>
        /// <param name="keyChar">The key which was pressed.</param>
        private static bool AutoFillComboBox(Zallevia.EditorSDK.Forms.ComboBox comboBox, string keyChar)
        {
            // Example: text "Al", caret at 2, key 'p' gives "Alp". FindString returns the first
            // item starting with that prefix, case-insensitively. The untyped rest is selected, so
            // the next key replaces it. False leaves the key to default handling.
            string searchString = comboBox.Text.Substring(0, comboBox.SelectionStart) + keyChar;
            int foundIndex = comboBox.FindString(searchString);
            if (foundIndex != -1)
            {
                comboBox.SelectedIndex = foundIndex;
                comboBox.Select(searchString.Length, comboBox.Text.Length - searchString.Length);
                return true;
            }
            else
            {
                return false;
            }
        }

        private void AutoFillProgramEntries()
        {
            // Writes every project/program pair into consecutive rows starting at 0, in listing
            // order, and stops when the list is full. Rows after the last pair keep their text.
            // Example: projects with 3 and 2 programs fill rows 0 to 4. No "_global" filter is
            // applied here.
            int index = 0;
            ProjectManager.Project[] projects = ProjectManager.ListAllProjects(ServiceProvider);

            foreach (ProjectManager.Project project in projects)
            {
                ProjectManager.Program[] programs = ProjectManager.ListAllPrograms(ServiceProvider, project.Name);
                foreach (ProjectManager.Program program in programs)
                {
                    ProgramList[index].ProjectName.Value = project.Name;
                    ProgramList[index++].ProgramName.Value = program.Name;
                    if (index == ProgramList.GetCount())
                    {
                        return;
                    }
                }
            }
        }

        private void CopyProgramEntry()
        {
            CMXRC2VarsT.CmxrT.IProgramListT vars = Params.Cmxr.ProgramList;
            // The row comes from the first selected data cell. Several cells copy
            // "project<TAB>program", the format PasteProgramEntry splits for a whole-row paste. A
            // single cell copies only its column's text.
            int rowIndex = ((SourceGrid2.Cells.Real.Cell)currentSelection.DataCells[0]).Row - 1;
            string s = "";

            if (currentSelection.DataCells.Length > 1)
            {
                s += vars[rowIndex].ProjectName.Value;
                s += "\t";
                s += vars[rowIndex].ProgramName.Value;
            }
            else
            {
                if (((SourceGrid2.Cells.Real.Cell)currentSelection.DataCells[0]).Column == 1)
                {
                    s += vars[rowIndex].ProjectName.Value;
                }
                else if (((SourceGrid2.Cells.Real.Cell)currentSelection.DataCells[0]).Column == 2)
                {
                    s += vars[rowIndex].ProgramName.Value;
                }
            }
            Clipboard.SetDataObject(s);
        }

        private void DeleteProgramEntry()
        {
            // The row comes from the grid's own selection. The first snapshot cell in column 1 or
            // 2 decides the action, and the method returns after it. Clearing the project also
            // clears the program through OnProjectValueChanged, while clearing the program leaves
            // the project.
            int index = ((((SourceGrid2.Cells.Real.Cell)programTable.Selection.GetCells()[0]).Row)) - 1;
            Variable pProgramTableLine = TemporaryProgramList[index];

            foreach (SdkGrid.DataCell cell in currentSelection.DataCells)
            {
                if (cell.Column == 1)
                {
                    pProgramTableLine["ProjectName"].Value = -1;
                    OnProjectValueChanged(index);
                    return;
                }
                if (cell.Column == 2)
                {
                    pProgramTableLine["ProgramName"].Value = -1;
                    OnProgramValueChanged(index);
                    return;
                }
            }
        }

        public void PasteProgramEntry()
        {
            // Pasting needs a selection that accepts the clipboard and text data on it. Only a
            // whole-row selection splits the text on tabs, giving one text per data cell in order.
            if (!currentSelection.IsValidClipboardForPaste())
                return;

            if (!Clipboard.GetDataObject().GetDataPresent(DataFormats.Text))
                return;

            string data = Clipboard.GetDataObject().GetData(DataFormats.Text) as string;
            string[] texts = new string[] { data };
            if (currentSelection.EntireRowSelected)
            {
                texts = data.Split(new char[] { '\t' });
            }
            for (int index = 0; index < currentSelection.DataCells.Length; index++)
            {
                Zallevia.EditorSDK.Forms.Grid.DataCell cell = currentSelection.DataCells[index];

                // The comment column is derived from the names and is never pasted into.
                if (cell.Column > 2)
                    continue;

                try
                {
                    // Text is mapped case-insensitively; text not in the enum yields -1. When the
                    // project cell comes before the program cell, its handler rebuilds the program
                    // enum first, so the program text is looked up among the new project's
                    // programs.
                    cell.Value = EnumEntriesGetValue(cell.Variable.EnumEntries, texts[index]);
                }
                catch (ParaException)
                {
                    cell.Value = -1;
                }
                finally
                {
                    // Runs even after a ParaException, so the stored text always follows the value
                    // just written.
                    if (cell.Column == 1)
                        OnProjectValueChanged(cell.Row - 1);
                    if (cell.Column == 2)
                        OnProgramValueChanged(cell.Row - 1);
                }
            }
        }

        #region Component Designer generated code

        /// <summary>
        /// Column mapping names ProjectName, ProgramName and Comment are the keys the code uses on
        /// runtime rows. The comment column is read-only, the fill button starts hidden, and the
        /// context menu binds Ctrl+C, Ctrl+V and Del to copy, paste and delete.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.valuePanelInterfaceType = new SdkCommon.ValuePanel();
            this.programTable = new Zallevia.TORNETOR.PlugInBase.Drives.Forms.DrivesTable();
            this.columnProject = new SdkGrid.ComboBoxColumnStyle();
            this.columnProgram = new SdkGrid.ComboBoxColumnStyle();
            this.columnComment = new SdkGrid.LabelColumnStyle();
            this.contextMenu = new System.Windows.Forms.ContextMenu();
            this.menuItemCopy = new System.Windows.Forms.MenuItem();
            this.menuItemPaste = new System.Windows.Forms.MenuItem();
            this.menuItemSeparator = new System.Windows.Forms.MenuItem();
            this.menuItemDelete = new System.Windows.Forms.MenuItem();
            this.buttonFill = new SdkCommon.Button();
            this.buttonReset = new SdkCommon.Button();
            this.panelProgramTable = new System.Windows.Forms.Panel();
            this.ghostBox1 = new SdkCommon.GhostBox();
            ((System.ComponentModel.ISupportInitialize)(this.programTable)).BeginInit();
            this.panelProgramTable.SuspendLayout();
            this.ghostBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // valuePanelInterfaceType
            // 
            this.valuePanelInterfaceType.Command = null;
            this.valuePanelInterfaceType.DisplayFormat.FormatString = "IP";
            this.valuePanelInterfaceType.Editable = false;
            this.valuePanelInterfaceType.EditFormat.FormatString = "IP";
            this.valuePanelInterfaceType.EnumBinding = true;
            this.valuePanelInterfaceType.LabelText = "valuePanelInterfaceType";
            this.valuePanelInterfaceType.LabelWidth = 144;
            this.valuePanelInterfaceType.LinkedVar = null;
            this.valuePanelInterfaceType.Location = new System.Drawing.Point(8, 16);
            this.valuePanelInterfaceType.MaxValue = 0D;
            this.valuePanelInterfaceType.MinValue = 0D;
            this.valuePanelInterfaceType.Name = "valuePanelInterfaceType";
            this.valuePanelInterfaceType.Size = new System.Drawing.Size(400, 24);
            this.valuePanelInterfaceType.TabIndex = 0;
            this.valuePanelInterfaceType.TabStop = false;
            this.valuePanelInterfaceType.UnitWidth = 12;
            this.valuePanelInterfaceType.ValueBackColor = System.Drawing.SystemColors.Control;
            this.valuePanelInterfaceType.ValueText = "";
            this.valuePanelInterfaceType.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // programTable
            // 
            this.programTable.AutoSizeMinHeight = 20;
            this.programTable.AutoSizeMinWidth = 1000;
            this.programTable.Autosort = false;
            this.programTable.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.programTable.ColumnScaleMode = SdkGrid.ColScaleModes.LastColumn;
            this.programTable.ColumnStyles.AddRange(new SdkGrid.ColumnStyle[] {
                this.columnProject,
                this.columnProgram,
                this.columnComment});
            this.programTable.ContextMenu = this.contextMenu;
            this.programTable.ContextMenuStyle = SourceGrid2.ContextMenuStyle.None;
            this.programTable.DistanceBorderBottom = 5;
            this.programTable.DistanceBorderRight = 5;
            this.programTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.programTable.EnableClearRow = false;
            this.programTable.EnableDefaults = false;
            this.programTable.FixedColumns = 3;
            this.programTable.GridToolTipActive = true;
            this.programTable.HighlightSelColHeader = true;
            this.programTable.HighlightSelRowHeader = true;
            this.programTable.Location = new System.Drawing.Point(0, 0);
            this.programTable.Name = "programTable";
            this.programTable.PositionTableNumbersOffset = 1;
            this.programTable.RowHeaderColumn.Caption = "Program";
            this.programTable.RowHeaderColumn.DataStyle.ToolTipText = null;
            this.programTable.RowHeaderColumn.HeaderStyle.ToolTipText = null;
            this.programTable.RowHeaderColumn.Translate = true;
            this.programTable.RowHeaderColumn.Width = 65;
            this.programTable.SelectedRowIndexVarName = null;
            this.programTable.Size = new System.Drawing.Size(625, 520);
            this.programTable.SizeMode = Zallevia.TORNETOR.PlugInBase.Drives.Forms.DrivesTable.SizeModeType.Fill;
            this.programTable.SmallImageList = null;
            this.programTable.SpecialKeys = SourceGrid2.GridSpecialKeys.Default;
            this.programTable.TabIndex = 0;
            // 
            // columnProject
            // 
            this.columnProject.Caption = "Project\\ Name";
            this.columnProject.DataStyle.Mode = SdkGrid.ComboBoxCellStyle.Behavior.SingleClickEdit;
            this.columnProject.DataStyle.ToolTipText = null;
            this.columnProject.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.columnProject.HeaderStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleLeft;
            this.columnProject.HeaderStyle.ToolTipText = null;
            this.columnProject.MappingName = "ProjectName";
            this.columnProject.Width = 150;
            // 
            // columnProgram
            // 
            this.columnProgram.Caption = "Program\\ Name";
            this.columnProgram.DataStyle.Mode = SdkGrid.ComboBoxCellStyle.Behavior.SingleClickEdit;
            this.columnProgram.DataStyle.ToolTipText = null;
            this.columnProgram.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.columnProgram.HeaderStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleLeft;
            this.columnProgram.HeaderStyle.ToolTipText = null;
            this.columnProgram.MappingName = "ProgramName";
            this.columnProgram.Width = 150;
            // 
            // columnComment
            // 
            this.columnComment.Caption = "Comment";
            this.columnComment.DataStyle.ToolTipText = null;
            this.columnComment.Editable = false;
            this.columnComment.HeaderStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleLeft;
            this.columnComment.HeaderStyle.ToolTipText = null;
            this.columnComment.MappingName = "Comment";
            this.columnComment.Width = 233;
            // 
            // contextMenu
            // 
            this.contextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                this.menuItemCopy,
                this.menuItemPaste,
                this.menuItemSeparator,
                this.menuItemDelete});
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
            this.buttonFill.Command = null;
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
            this.buttonReset.Command = null;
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
            this.panelProgramTable.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.panelProgramTable.Controls.Add(this.programTable);
            this.panelProgramTable.Location = new System.Drawing.Point(8, 56);
            this.panelProgramTable.Name = "panelProgramTable";
            this.panelProgramTable.Size = new System.Drawing.Size(625, 520);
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
            this.ghostBox1.Text = "GhostBox TM";
            this.ghostBox1.TranslationKey = null;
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
            this.Size = new System.Drawing.Size(1470, 585);
            ((System.ComponentModel.ISupportInitialize)(this.programTable)).EndInit();
            this.panelProgramTable.ResumeLayout(false);
            this.ghostBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
