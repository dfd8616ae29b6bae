using System;
using System.Windows.Forms;
using System.ComponentModel;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Forms.Grid;
using SourceGrid2;
using SourceGrid2.Cells;
using SourceGrid2.VisualModels;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Controls;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Classes;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Forms
{
	/// <summary>
	/// Zusammenfassung für SdoListForm.
	/// </summary>
	public class SdoListForm : CmxrBaseDialog
	{
        private CMXRC2VarsT.ITypeDeviceListEntryT deviceEntry;
        private DeviceProperties deviceProperties;
        private Zallevia.EditorSDK.Forms.Button buttonOk;
        private TextBoxColumnStyle tBStyleObjectID;
        private TextBoxColumnStyle tBStyleSubindex;
        private TextBoxColumnStyle tStyleValue;
        private TextBoxColumnStyle tBStyleComment;
        SDataGrid sDGSdoList;
        private ComboBoxColumnStyle comboBoxColumnStyle1;
        private bool refreshActive;

		/// <summary>
        /// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

        private SdoListForm()
		{
			InitializeComponent();
            this.HelpInfo.HelpFile = this.GetType().Name;
		}

        public CMXRC2VarsT.ITypeDeviceListEntryT DeviceEntry
        {
            get
            {
                return deviceEntry;
            }
            set
            {
                deviceEntry = value;
                sDGSdoList.DataSource = deviceEntry.SdoListEntry.GetVar().FullName;
            }
        }

        private int SdoRowCount
        {
            get
            {
                return sDGSdoList.Rows.Count - 1;
            }
        }

		protected override void InitSP()
		{
            base.InitSP();
            buttonOk.TranslationKey = Translations.ProjectCreationFormButtonOk.ID;
            buttonOk.HelpInfo.Bookmark = Translations.ProjectCreationFormButtonOk.ID;
            sDGSdoList.HelpInfo.Bookmark = sDGSdoList.Name;
            deviceProperties.Initialize(DeviceEntry);
            deviceProperties.CPIOs.Enabled = false;

            //header is row 0 -> so begin at row 1
            for (int r = 0; r < SdoRowCount; r++)
            {
                for (int c = 1; c < sDGSdoList.Columns.Count; c++)
                {
                    // grid copy the style over -> so set here a unique style
                    sDGSdoList[r + 1, c].VisualModel = ((ICloneable)sDGSdoList[r + 1, c].VisualModel).Clone() as IVisualModel;
                }            
            }            
			
            sDGSdoList.Click += new EventHandler(OnGridClick);
            foreach (CMXRC2VarsT.ITypeSdoListEntryT sdolist in DeviceEntry.SdoListEntry)
            {
                sdolist.ObjectID.AsyncValueChanged += new EventHandler(this.SdoObjectID_AsyncValueChanged);
            }
            RefreshList();
        }

        protected override void CleanupSP()
        {
            sDGSdoList.Click -= new EventHandler(OnGridClick);
            foreach (CMXRC2VarsT.ITypeSdoListEntryT sdolist in DeviceEntry.SdoListEntry)
            {
                sdolist.ObjectID.AsyncValueChanged -= new EventHandler(this.SdoObjectID_AsyncValueChanged);
            }
            base.CleanupSP();
        }

        private void RefreshList()
        {
            if (!refreshActive)
            {
                refreshActive = true;

                SortRows();
                sDGSdoList.Refresh();

                refreshActive = false;
            }
        }

        void OnGridClick(object sender, EventArgs e)
        {
            ICell cell = sDGSdoList.MouseCell;
            if (cell == null) return;

            int row = cell.Row;
            int column = cell.Column;

            bool unselectable = cell.Behaviors.Contains(SourceGrid2.BehaviorModels.Unselectable.Default);

            if( row > 0 && column == 1 && ! unselectable)
            {
                string objectID = DeviceEntry.SdoListEntry[row-1].ObjectID.Value;
                if (objectID == null || objectID.Length == 0)
                {
                    DeviceEntry.SdoListEntry[row - 1].ObjectID.Value = "16#";
                }
            }
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            ServiceProvider.SendCommand("UpdateSdoListCount", null);
        }

        private void UpdateCellEditability(int countEmptyRows)
        {
            Grid.SetGridCellsEditability.SetCellsEditability(ServiceProvider, sDGSdoList, SdoRowCount, countEmptyRows, DeviceEntry.SdoListEntry.GetVar().FullName + ".Entry", "ObjectID");
        }

        public static void ShowDialog(IWin32Window owner, Zallevia.EditorSDK.IEditorServiceProvider serviceProvider, CMXRC2VarsT.ITypeDeviceListEntryT deviceEntry )
        {
            using( SdoListForm dialog = new SdoListForm() )
            {
                dialog.DeviceEntry = deviceEntry;
                dialog.ServiceProvider = serviceProvider;
                dialog.Text = TranslationAccess.GetTranslations(serviceProvider).SdoList.TranslatedMsg;
                dialog.ShowDialog(owner);
            }
        }

        private void SortRows()
        {
            int emptyRows = GetEmptyRows();
            for (int row = 0; row < SdoRowCount-1; row++)
            {
                string objectId     = DeviceEntry.SdoListEntry[row].ObjectID.Value;
                string objectIdNext = DeviceEntry.SdoListEntry[row + 1].ObjectID.Value;
                if ((objectId == null || objectId.Length == 0)
                    && (objectIdNext != null && objectIdNext.Length > 0))
                {
                    //Swap Data (copy)
                    DeviceEntry.SdoListEntry[row].GetVar().GetValueFrom(DeviceEntry.SdoListEntry[row + 1].GetVar());
                    DeviceEntry.SdoListEntry[row + 1].ObjectID.Value = "";

                    //remove last entry but minimum 6 entries
                    if (SdoRowCount > 5)
                    {
                        if (row == SdoRowCount - 3)
                        {
                            CMXRC2VarsT.TypeDeviceListEntryT.ISdoListEntryT list = DeviceEntry.SdoListEntry;
                            DeviceEntry.SdoListEntry[DeviceEntry.SdoListEntry.GetCount() - 1].ObjectID.AsyncValueChanged -= this.SdoObjectID_AsyncValueChanged;
                            list.GetVar().RemoveAt(SdoRowCount - 1);
                            emptyRows--;
                        }
                    }
                }
                else
                {
                    //add new row if last line is not empty
                    if (row == SdoRowCount - 2 && (objectIdNext != null && objectIdNext.Length != 0))
                    {
                        CMXRC2VarsT.TypeDeviceListEntryT.ISdoListEntryT list = DeviceEntry.SdoListEntry;
                        list.GetVar().AddNew();
                        DeviceEntry.SdoListEntry[DeviceEntry.SdoListEntry.GetCount() - 1].ObjectID.AsyncValueChanged += this.SdoObjectID_AsyncValueChanged;
                        emptyRows++;

                        //header is row 0 -> so begin at row 1
                        for (int c = 1; c < sDGSdoList.Columns.Count; c++)
                        {
                            // grid copy the style over -> so the new style cell is uniqe
                            sDGSdoList[list.GetCount(), c].VisualModel = ((ICloneable)sDGSdoList[list.GetCount(), c].VisualModel).Clone() as IVisualModel;
                        }
                        sDGSdoList[SdoRowCount, 1].Focus();
                    }
                }
                UpdateCellEditability(emptyRows);
            }

            //remove scrollbar space for displaywidth
            tBStyleComment.Width = 300;
            if (SdoRowCount > 5)
            {
                // get scrollbar size
                int scrollbar = 0;
                foreach (Control ctrl in sDGSdoList.Controls)
                {
                    string controltyp = ctrl.GetType().ToString();
                    if (controltyp == "System.Windows.Forms.VScrollBar")
                    {
                        scrollbar = ctrl.Size.Width;
                        break;
                    }
                }
                // give scrollbar space back
                tBStyleComment.Width = tBStyleComment.Width - scrollbar;
            }
        }

        private int GetEmptyRows()
        {
            int emptyRows = 0;

            for (int row = 0; row < SdoRowCount; row++)
            {
                string objectId = DeviceEntry.SdoListEntry[row].ObjectID.Value;
                if (objectId == null || objectId.Length == 0)
                {
                    ++emptyRows;

                    //clear all columns
                    DeviceEntry.SdoListEntry[row].Subindex.Value = "0";
                    DeviceEntry.SdoListEntry[row].ObjectLength.Value = CMXRC2VarsT.TypeSdoListEntryT.ObjectLengthEnum.Entry1;
                    DeviceEntry.SdoListEntry[row].ObjectValue.Value = "0";
                    DeviceEntry.SdoListEntry[row].Comment.Value = "";
                }
            }
            return emptyRows;
        }

        private void SdoObjectID_AsyncValueChanged(object sender, EventArgs e)
        {
            RefreshList();
        }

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

		#region Vom Windows Form-Designer generierter Code
		/// <summary>
		/// Die Designerunterstützung ist nicht vorhanden - diese 
		/// Methode innerhalb des Codeeditors nicht modifizieren.
		/// </summary>
		private void InitializeComponent()
		{
            this.buttonOk = new Zallevia.EditorSDK.Forms.Button();
            this.sDGSdoList = new Zallevia.EditorSDK.Forms.Grid.SDataGrid();
            this.tBStyleObjectID = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
            this.tBStyleSubindex = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
            this.comboBoxColumnStyle1 = new Zallevia.EditorSDK.Forms.Grid.ComboBoxColumnStyle();
            this.tStyleValue = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
            this.tBStyleComment = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
            this.deviceProperties = new CMXR.Controls.DeviceProperties();
            ((System.ComponentModel.ISupportInitialize)(this.sDGSdoList)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonOk
            // 
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOk.Location = new System.Drawing.Point(515, 244);
            this.buttonOk.MouseDownCommand = null;
            this.buttonOk.MouseUpCommand = null;
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(85, 23);
            this.buttonOk.TabIndex = 2;
            this.buttonOk.Text = "buttonOk";
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // sDGSdoList
            // 
            this.sDGSdoList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.sDGSdoList.ColumnStyles.AddRange(new Zallevia.EditorSDK.Forms.Grid.ColumnStyle[] {
            this.tBStyleObjectID,
            this.tBStyleSubindex,
            this.comboBoxColumnStyle1,
            this.tStyleValue,
            this.tBStyleComment});
            this.sDGSdoList.ContextMenuStyle = SourceGrid2.ContextMenuStyle.CopyPasteSelection;
            this.sDGSdoList.GridToolTipActive = true;
            this.sDGSdoList.Location = new System.Drawing.Point(8, 110);
            this.sDGSdoList.Name = "sDGSdoList";
            this.sDGSdoList.ShowRowHeader = false;
            this.sDGSdoList.Size = new System.Drawing.Size(592, 122);
            this.sDGSdoList.SpecialKeys = SourceGrid2.GridSpecialKeys.Default;
            this.sDGSdoList.TabIndex = 1;
            // 
            // tBStyleObjectID
            // 
            this.tBStyleObjectID.Caption = "ObjectID";
            this.tBStyleObjectID.DataStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleCenter;
            this.tBStyleObjectID.DisplayEnableMapping = "DisplayEnable";
            this.tBStyleObjectID.MappingName = "ObjectID";
            this.tBStyleObjectID.Width = 70;
            // 
            // tBStyleSubindex
            // 
            this.tBStyleSubindex.Caption = "Subindex";
            this.tBStyleSubindex.DataStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleCenter;
            this.tBStyleSubindex.DisplayEnableMapping = "DisplayEnable";
            this.tBStyleSubindex.MappingName = "Subindex";
            this.tBStyleSubindex.Width = 70;
            // 
            // comboBoxColumnStyle1
            // 
            this.comboBoxColumnStyle1.Caption = "ObjectLength";
            this.comboBoxColumnStyle1.DataStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleCenter;
            this.comboBoxColumnStyle1.DisplayEnableMapping = "DisplayEnable";
            this.comboBoxColumnStyle1.MappingName = "ObjectLength";
            // 
            // tStyleValue
            // 
            this.tStyleValue.Caption = "ObjectValue";
            this.tStyleValue.DataStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleCenter;
            this.tStyleValue.DisplayEnableMapping = "DisplayEnable";
            this.tStyleValue.MappingName = "ObjectValue";
            this.tStyleValue.Width = 100;
            // 
            // tBStyleComment
            // 
            this.tBStyleComment.HeaderStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleLeft;
            this.tBStyleComment.Caption = "Comment";
            this.tBStyleComment.DisplayEnableMapping = "DisplayEnable";
            this.tBStyleComment.MappingName = "Comment";
            this.tBStyleComment.Width = 300;
            // 
            // deviceProperties
            // 
            this.deviceProperties.LinkedVar = null;
            this.deviceProperties.Location = new System.Drawing.Point(8, 3);
            this.deviceProperties.Name = "deviceProperties";
            this.deviceProperties.Size = new System.Drawing.Size(596, 104);
            this.deviceProperties.TabIndex = 0;
            // 
            // SdoListForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 15);
            this.ClientSize = new System.Drawing.Size(608, 276);
            this.ControlBox = false;
            this.Controls.Add(this.deviceProperties);
            this.Controls.Add(this.sDGSdoList);
            this.Controls.Add(this.buttonOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SdoListForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "SDO-List";
            ((System.ComponentModel.ISupportInitialize)(this.sDGSdoList)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
    }
}
