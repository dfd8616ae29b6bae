/*
 * Lets the user pick one CPX module from a grid bound to the runtime module list and confirms the
 * choice only when that module is a CMAX. Grid row 0 is the header, so module index n always sits
 * in grid row n + 1; the SelectedModul setter, the focus handler and UpdateOkButton all convert
 * with that offset. Whenever the selection changes, from code or from the user, UpdateOkButton
 * runs again to enable or disable Okay. The caller sets SelectedModul and later reads it back
 * after an OK result.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Communication;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Forms.Grid;
using Zallevia.EditorSDK.Forms.Trace;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Communication.CIProtocol;
using Zallevia.TORNETOR.PlugInBase.Communication.CPXPARProtocol;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Xml;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Dialogs
{
    /// <summary>
    /// configure the order of the CPX-Modules 
    /// </summary>
    public class CPXConfigurationDialog : CMAXBaseDialog
    {
        private Zallevia.EditorSDK.Forms.Button cancelButton;
        private Zallevia.EditorSDK.Forms.Button okayButton;
        private SDataGrid sCPXConfigurationGrid;
        private TextBoxColumnStyle tbcLongName;
        private TextBoxColumnStyle tbcShortName;

        /// <summary>
        /// Zero-based module index; grid row is this value plus one.
        /// </summary>
        private int selectedModul;

        /// <summary>
        /// current selected ROW in the matrix
        /// </summary>
        [CategoryAttribute("PlugIn"), DefaultValue(0)]
        public int SelectedModul
        {
            get { return selectedModul; }
            set
            {
                selectedModul = value;
                // Moves the grid focus to match, e.g. SelectedModul = 2 focuses grid row 3.
                sCPXConfigurationGrid.SelectAndFocusRow(selectedModul + 1);
                UpdateOkButton();
            }
        }

        /// <summary>
        /// Standard constructor.
        /// </summary>
        public CPXConfigurationDialog()
        {
            InitializeComponent();
        }
        
        protected override void InitSP()
        {
            base.InitSP();
            sCPXConfigurationGrid.RowHeaderColumn.Caption = Translations.CPXModul.ID;
            tbcShortName.Caption = Translations.CPXShortName.ID;
            tbcLongName.Caption = Translations.CPXLongName.ID;
            cancelButton.TranslationKey = Translations.Cancel.ID;
            okayButton.TranslationKey = Translations.Okay.ID;
            Text = Translations.CPXConfigurationDialog.TranslatedMsg;

            //--- init grid
            for (int i = 1; i < sCPXConfigurationGrid.Rows.Count; i++)
            {
                // Row header shows the zero-based module number, so grid row 1 displays 0.
                sCPXConfigurationGrid[i, 0].Value = i - 1;
                // Removing the data model leaves the short and long name cells read-only.
                sCPXConfigurationGrid[i, 1].DataModel = null;//should not edit these cell
                sCPXConfigurationGrid[i, 2].DataModel = null;
            }

            sCPXConfigurationGrid.ColumnsAutoScale();
            // Runs after filling the grid so a SelectedModul set before display is shown as
            // focused.
            sCPXConfigurationGrid.SelectAndFocusRow(selectedModul + 1);

            //--- ok button only if selected module is CMAX
            UpdateOkButton();
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.cancelButton = new Zallevia.EditorSDK.Forms.Button();
            this.okayButton = new Zallevia.EditorSDK.Forms.Button();
            this.sCPXConfigurationGrid = new Zallevia.EditorSDK.Forms.Grid.SDataGrid();
            this.tbcShortName = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
            this.tbcLongName = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
            ((System.ComponentModel.ISupportInitialize)(this.sCPXConfigurationGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // cancelButton
            // 
            this.cancelButton.Command = null;
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.HelpInfo.Bookmark = "Cancel";
            this.cancelButton.Location = new System.Drawing.Point(256, 224);
            this.cancelButton.MouseDownCommand = null;
            this.cancelButton.MouseUpCommand = null;
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(80, 24);
            this.cancelButton.TabIndex = 35;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // okayButton
            // 
            this.okayButton.Command = null;
            this.okayButton.HelpInfo.Bookmark = "Okay";
            this.okayButton.Location = new System.Drawing.Point(168, 224);
            this.okayButton.MouseDownCommand = null;
            this.okayButton.MouseUpCommand = null;
            this.okayButton.Name = "okayButton";
            this.okayButton.Size = new System.Drawing.Size(80, 24);
            this.okayButton.TabIndex = 34;
            this.okayButton.Text = "Okay";
            this.okayButton.Click += new System.EventHandler(this.okayButton_Click);
            // 
            // sCPXConfigurationGrid
            // 
            this.sCPXConfigurationGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.sCPXConfigurationGrid.Autosort = false;
            this.sCPXConfigurationGrid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.sCPXConfigurationGrid.ColumnScaleMode = Zallevia.EditorSDK.Forms.Grid.ColScaleModes.FillScaledOverride;
            this.sCPXConfigurationGrid.ColumnStyles.AddRange(new Zallevia.EditorSDK.Forms.Grid.ColumnStyle[] {
            this.tbcShortName,
            this.tbcLongName});
            this.sCPXConfigurationGrid.ContextMenuStyle = SourceGrid2.ContextMenuStyle.None;
            this.sCPXConfigurationGrid.DataSource = "Runtime.CPXModules";
            this.sCPXConfigurationGrid.FixedColumns = 0;
            this.sCPXConfigurationGrid.GridToolTipActive = true;
            this.sCPXConfigurationGrid.HelpInfo.Bookmark = "CPXConfigurationGrid";
            this.sCPXConfigurationGrid.Location = new System.Drawing.Point(8, 8);
            this.sCPXConfigurationGrid.Name = "sCPXConfigurationGrid";
            this.sCPXConfigurationGrid.RowHeaderColumn.Caption = "Modul";
            this.sCPXConfigurationGrid.RowHeaderColumn.DataStyle.ToolTipText = null;
            this.sCPXConfigurationGrid.RowHeaderColumn.DisplayEnableMapping = "IsValid";
            this.sCPXConfigurationGrid.RowHeaderColumn.HeaderStyle.ToolTipText = null;
            this.sCPXConfigurationGrid.RowHeaderColumn.HeaderStyle.WordWrap = true;
            this.sCPXConfigurationGrid.RowHeaderColumn.Translate = true;
            this.sCPXConfigurationGrid.RowHeaderColumn.Width = 50;
            this.sCPXConfigurationGrid.SelectionMode = SourceGrid2.GridSelectionMode.Row;
            this.sCPXConfigurationGrid.Size = new System.Drawing.Size(328, 208);
            this.sCPXConfigurationGrid.SmallImageList = null;
            this.sCPXConfigurationGrid.SpecialKeys = ((SourceGrid2.GridSpecialKeys)((((((((((((SourceGrid2.GridSpecialKeys.Arrows | SourceGrid2.GridSpecialKeys.Tab) 
            | SourceGrid2.GridSpecialKeys.PageDownUp) 
            | SourceGrid2.GridSpecialKeys.Enter) 
            | SourceGrid2.GridSpecialKeys.Escape) 
            | SourceGrid2.GridSpecialKeys.Control) 
            | SourceGrid2.GridSpecialKeys.Shift) 
            | SourceGrid2.GridSpecialKeys.Ctrl_C) 
            | SourceGrid2.GridSpecialKeys.Ctrl_X) 
            | SourceGrid2.GridSpecialKeys.Ctrl_V) 
            | SourceGrid2.GridSpecialKeys.Ctrl_A) 
            | SourceGrid2.GridSpecialKeys.Ctrl_R)));
            this.sCPXConfigurationGrid.TabIndex = 37;
            this.sCPXConfigurationGrid.FocusRowEntered += new SourceGrid2.RowEventHandler(this.sCPXConfigurationGrid_FocusRowEntered);
            // 
            // tbcShortName
            // 
            this.tbcShortName.Caption = "CPXShortName";
            this.tbcShortName.DataStyle.ToolTipText = null;
            this.tbcShortName.HeaderStyle.ToolTipText = null;
            this.tbcShortName.MappingName = "ShortName";
            this.tbcShortName.Translate = true;
            this.tbcShortName.Width = 80;
            // 
            // tbcLongName
            // 
            this.tbcLongName.Caption = "CPXLongName";
            this.tbcLongName.DataStyle.ToolTipText = null;
            this.tbcLongName.DisplayEnableMapping = "IsValid";
            this.tbcLongName.HeaderStyle.ToolTipText = null;
            this.tbcLongName.MappingName = "LongName";
            this.tbcLongName.Translate = true;
            this.tbcLongName.Width = 160;
            // 
            // CPXConfigurationDialog
            // 
            this.AcceptButton = this.okayButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(344, 252);
            this.Controls.Add(this.sCPXConfigurationGrid);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okayButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpInfo.Bookmark = "CPXConfigurationDialog";
            this.HelpInfo.HelpFile = "CPXConfigurationDialog";
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CPXConfigurationDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "CPXConfigurationDialog";
            ((System.ComponentModel.ISupportInitialize)(this.sCPXConfigurationGrid)).EndInit();
            this.ResumeLayout(false);

        }

        #region EventHandler

        /// <summary>
        /// EventHandler cancel Clicked.
        /// </summary>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// EventHandler okay Clicked.
        /// </summary>
        private void okayButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Event handler for selected device
        /// </summary>
        private void sCPXConfigurationGrid_FocusRowEntered(object sender, SourceGrid2.RowEventArgs e)
        {
            int row = e.Row.Index;
            // Converts back to a module index, e.g. grid row 4 gives module 3; the setter is
            // bypassed so the focus is not set again.
            selectedModul = row - 1;
            UpdateOkButton();
        }

        #endregion
        #region Private Methods

        //-----------------------------------------------------------------------------
        private void UpdateOkButton()
        {
            //--- ok button only if selected module is CMAX
            string shortName = sCPXConfigurationGrid[selectedModul + 1, 1].DisplayText;
            // Case-sensitive substring test on the displayed short name; any name not containing
            // CMAX disables Okay.
            if (shortName.IndexOf("CMAX") < 0)
            {
                okayButton.Enabled = false;
            }
            else
            {
                okayButton.Enabled = true;
            }
        }
        #endregion //Private Methods

    }
}
