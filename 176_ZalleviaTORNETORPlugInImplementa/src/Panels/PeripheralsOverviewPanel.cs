/*
 * Shows the peripheral CAN device list in a grid bound to "Cmxr.Peripheral.DeviceList", plus a
 * baud-rate combo and a small edit button that floats over the SDO-list cell of the focused row.
 * InitSP links the combo, gives each data cell its own visual model, subscribes to every entry's
 * device-name change, registers the "UpdateSdoListCount" command and compacts the list; CleanupSP
 * removes the subscriptions and the command again. Each name change runs RefreshList, which moves
 * named devices to the front, resets empty entries to defaults and recomputes which cells may be
 * edited. Grid row r shows list entry r-1, so indices are shifted by one between grid and
 * parameters.
 */
using System;
using System.Reflection;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Globalization;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Forms.Grid;
using Zallevia.EditorSDK.Resources;
using Zallevia.Common;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Classes;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Controls;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Grid;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Managers;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Panels
{
    /// <summary>
    /// Implements the overview panel of the peripheral CAN devices
    /// </summary>
    public class PeripheralsOverviewPanel : CmxrMainPage
    {
        private ComboPanel comboPanelBaudRate;
        private Zallevia.EditorSDK.Forms.Grid.SDataGrid sDGDeviceList;
        private ComboBoxColumnStyle cBStyleType;
        private TextBoxColumnStyle tBStyleDeviceName;
        private CheckBoxColumnStyle chBStyleAcitvated;
        private TextBoxColumnStyle tBStyleComment;
        /// <summary>
        /// Number of data rows, taken in InitSP as grid rows minus one; every loop over list
        /// entries is bounded by it.
        /// </summary>
        private int deviceListCount;
        private Zallevia.EditorSDK.Forms.Button buttonSdoEdit;
        private ImageList ilEdit;
        private TextBoxColumnStyle tBStyleCanID;
        private TextBoxColumnStyle tBStyleSdoList;
        private GhostBox ghostBox1;
        private Zallevia.EditorSDK.Forms.Label labelAdvice;
        /// <summary>
        /// Keeps RefreshList from nesting when the name writes done by SortRows raise the
        /// name-changed handler before RefreshList returns.
        /// </summary>
        private bool refreshActive;
        /// <summary>
        /// Column widths 150+100+65+65+80+100 sum to 560, and adding the 8-pixel margins on each
        /// side gives 576.
        /// </summary>
        private int minimumWidth = 576; //ist gleich dem minimalen Abstand der Panel-Resourcen-Anchor links und rechts plus die Summe der DataGrid.Columns-Width

        /// <summary>
        /// The system's required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        //your control's constructor
        public PeripheralsOverviewPanel()
        {
            //required for Windows.Forms Class Composition Designer support
            InitializeComponent();

            // !! Attention!!
            //  LinkVar translation key is "not" recognized properly by PanelControl.AddVariable
            //  therefor don't set the translation key at TranslatableVar in the panels resource!

            comboPanelBaudRate.LabelTranslationKey = "CanBaudrate";
            labelAdvice.TranslationKey = "PeripheralsAdvice";

            // Contextsensitive help.
            comboPanelBaudRate.HelpInfo.Bookmark = "CanBaudrate";
            sDGDeviceList.HelpInfo.Bookmark = sDGDeviceList.Name;
            buttonSdoEdit.HelpInfo.Bookmark = buttonSdoEdit.Name;
            HelpInfo.HelpFile = typeof(PeripheralsDevicePanel).Name;

            //Image-List for Edit-Button
            ilEdit.Images.Clear();
            ilEdit.Images.Add((Image.FromStream(
                Assembly.GetExecutingAssembly().GetManifestResourceStream(
                "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.edit.bmp"))));
            buttonSdoEdit.ImageIndex = 0;
        }

        /// <summary>
        /// Clean up any resources being used.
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
        #region Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.comboPanelBaudRate = new Zallevia.EditorSDK.Forms.ComboPanel();
            this.sDGDeviceList = new Zallevia.EditorSDK.Forms.Grid.SDataGrid();
            this.tBStyleDeviceName = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
            this.cBStyleType = new Zallevia.EditorSDK.Forms.Grid.ComboBoxColumnStyle();
            this.tBStyleCanID = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
            this.chBStyleAcitvated = new Zallevia.EditorSDK.Forms.Grid.CheckBoxColumnStyle();
            this.tBStyleSdoList = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
            this.tBStyleComment = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
            this.buttonSdoEdit = new Zallevia.EditorSDK.Forms.Button();
            this.ilEdit = new System.Windows.Forms.ImageList(this.components);
            this.ghostBox1 = new Zallevia.EditorSDK.Forms.GhostBox();
            this.labelAdvice = new Zallevia.EditorSDK.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.sDGDeviceList)).BeginInit();
            this.ghostBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // comboPanelBaudRate
            // 
            this.comboPanelBaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPanelBaudRate.LabelText = "comboPanelBaudRate";
            this.comboPanelBaudRate.LabelWidth = 144;
            this.comboPanelBaudRate.LinkedVar = null;
            this.comboPanelBaudRate.Location = new System.Drawing.Point(8, 16);
            this.comboPanelBaudRate.Name = "comboPanelBaudRate";
            this.comboPanelBaudRate.SelectedIndex = -1;
            this.comboPanelBaudRate.SelectedItem = null;
            this.comboPanelBaudRate.SelectedValue = null;
            this.comboPanelBaudRate.Size = new System.Drawing.Size(384, 24);
            this.comboPanelBaudRate.TabIndex = 0;
            // 
            // sDGDeviceList
            // 
            this.sDGDeviceList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.sDGDeviceList.ColumnScaleMode = Zallevia.EditorSDK.Forms.Grid.ColScaleModes.AutoScale;
            this.sDGDeviceList.ColumnStyles.AddRange(new Zallevia.EditorSDK.Forms.Grid.ColumnStyle[] {
            this.tBStyleDeviceName,
            this.cBStyleType,
            this.tBStyleCanID,
            this.chBStyleAcitvated,
            this.tBStyleSdoList,
            this.tBStyleComment});
            this.sDGDeviceList.ContextMenuStyle = SourceGrid2.ContextMenuStyle.ClipboardStandard;
            this.sDGDeviceList.DataSource = "Cmxr.Peripheral.DeviceList";
            this.sDGDeviceList.GridToolTipActive = true;
            this.sDGDeviceList.Location = new System.Drawing.Point(8, 48);
            this.sDGDeviceList.Name = "sDGDeviceList";
            this.sDGDeviceList.ShowRowHeader = false;
            this.sDGDeviceList.Size = new System.Drawing.Size(568, 122);
            this.sDGDeviceList.SpecialKeys = SourceGrid2.GridSpecialKeys.Default;
            this.sDGDeviceList.TabIndex = 1;
            this.sDGDeviceList.Click += new System.EventHandler(this.OnGridClick);
            // 
            // tBStyleDeviceName
            // 
            this.tBStyleDeviceName.Caption = "DeviceName";
            this.tBStyleDeviceName.MappingName = "DeviceName";
            this.tBStyleDeviceName.Width = 150;
            // 
            // cBStyleType
            // 
            this.cBStyleType.Caption = "Type";
            this.cBStyleType.DataStyle.Mode = Zallevia.EditorSDK.Forms.Grid.ComboBoxCellStyle.Behavior.List;
            this.cBStyleType.DataStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleCenter;
            this.cBStyleType.DisplayEnableMapping = "DisplayEnable";
            this.cBStyleType.MappingName = "Type";
            this.cBStyleType.Translate = true;
            this.cBStyleType.Width = 100;
            // 
            // tBStyleCanID
            // 
            this.tBStyleCanID.Caption = "CANID";
            this.tBStyleCanID.DataStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleCenter;
            this.tBStyleCanID.DisplayEnableMapping = "DisplayEnable";
            this.tBStyleCanID.MappingName = "CANID";
            this.tBStyleCanID.Width = 65;
            // 
            // chBStyleAcitvated
            // 
            this.chBStyleAcitvated.Caption = "Activated";
            this.chBStyleAcitvated.DisplayEnableMapping = "DisplayEnable";
            this.chBStyleAcitvated.MappingName = "Activated";
            this.chBStyleAcitvated.Width = 65;
            // 
            // tBStyleSdoList
            // 
            this.tBStyleSdoList.Caption = "SDOList";
            this.tBStyleSdoList.DisplayEnableMapping = "DisplayEnable";
            this.tBStyleSdoList.Editable = false;
            this.tBStyleSdoList.MappingName = "SDOList";
            this.tBStyleSdoList.Width = 80;
            // 
            // tBStyleComment
            // 
            this.tBStyleComment.Caption = "Comment";
            this.tBStyleComment.DisplayEnableMapping = "DisplayEnable";
            this.tBStyleComment.MappingName = "Comment";
            this.tBStyleComment.Width = 100;
            // 
            // buttonSdoEdit
            // 
            this.buttonSdoEdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonSdoEdit.ImageList = this.ilEdit;
            this.buttonSdoEdit.Location = new System.Drawing.Point(584, 72);
            this.buttonSdoEdit.MouseDownCommand = null;
            this.buttonSdoEdit.MouseUpCommand = null;
            this.buttonSdoEdit.Name = "buttonSdoEdit";
            this.buttonSdoEdit.Size = new System.Drawing.Size(20, 21);
            this.buttonSdoEdit.TabIndex = 2;
            this.buttonSdoEdit.Translate = false;
            this.buttonSdoEdit.Click += new System.EventHandler(this.OnSdoEditClick);
            // 
            // ilEdit
            // 
            this.ilEdit.ImageSize = new System.Drawing.Size(16, 16);
            this.ilEdit.TransparentColor = System.Drawing.Color.Lime;
            // 
            // ghostBox1
            // 
            this.ghostBox1.ComponentsEnabled = true;
            this.ghostBox1.Controls.Add(this.comboPanelBaudRate);
            this.ghostBox1.Location = new System.Drawing.Point(8, 0);
            this.ghostBox1.Name = "ghostBox1";
            this.ghostBox1.Size = new System.Drawing.Size(399, 46);
            this.ghostBox1.TabIndex = 0;
            this.ghostBox1.TabStop = false;
            this.ghostBox1.Text = "ghostBox1";
            this.ghostBox1.TransKey = null;
            // 
            // labelAdvice
            // 
            this.labelAdvice.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelAdvice.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.labelAdvice.Location = new System.Drawing.Point(8, 184);
            this.labelAdvice.Name = "labelAdvice";
            this.labelAdvice.Size = new System.Drawing.Size(1040, 368);
            this.labelAdvice.TabIndex = 7;
            this.labelAdvice.Text = "labelAdvice";
            this.labelAdvice.TextVarLink = null;
            this.labelAdvice.TextWrap = true;
            // 
            // PeripheralsOverviewPanel
            // 
            this.Controls.Add(this.labelAdvice);
            this.Controls.Add(this.ghostBox1);
            this.Controls.Add(this.buttonSdoEdit);
            this.Controls.Add(this.sDGDeviceList);
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "PeripheralsOverviewPanel";
            this.Size = new System.Drawing.Size(1055, 555);
            ((System.ComponentModel.ISupportInitialize)(this.sDGDeviceList)).EndInit();
            this.ghostBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion


        /// <summary>
        /// Indicate if the panel is in a valid state.
        /// </summary>
        /// <returns>
        /// true  = panel is in a valid state.
        /// false = panel is in an invalid state.
        /// </returns>
        public override bool IsValid()
        {
            // The panel's validity is the Valid flag of the whole device-list variable, so an
            // invalid entry anywhere makes the panel invalid.
            return Params.Cmxr.Peripheral.DeviceList.GetVar().Valid;
        }

        protected override void InitSP()
        {
            base.InitSP();

            // Setup the link vars.
            comboPanelBaudRate.ValueVarLink = Params.Cmxr.Peripheral.CANBaudrate;

            // Later loops index grid rows as i+1 and list entries as i, so the grid must hold
            // exactly one row per list entry plus the top row.
            deviceListCount = sDGDeviceList.Rows.Count - 1;

            for (int i = 0; i < deviceListCount; i++)
            {
                for (int j = 1/*Erste Spalte darf nicht einzeln geclont werden, sondern wird direkt in den CellModels der Spalte editiert*/ ; j < sDGDeviceList.Columns.Count; j++)
                {
                    // Cloning gives each data cell its own visual model, so changing one cell's
                    // appearance does not also change other cells that shared the same instance.
                    sDGDeviceList[i + 1, j].VisualModel = (SourceGrid2.VisualModels.IVisualModel)sDGDeviceList[i + 1, j].VisualModel.Clone();
                }
            }

            // Subscribing per entry means a name typed into any row, or set by code, triggers the
            // compaction in RefreshList.
            foreach(CMXRC2VarsT.ITypeDeviceListEntryT entry in Params.Cmxr.Peripheral.DeviceList)
            {
                entry.DeviceName.AsyncValueChanged += new EventHandler(PeripheralDeviceName_AsyncValueChanged);
            }

            // RefreshList comes first so entries are compacted and editability is set before the
            // SDO counts are written into the SDOList column.
            RefreshList();
            UpdateSdoListCount();
            sDGDeviceList.FocusRowEntered += new SourceGrid2.RowEventHandler(OnFocusRowEntered);

            // Command Handler "registrieren"
            ServiceProvider.RegCommandHandler("UpdateSdoListCount", new CommandEventHandler(UpdateSdoListCount));
            // Applies the width rule once at start, because no resize event may come before the
            // panel is shown.
            ResizeInternal();
        }

        protected override void CleanupSP()
        {
            foreach (CMXRC2VarsT.ITypeDeviceListEntryT entry in Params.Cmxr.Peripheral.DeviceList)
            {
                // A newly built delegate removes the earlier one because delegates compare equal
                // by target and method.
                entry.DeviceName.AsyncValueChanged -= new EventHandler(PeripheralDeviceName_AsyncValueChanged);
            }

            sDGDeviceList.FocusRowEntered -= new SourceGrid2.RowEventHandler(OnFocusRowEntered);

            // Command Handler "entfernen"
            ServiceProvider.UnregCommandHandler("UpdateSdoListCount", new CommandEventHandler(UpdateSdoListCount));

            base.CleanupSP();
        }

        public override void OnSelection()
        {
            base.OnSelection();

            // The arguments are ignored by the handler, so nulls just reuse it to place and show
            // or hide the edit button for the current focus row.
            OnFocusRowEntered(null, null);
        }

        protected override void OnResize(System.EventArgs e)
        {
            ResizeInternal();
            base.OnResize(e);
        }

        #region Command-Handlers


        /// <summary>
        /// Command entry point that ignores its arguments and recounts the SDO entries of all
        /// devices.
        /// </summary>
        private void UpdateSdoListCount(String command, CommandEventArgs e)
        {
            UpdateSdoListCount();
        }

        #endregion

        #region Event-Handler

        private void OnSdoEditClick(object sender, EventArgs e)
        {
            if (sDGDeviceList.FocusRow != null)
            {
                // FocusRow.Index-1 turns the grid row into the list index; the dialog edits that
                // one entry.
                SdoListForm.ShowDialog(((CmxrDataManager)ServiceProvider).DrivesCommManager.Plugin.DrivesGuiManager.FrameworkForm,
                    ServiceProvider, Params.Cmxr.Peripheral.DeviceList[sDGDeviceList.FocusRow.Index-1]);
            }
        }

        private void OnFocusRowEntered(object sender, SourceGrid2.RowEventArgs e)
        {
            if (sDGDeviceList.FocusRow != null)
            {
                int row = sDGDeviceList.FocusRow.Index;
                // The x value puts the button's right edge on the right edge of the SDOList
                // column: with grid X 8 and widths 150+100+65+65+80 = 460, x = 8+1+460-20 = 449.
                // The y value moves down one data-row height per row, e.g. row 2 gives 48 +
                // 2·height.
                buttonSdoEdit.Location = new System.Drawing.Point(sDGDeviceList.Location.X + 1 + tBStyleDeviceName.Width + cBStyleType.Width + tBStyleCanID.Width + chBStyleAcitvated.Width + tBStyleSdoList.Width - buttonSdoEdit.Width,
                    sDGDeviceList.Location.Y + row * sDGDeviceList.RowHeaderColumn.DataHeight);
                UpdateButtonVisibility();
            }
        }

        private void OnGridClick(object sender, EventArgs e)
        {
            SourceGrid2.Cells.ICell cell = sDGDeviceList.MouseCell;
            if (cell != null)
            {
                int row = cell.Row;
                int column = cell.Column;
                // Cells made unselectable by the editability rules are skipped, so a click on a
                // locked cell never creates a device.
                bool unSelectable = cell.Behaviors.Contains(SourceGrid2.BehaviorModels.Unselectable.Default);
                // Column 1 is the second column style, Type; a click on it in an existing data row
                // is what creates a new device.
                if (row > 0 && column == 1 && unSelectable == false)
                {
                    // Only empty entries receive a default name and activation. Writing the name
                    // raises the name-changed event, which leads to RefreshList.
                    if (Params.Cmxr.Peripheral.DeviceList[row - 1].DeviceName.Value.Length == 0)
                    {
                        String deviceName = GetDefaultNodeName();
                        Params.Cmxr.Peripheral.DeviceList[row - 1].DeviceName.Value = deviceName;
                        Params.Cmxr.Peripheral.DeviceList[row - 1].Activated.Value = true;
                    }
                }

            }
        }

        #endregion

        # region Hilfsmethoden

        private void RefreshList()
        {
            if (!refreshActive)
            {
                // Anzahl der noch leeren Zeilen ermitteln, "+" und "-"-Button der nicht leeren Devices updaten
                refreshActive = true;
                // SortRows writes names, so the flag must be set before it runs and cleared after,
                // or a name-change handler could nest a second sort.
                SortRows();
                sDGDeviceList.Refresh();
                refreshActive = false;
            }
        }

        private void UpdateCellEditability(int countEmptyRows)
        {
            // Passes the empty-row count and the item path of the list variable with the
            // "DeviceName" column so the helper can lock or unlock cells row by row; button
            // visibility is then rechecked against the new state.
            SetGridCellsEditability.SetCellsEditability(ServiceProvider, sDGDeviceList, deviceListCount, countEmptyRows, Params.Cmxr.Peripheral.DeviceList.GetVar().FullName + ".Item", "DeviceName");
            UpdateButtonVisibility();
        }

        private void UpdateButtonVisibility()
        {
            if(sDGDeviceList.FocusRow!=null)
            {
                int row = sDGDeviceList.FocusRow.Index;
                // Column 4 is the SDOList column; the button is hidden when that cell is
                // unselectable for the focused row, so locked rows cannot open the SDO dialog.
                if (sDGDeviceList[row, 4].Behaviors.Contains(SourceGrid2.BehaviorModels.Unselectable.Default))
                {
                    buttonSdoEdit.Hide();
                }
                else
                {
                    buttonSdoEdit.Show();
                }
            }
        }

        private void ResizeInternal()
        {
            if (sDGDeviceList != null)
            {
                // Subtracts the grid's left offset and an 8-pixel right margin, e.g. a 1055-wide
                // panel gives 1055-8-8 = 1039.
                int grid_width = this.ClientRectangle.Width - (sDGDeviceList.Location.X) - 8;
                if (grid_width < minimumWidth) // sgDataGridPeriheralDeviceList auf minimale column-width anpassen
                    grid_width = minimumWidth;
                sDGDeviceList.Width = grid_width;
            }
        }

        private void SortRows()
        {
            // Moving or clearing rows does not change how many names are empty, so counting before
            // the loop gives the same number as counting after.
            int emptyRowsCount = GetEmptyRows();
            int newRowIndex = 0;
            for (int i = 0; i < deviceListCount; i++) // Eine Zeile nach der anderen prüfen
            {
                // Named entries are packed toward index 0 in their current order. Example
                // ["A","","B"]: A stays, index 1 is cleared, B is copied into index 1 and index 2
                // is cleared, giving ["A","B",""].
                if (Params.Cmxr.Peripheral.DeviceList[i].DeviceName.Value.Length == 0) // Zeile ist leer
                {
                    ClearRow(i);  // => löschen
                }
                else // Zeile ist nicht leer
                {
                    if (i > 0 && i != newRowIndex) // In die erste verfügbare
                    {
                        MoveRow(i, newRowIndex);    // Freie Zeile verschieben
                    }
                    newRowIndex++;
                }
            }
            UpdateCellEditability(emptyRowsCount);
        }
        private int GetEmptyRows()
        {
            int emptyRows = 0;
            for (int i = 0; i < deviceListCount; i++) // Leere Zeilen zählen
            {
                if(Params.Cmxr.Peripheral.DeviceList[i].DeviceName.Value.Length==0)
                {
                    emptyRows++;
                }
            }
            return emptyRows;
        }

        private void MoveRow(int oldIndex, int newIndex)
        {
            // Copies the whole entry variable into the target slot, and the source slot is then
            // reset so no device appears twice.
            Params.Cmxr.Peripheral.DeviceList[newIndex].GetVar().GetValueFrom(Params.Cmxr.Peripheral.DeviceList[oldIndex].GetVar());
            ClearRow(oldIndex);
        }

        private void ClearRow(int index)
        {
            // Stops indexes at or past deviceListCount from touching the list.
            if (index >= deviceListCount) return; //prevent error while deleting a device

            CMXRC2VarsT.ITypeDeviceListEntryT deviceListEntry = Params.Cmxr.Peripheral.DeviceList[index];
            // Resets every visible column to its empty-row default; the "SDO:(0)" text matches the
            // format written by UpdateSdoListCount.
            deviceListEntry.DeviceName.Value = "";
            deviceListEntry.Type.Value = CMXRC2VarsT.PeripheralDeviceTypeEnum.CyclicIO;
            deviceListEntry.CANID.Value = 0;
            deviceListEntry.Activated.Value = false;
            deviceListEntry.SdoList.Value = "SDO:(0)";
            deviceListEntry.Comment.Value = "";

            //Cyclic IOs initialisieren
            deviceListEntry.CyclicIOs.IOCount.Value = CMXRC2VarsT.PeripheralIOCountEnum.Entry16I0Q;
            // The cyclic IO list is rebuilt with 16 new items and the SDO list with 5, so a
            // cleared slot has fixed list sizes whatever it held before.
            deviceListEntry.CyclicIOs.IO.GetVar().Clear();
            for (int j = 0; j < 16; j++)
            {
                deviceListEntry.CyclicIOs.IO.GetVar().AddNew();
            }

            //SdoListEntry initialisieren
            deviceListEntry.SdoListEntry.GetVar().Clear();
            for (int j = 0; j < 5; j++)
            {
                deviceListEntry.SdoListEntry.GetVar().AddNew();
            }
        }

        private string GetDefaultNodeName()
        {
            // Name der Form CanNode<nr> wobei <nr> soweit wie nötig hochgesetzt wird, sodass der Name noch nicht vorkommt
            int i;
            // Counts up from 1 until a name is unused: with CanNode1 and CanNode2 present it
            // returns CanNode3; with only CanNode2 present it returns CanNode1.
            for (i = 1; DeviceNameExists(String.Format(CultureInfo.InvariantCulture, "CanNode{0}", i)); i++) ;
            string ret = string.Format(CultureInfo.InvariantCulture, "CanNode{0}", i);
            return ret;
        }

        private bool DeviceNameExists(String deviceName)
        {
            // An empty name never counts as existing, so empty entries never block a name.
            if (deviceName == null || deviceName.Length == 0)
                return false;

            foreach (CMXRC2VarsT.ITypeDeviceListEntryT entry in Params.Cmxr.Peripheral.DeviceList)
            {
                // string.Equals(string) is ordinal and case-sensitive, so "cannode1" does not
                // clash with "CanNode1".
                if (deviceName.Equals(entry.DeviceName.Value))
                    return true;
            }
            return false;
        }

        private void UpdateSdoListCount()
        {
            foreach (CMXRC2VarsT.ITypeDeviceListEntryT entry in Params.Cmxr.Peripheral.DeviceList)
            {
                // SdoList-String neu setzen
                int sdoListCount = 0;
                // Only SDO entries with a non-empty ObjectID are counted, e.g. 2 filled out of 5
                // gives "SDO:(2)" and SdoListCount 2.
                foreach(CMXRC2VarsT.ITypeSdoListEntryT sdoEntry in entry.SdoListEntry)
                {
                    String objectID = sdoEntry.ObjectID.Value;
                    if (objectID != null && objectID.Length > 0)
                    {
                        sdoListCount++;
                    }
                }
                entry.SdoList.Value = "SDO:(" + sdoListCount.ToString(CultureInfo.InvariantCulture) + ")";
                entry.SdoListCount.Value = sdoListCount;
            }
        }
        # endregion

        # region Delegate
        /// <summary>
        /// Raised for any entry's name change and rebuilds the list order through RefreshList.
        /// </summary>
        private void PeripheralDeviceName_AsyncValueChanged(object sender, EventArgs e)
        {
            RefreshList();
        }
        #endregion
    }
}
