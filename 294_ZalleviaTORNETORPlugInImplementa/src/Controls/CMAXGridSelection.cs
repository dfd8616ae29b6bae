/*
 * Builds the right-click menu for the record table and sends clipboard keys and menu clicks to the
 * owning CMAXTable. When a whole row is selected, the base menu entries are replaced with record
 * commands; otherwise the base cell entries are kept and a single-parameter default entry is
 * added. Each handler that works on a row reads the first selected row, skips grid row 0 and
 * passes the row index minus one to a CMAXTable On... method, which raises the matching event.
 * Enable states come from the clipboard content, the DisplayEnable of the selected cells, the
 * focused cell's variable name and two device status flags read from the service provider's global
 * variables.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;

using SourceLibrary.Windows.Forms;

using Zallevia.Common.Translation;
using Zallevia.Common.Communication;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms.Grid;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.CopyPaste;
using System.Reflection;
using Zallevia.TORNETOR.PlugInImplementation.CMAX;
using PositionCollection = SourceGrid2.PositionCollection;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls
{
    public class CMAXGridSelection : DrivesGridSelection
    {
        /// <summary>
        /// Typed as CMAXTable, not as the base grid, so the handlers can call the table's own On...
        /// methods that raise its row and table events.
        /// </summary>
        private CMAXTable grid;
        public CMAXGridSelection(CMAXTable grid)
            : base(grid)
        {
            this.grid = grid;

            this.EnableClearRow = false;
            this.EnableDefaults = false;
        }
        
        /// <summary>
        /// Casts the base class's TransTable on every access; an InvalidCastException follows if it
        /// holds any other table type.
        /// </summary>
        private CMAXTranslationTable Translations
        {
            get
            {
                return (CMAXTranslationTable)TransTable;
            }
        }
        /// <summary>
        /// Read anew on each access, so the Upload and Download enable states reflect the device
        /// flags at the moment the menu opens; the cast throws if the global variables are not
        /// ICMAXVarsT.
        /// </summary>
        private ICMAXVarsT Params
        {
            get
            {
                return (ICMAXVarsT)grid.ServiceProvider.GlobalVariables;
            }
        }
        #region MouseRight
        /// <summary>
        /// Add Positionlist spezific context menus.
        /// </summary>
        public override SourceGrid2.MenuCollection GetContextMenus()
        {
            // The base list is changed only when a service provider is present and the base
            // returned at least one entry; in every other case it is returned exactly as the base
            // built it.
            SourceGrid2.MenuCollection popupMenus = base.GetContextMenus();
            if (grid.ServiceProvider != null )
            {
                if (popupMenus.Count > 0)
                {
                    MenuItemImage newMenu;
                    // In the whole-row case the base cell entries are discarded, so only
                    // record-level commands and the shared sections below appear.
                    if (this.IsEntireRowSelected())      // row selected
                    {
                        // delete basic menus
                        popupMenus.Clear();

                        newMenu = new MenuItemImage(Translations.PositionListPopupCutRecord.TranslatedMsg, this.Selection_CutRow, GetBitmap("Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.cut.ico"));
                        newMenu.ShowShortcut = true;
                        newMenu.Shortcut = Shortcut.CtrlX;

                        popupMenus.Add(newMenu);

                        newMenu = new MenuItemImage(Translations.PositionListPopupCopyRecord.TranslatedMsg, this.Selection_CopyRow, GetBitmap("Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.copy.ico"));
                        newMenu.ShowShortcut = true;
                        newMenu.Shortcut = Shortcut.CtrlC;

                        popupMenus.Add(newMenu);

                        newMenu = new MenuItemImage(Translations.PositionListPopupPasteRecord.TranslatedMsg, this.Selection_PasteRow, GetBitmap("Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.paste.ico"));
                        newMenu.ShowShortcut = true;
                        newMenu.Shortcut = Shortcut.CtrlV;
                        // Paste stays disabled unless CanPaste finds copied record data on the
                        // clipboard; the insert-copied entry below uses the same test.
                        newMenu.Enabled = CanPaste();

                        popupMenus.Add(newMenu);

                        popupMenus.Add(new MenuItem("-"));

                        newMenu = new MenuItemImage(Translations.PositionListPopupInsertCopiedRecord.TranslatedMsg, this.Selection_InsertCopiedRow, new Bitmap(16, 16));
                        newMenu.Enabled = CanPaste();

                        popupMenus.Add(newMenu);

                        newMenu = new MenuItemImage(Translations.PositionListPopupInsertNewRecord.TranslatedMsg, this.Selection_InsertRow, GetBitmap("Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.InsertRow.ico"));
                        popupMenus.Add(newMenu);

                        newMenu = new MenuItemImage(Translations.PositionListPopupDeleteRecord.TranslatedMsg, this.Selection_DeleteRow, GetBitmap("Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.DeleteRow.ico"));
                        popupMenus.Add(newMenu);

                        newMenu = new MenuItemImage(Translations.PositionListPopupDeleteRecordData.TranslatedMsg, this.Selection_DeleteRowData, GetBitmap("Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.clear.ico"));
                        newMenu.ShowShortcut = true;
                        newMenu.Shortcut = Shortcut.Del;

                        popupMenus.Add(newMenu);

                        popupMenus.Add(new MenuItem("-"));

                        popupMenus.Add(new MenuItemImage(Translations.PositionTableDetails.TranslatedMsg, this.Selection_Details, new Bitmap(16, 16)));
                        
                        popupMenus.Add(new MenuItem("-"));

                        newMenu = new MenuItemImage(Translations.PositionListPopupSetDefaults.TranslatedMsg, this.Selection_SetRowDefault, new Bitmap(16, 16));
                        // Enabled only when no selected DataCell has DisplayEnable set to false.
                        newMenu.Enabled = IsPositionTableItemInitialized();

                        popupMenus.Add(newMenu);
                    }
                    else
                    {
                        // For a cell selection the base entries stay and one default entry is
                        // appended, enabled only for the variable names IsDefaultParameter
                        // accepts.
                        popupMenus.Add(new MenuItem("-"));
                        newMenu = new MenuItemImage(Translations.PositionListPopupSetDefault.TranslatedMsg, this.Selection_SetParameterDefault, new Bitmap(16, 16));
                        newMenu.Enabled = IsDefaultParameter();
                        popupMenus.Add(newMenu);
                    }

                    popupMenus.Add(new MenuItem("-"));

                    // A submenu parent with no click handler; its two children act on the whole
                    // table and take no row.
                    MenuItemImage recordTableMenu = new MenuItemImage(Translations.PositionListPopupRecordTable.TranslatedMsg, null, new Bitmap(16, 16));
                    popupMenus.Add(recordTableMenu);

                    newMenu = new MenuItemImage(Translations.PositionListPopupSetAllDefault.TranslatedMsg, this.Selection_SetAllDefault, new Bitmap(16, 16));
                    recordTableMenu.MenuItems.Add(newMenu);

                    newMenu = new MenuItemImage(Translations.PositionListPopupDeleteAll.TranslatedMsg, this.Selection_DeleteAll, GetBitmap("Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.clear.ico"));
                    recordTableMenu.MenuItems.Add(newMenu);

                    popupMenus.Add(new MenuItem("-"));
                    newMenu = new MenuItemImage(Translations.UploadPage.TranslatedMsg, this.Selection_UploadPage, new Bitmap(16, 16));
                    // Upload is enabled only while the device Online flag is set; this and the
                    // Download section are added for both kinds of selection.
                    newMenu.Enabled = Params.Drives.Device.Status.Online.Value;
                    popupMenus.Add(newMenu);
                    
                    popupMenus.Add(new MenuItem("-"));
                    newMenu = new MenuItemImage(Translations.DownloadPage.TranslatedMsg, this.Selection_DownloadPage, new Bitmap(16, 16));
                    // Download depends on the TORNETORControl flag instead of the Online flag.
                    newMenu.Enabled = Params.Drives.Device.Status.TORNETORControl.Value;
                    popupMenus.Add(newMenu);
                }

                
            }
            return popupMenus;
        }
        public override void OnClipboardCut()
        {
            // A whole-row cut becomes a record cut and always returns, even for grid row 0, so the
            // base cell cut never runs for a full row; for example, selected grid row 3 reaches
            // the table as record 2.
            if (this.IsEntireRowSelected())      // row selected
            {
                int row = this.SelectedRows[0].Index;
                if (row > 0)    // no bool selected
                {
                    // plug-in refresh
                    grid.OnCutRow(row - 1);
                }
                return;
            }
            base.OnClipboardCut();
        }
        public override void OnClipboardCopy()
        {
            // Same row mapping as cut: a whole-row selection raises the record copy event and
            // bypasses the base cell copy.
            if (this.IsEntireRowSelected())      // row selected
            {
                int row = this.SelectedRows[0].Index;
                if (row > 0)    // no bool selected
                {
                    // plug-in refresh
                    grid.OnCopyRow(row - 1);
                }
                return;

            }
            base.OnClipboardCopy();
        }
        public override void OnClipboardPaste()
        {
            // A whole-row paste goes to the table's PasteRow event; only a cell selection falls
            // through to the base paste.
            if (this.IsEntireRowSelected())      // row selected
            {
                int row = this.SelectedRows[0].Index;
                if (row > 0)    // no bool selected
                {
                    // plug-in refresh
                    grid.OnPasteRow(row - 1);
                }
                return;

            }
            base.OnClipboardPaste();
        }

        /// <summary>
        /// Scans every selected cell and returns false at the first DataCell whose DisplayEnable is
        /// false; cells that are not DataCell are ignored and an empty selection yields true.
        /// </summary>
        private bool IsPositionTableItemInitialized()
        {
            PositionCollection positionCollection = this.GetCellsPositions();
            foreach (SourceGrid2.Position position in positionCollection)
            {
                DataCell dataCell = grid.GetCell(position) as DataCell;
                if (dataCell != null && !dataCell.DisplayEnable)
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Decides from the focused cell's variable name. A "Position" or "Force" under a parent
        /// "Velocity" or "Tolerance" returns true; for any other parent, name now holds the
        /// parent's name, so it is tested again against the list below. Example: Velocity.Position
        /// gives true, while a "Position" with no parent stays "Position" and gives false.
        /// </summary>
        private bool IsDefaultParameter()
        {
            try
            {
                // single parameter
                DataCell dataCell = grid[this.FocusPosition.Row, this.FocusPosition.Column] as DataCell;
                // Cells without a bound variable never get a default entry.
                if (dataCell == null || dataCell.Variable == null)
                {
                    return false;
                }
                String name = dataCell.Variable.Name;
                if ((name == "Position" || name == "Force") && dataCell.Variable.Parent != null)
                {
                    // subvariable
                    name = dataCell.Variable.Parent.Name;
                    if (name == "Velocity" || name == "Tolerance")
                    {
                        return true;
                    }
                }

                if (name == "AuxiliaryMass" || name == "Acceleration" || name == "Deceleration" || name == "ForceRamp")
                {
                    return true;
                }

            }
            catch (ArgumentException)
            {
                // not a cell
            }

            // default
            return false;
        }
        /// <summary>
        /// Only the first clipboard entry is inspected; it counts as record data when
        /// "TempPositionTableItem" occurs in its VariableName after at least one leading character.
        /// </summary>
        private bool CanPaste()
        {
            CopyPasteVariable[] copyPasteVariables = DriveRecordsHelper.GetFromClipboard();
            if (copyPasteVariables != null && copyPasteVariables.Length > 0)
            {
                if (copyPasteVariables[0].VariableName.IndexOf("TempPositionTableItem") > 0)
                {
                    return true;
                }
            }

            return false;
        }
        /// <summary>
        /// Loads an embedded icon by its full manifest resource name and converts it; the stream
        /// and icon are disposed once the bitmap has been made, and the bitmap goes to the caller.
        /// </summary>
        Bitmap GetBitmap(string name)
        {     
            Assembly asm = Assembly.GetExecutingAssembly();

            using (System.IO.Stream stream = asm.GetManifestResourceStream(name))
            using (Icon imageIcon = new Icon(stream))
            {
                Bitmap bitmap = imageIcon.ToBitmap();

                return bitmap;
            }
        }

        /// <summary>
        /// Like the other row handlers below, it uses only the first selected row, ignores grid row
        /// 0 and passes the zero-based record index, so grid row 5 becomes record 4.
        /// </summary>
        private void Selection_InsertRow(object sender, EventArgs e)
        {
            int row = this.SelectedRows[0].Index;
            if (row > 0)    // no bool selected
            {
                // plug-in refresh
                grid.OnInsertRow(row - 1);
            }
        }
        private void Selection_InsertCopiedRow(object sender, EventArgs e)
        {
            int row = this.SelectedRows[0].Index;
            if (row > 0)    // no bool selected
            {
                // plug-in refresh
                grid.OnInsertCopiedRow(row - 1);
            }
        }
        private void Selection_DeleteRow(object sender, EventArgs e)
        {
            int row = this.SelectedRows[0].Index;
            if (row > 0)    // no bool selected
            {
                // plug-in refresh
                grid.OnDeleteRow(row - 1);
            }
        }
        /// <summary>
        /// Clears the selected cells through the base selection's ClearValues instead of raising a
        /// table event.
        /// </summary>
        private void Selection_DeleteRowData(object sender, EventArgs e)
        {
            ClearValues();
        }
        private void Selection_SetRowDefault(object sender, EventArgs e)
        {
            int row = this.SelectedRows[0].Index;
            if (row > 0)    // no bool selected
            {
                // plug-in refresh
                grid.OnSetRowDefault(row - 1);
            }
        }
        /// <summary>
        /// The event carries only the row; the focused column is not passed on.
        /// </summary>
        private void Selection_SetParameterDefault(object sender, EventArgs e)
        {
            int row = this.SelectedRows[0].Index;
            if (row > 0)    // no bool selected
            {
                // plug-in refresh
                grid.OnSetParameterDefault(row - 1);
            }
        }
        private void Selection_CutRow(object sender, EventArgs e)
        {
            int row = this.SelectedRows[0].Index;
            if (row > 0)    // no bool selected
            {
                // plug-in refresh
                grid.OnCutRow(row - 1);
            }
        }
        private void Selection_CopyRow(object sender, EventArgs e)
        {
            int row = this.SelectedRows[0].Index;
            if (row > 0)    // no bool selected
            {
                // plug-in refresh
                grid.OnCopyRow(row - 1);
            }
        }
        private void Selection_PasteRow(object sender, EventArgs e)
        {
            int row = this.SelectedRows[0].Index;
            if (row > 0)    // no bool selected
            {
                // plug-in refresh
                grid.OnPasteRow(row - 1);
            }
        }
        /// <summary>
        /// Table-wide commands carry no row and reach the table's handlers with EventArgs.Empty.
        /// </summary>
        private void Selection_SetAllDefault(object sender, EventArgs e)
        {
            grid.OnSetAllDefault();
        }
        private void Selection_DeleteAll(object sender, EventArgs e)
        {
            grid.OnDeleteAll();
        }
        private void Selection_UploadPage(object sender, EventArgs e)
        {
            grid.OnUploadPage();
        }
        private void Selection_DownloadPage(object sender, EventArgs e)
        {
            grid.OnDownloadPage();
        }
        /// <summary>
        /// Forwards to CMAXTable.OnShowDetails, which calls the DrivesTable implementation, instead
        /// of raising an event of this table.
        /// </summary>
        private void Selection_Details(object sender, EventArgs e)
        {
            int row = this.SelectedRows[0].Index;
            if (row > 0)    // no bool selected
            {
                // plug-in refresh
                grid.OnShowDetails(row - 1);
            }
        }
        #endregion
    }
}
