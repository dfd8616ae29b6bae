using System.Windows.Forms;

#region Auto generated Zallevia namespace "using"'s.
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls;
using Zallevia.EditorSDK.Forms.TreeView;
using Zallevia.EditorSDK.Forms.Grid;
#endregion

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels.Controller.Interface.IO
{
    public partial class DigitalInputsCommonPanel : CmmpAsMainPage
    {
		#region Private Variables (Zallevia.EditorSDK Forms Controls)

        private Zallevia.EditorSDK.Forms.GroupBox groupBoxPositionSelector;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxControl;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxHoming;
        private Zallevia.EditorSDK.Forms.ComboPanel comboPanelStart;
        private Zallevia.EditorSDK.Forms.Grid.SDataGrid grdBitPositions;
        private Zallevia.EditorSDK.Forms.ComboPanel comboPanelSampleInput;
        private Zallevia.EditorSDK.Forms.ComboPanel comboPanelDigitalHalt;
        private Zallevia.EditorSDK.Forms.ComboPanel comboPanelInitialMode;
        private Zallevia.EditorSDK.Forms.ComboPanel comboPanelHomingSwitch;
        private Zallevia.EditorSDK.Forms.ComboPanel comboPanelHomingStart;
        private Zallevia.EditorSDK.Forms.Grid.ComboBoxColumnStyle cbsDigitalInput;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxJogMode;
        private Zallevia.EditorSDK.Forms.ComboPanel comboPanelPositive;
        private Zallevia.EditorSDK.Forms.ComboPanel comboPanelNegative;
        private Zallevia.EditorSDK.Forms.ComboPanel comboPanelBrake;
        private Zallevia.EditorSDK.Forms.ComboPanel comboPanelSync;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxDigitalHalt;
		private Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.RadioPanel radioPanelPolarity;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxTeachMode;
        private Zallevia.EditorSDK.Forms.ComboPanel comboPanelTeach;
        private Zallevia.EditorSDK.Forms.ComboPanel comboPanelSavePos;
		
		#endregion
		
		#region Private Variables (Standard Forms Controls)
		
		private System.ComponentModel.IContainer components = null;
		
		#endregion

		#region Control Initalization

		private void InitializeComponent()
		{
            components = new System.ComponentModel.Container();

			this.groupBoxPositionSelector = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
			this.grdBitPositions = new Zallevia.EditorSDK.Forms.Grid.SDataGrid();
			this.cbsDigitalInput = new Zallevia.EditorSDK.Forms.Grid.ComboBoxColumnStyle();
			this.comboPanelStart = new Zallevia.EditorSDK.Forms.ComboPanel();
			this.groupBoxControl = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.comboPanelSync = new Zallevia.EditorSDK.Forms.ComboPanel();
            this.comboPanelBrake = new Zallevia.EditorSDK.Forms.ComboPanel();
            this.comboPanelInitialMode = new Zallevia.EditorSDK.Forms.ComboPanel();
            this.comboPanelSampleInput = new Zallevia.EditorSDK.Forms.ComboPanel();
			this.comboPanelDigitalHalt = new Zallevia.EditorSDK.Forms.ComboPanel();
			this.groupBoxHoming = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.comboPanelHomingStart = new Zallevia.EditorSDK.Forms.ComboPanel();
            this.comboPanelHomingSwitch = new Zallevia.EditorSDK.Forms.ComboPanel();
            this.groupBoxJogMode = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.comboPanelPositive = new Zallevia.EditorSDK.Forms.ComboPanel();
            this.comboPanelNegative = new Zallevia.EditorSDK.Forms.ComboPanel();
            this.groupBoxDigitalHalt = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
			this.radioPanelPolarity = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.RadioPanel();

            this.groupBoxTeachMode = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.comboPanelTeach = new Zallevia.EditorSDK.Forms.ComboPanel();
            this.comboPanelSavePos = new Zallevia.EditorSDK.Forms.ComboPanel();

			this.groupBoxPositionSelector.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdBitPositions)).BeginInit();
            this.groupBoxControl.SuspendLayout();
            this.groupBoxHoming.SuspendLayout();
            this.groupBoxJogMode.SuspendLayout();
            this.groupBoxDigitalHalt.SuspendLayout();
            this.groupBoxTeachMode.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxPositionSelector
            // 
            this.groupBoxPositionSelector.ComponentsEnabled = true;
            this.groupBoxPositionSelector.Controls.Add(this.grdBitPositions);
            this.groupBoxPositionSelector.Controls.Add(this.comboPanelStart);
            this.groupBoxPositionSelector.Location = new System.Drawing.Point(8, 8);
            this.groupBoxPositionSelector.Name = "groupBoxPositionSelector";
            this.groupBoxPositionSelector.Size = new System.Drawing.Size(336, 290);
            this.groupBoxPositionSelector.TabIndex = 0;
            this.groupBoxPositionSelector.TabStop = false;
            this.groupBoxPositionSelector.Text = "groupBoxPositionSelector";
            this.groupBoxPositionSelector.TranslationKey = null;

            this.grdBitPositions.Autosort = false;
			this.grdBitPositions.ColumnStyles.AddRange(new Zallevia.EditorSDK.Forms.Grid.ColumnStyle[] {this.cbsDigitalInput });
            this.grdBitPositions.ContextMenuStyle = SourceGrid2.ContextMenuStyle.CellContextMenu;
            this.grdBitPositions.GridToolTipActive = true;
            this.grdBitPositions.Location = new System.Drawing.Point(8, 24);
            this.grdBitPositions.Name = "grdBitPositions";
            this.grdBitPositions.RowHeaderColumn.DataStyle.ToolTipText = null;
            this.grdBitPositions.RowHeaderColumn.HeaderStyle.ToolTipText = null;
            this.grdBitPositions.RowHeaderColumn.Width = 40;
            this.grdBitPositions.Size = new System.Drawing.Size(286, 180);
            this.grdBitPositions.SmallImageList = null;
            this.grdBitPositions.SpecialKeys = SourceGrid2.GridSpecialKeys.Default;
            this.grdBitPositions.TabIndex = 0;
            // 
            // cbsDigitalInput
            // 
            this.cbsDigitalInput.Caption = "DigitalInput";
            this.cbsDigitalInput.DataStyle.Mode = ComboBoxCellStyle.Behavior.ComboBox;
            this.cbsDigitalInput.DataStyle.ToolTipText = null;
            this.cbsDigitalInput.HeaderStyle.ToolTipText = null;
            this.cbsDigitalInput.MappingName = "Mapping";
            this.cbsDigitalInput.Translate = true;
            this.cbsDigitalInput.Width = 246;
            // 
            // comboPanelStart
            // 
            this.comboPanelStart.ComboBoxFilter = null;
            this.comboPanelStart.Command = null;
            this.comboPanelStart.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPanelStart.LabelText = "comboPanelStart";
            this.comboPanelStart.LabelWidth = 104;
            this.comboPanelStart.LinkedVar = null;
            this.comboPanelStart.Location = new System.Drawing.Point(8, 224);
            this.comboPanelStart.Name = "comboPanelStart";
            this.comboPanelStart.SelectedIndex = -1;
            this.comboPanelStart.SelectedItem = null;
            this.comboPanelStart.SelectedValue = null;
            this.comboPanelStart.Size = new System.Drawing.Size(296, 24);
            this.comboPanelStart.TabIndex = 1;
            // 
            // groupBoxControl
            // 
            this.groupBoxControl.ComponentsEnabled = true;
            this.groupBoxControl.Controls.Add(this.comboPanelSync);
            this.groupBoxControl.Controls.Add(this.comboPanelBrake);
            this.groupBoxControl.Controls.Add(this.comboPanelInitialMode);
            this.groupBoxControl.Controls.Add(this.comboPanelSampleInput);
            this.groupBoxControl.Location = new System.Drawing.Point(350, 8);
            this.groupBoxControl.Name = "groupBoxControl";
            this.groupBoxControl.Size = new System.Drawing.Size(336, 123);
            this.groupBoxControl.TabIndex = 1;
            this.groupBoxControl.TabStop = false;
            this.groupBoxControl.Text = "groupBoxControl";
            this.groupBoxControl.TranslationKey = null;
            // 
            // comboPanelSync
            // 
            this.comboPanelSync.ComboBoxFilter = null;
            this.comboPanelSync.Command = null;
            this.comboPanelSync.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPanelSync.LabelText = "comboPanelSync";
            this.comboPanelSync.LabelWidth = 144;
            this.comboPanelSync.LinkedVar = null;
            this.comboPanelSync.Location = new System.Drawing.Point(6, 91);
            this.comboPanelSync.Name = "comboPanelSync";
            this.comboPanelSync.SelectedIndex = -1;
            this.comboPanelSync.SelectedItem = null;
            this.comboPanelSync.SelectedValue = null;
            this.comboPanelSync.Size = new System.Drawing.Size(320, 24);
            this.comboPanelSync.TabIndex = 4;
            // 
            // comboPanelBrake
            // 
            this.comboPanelBrake.ComboBoxFilter = null;
            this.comboPanelBrake.Command = null;
            this.comboPanelBrake.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPanelBrake.LabelText = "comboPanelBrake";
            this.comboPanelBrake.LabelWidth = 144;
            this.comboPanelBrake.LinkedVar = null;
            this.comboPanelBrake.Location = new System.Drawing.Point(6, 67);
            this.comboPanelBrake.Name = "comboPanelBrake";
            this.comboPanelBrake.SelectedIndex = -1;
            this.comboPanelBrake.SelectedItem = null;
            this.comboPanelBrake.SelectedValue = null;
            this.comboPanelBrake.Size = new System.Drawing.Size(320, 24);
            this.comboPanelBrake.TabIndex = 3;
            // 
            // comboPanelInitialMode
            // 
            this.comboPanelInitialMode.ComboBoxFilter = null;
            this.comboPanelInitialMode.Command = null;
            this.comboPanelInitialMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPanelInitialMode.LabelText = "comboPanelInitialMode";
            this.comboPanelInitialMode.LabelWidth = 144;
            this.comboPanelInitialMode.LinkedVar = null;
            this.comboPanelInitialMode.Location = new System.Drawing.Point(6, 43);
            this.comboPanelInitialMode.Name = "comboPanelInitialMode";
            this.comboPanelInitialMode.SelectedIndex = -1;
            this.comboPanelInitialMode.SelectedItem = null;
            this.comboPanelInitialMode.SelectedValue = null;
            this.comboPanelInitialMode.Size = new System.Drawing.Size(320, 24);
            this.comboPanelInitialMode.TabIndex = 2;
            // 
            // comboPanelSampleInput
            // 
            this.comboPanelSampleInput.ComboBoxFilter = null;
            this.comboPanelSampleInput.Command = null;
            this.comboPanelSampleInput.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPanelSampleInput.LabelText = "comboPanelSampleInput";
            this.comboPanelSampleInput.LabelWidth = 144;
            this.comboPanelSampleInput.LinkedVar = null;
            this.comboPanelSampleInput.Location = new System.Drawing.Point(6, 19);
            this.comboPanelSampleInput.Name = "comboPanelSampleInput";
            this.comboPanelSampleInput.SelectedIndex = -1;
            this.comboPanelSampleInput.SelectedItem = null;
            this.comboPanelSampleInput.SelectedValue = null;
            this.comboPanelSampleInput.Size = new System.Drawing.Size(320, 24);
            this.comboPanelSampleInput.TabIndex = 0;
            // 
            // comboPanelDigitalHalt
            // 
            this.comboPanelDigitalHalt.ComboBoxFilter = null;
            this.comboPanelDigitalHalt.Command = null;
            this.comboPanelDigitalHalt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPanelDigitalHalt.LabelText = "comboPanelDigitalHalt";
            this.comboPanelDigitalHalt.LabelWidth = 144;
            this.comboPanelDigitalHalt.LinkedVar = null;
            this.comboPanelDigitalHalt.Location = new System.Drawing.Point(6, 19);
            this.comboPanelDigitalHalt.Name = "comboPanelDigitalHalt";
            this.comboPanelDigitalHalt.SelectedIndex = -1;
            this.comboPanelDigitalHalt.SelectedItem = null;
            this.comboPanelDigitalHalt.SelectedValue = null;
            this.comboPanelDigitalHalt.Size = new System.Drawing.Size(320, 24);
            this.comboPanelDigitalHalt.TabIndex = 1;
            // 
            // groupBoxHoming
            // 
            this.groupBoxHoming.ComponentsEnabled = true;
            this.groupBoxHoming.Controls.Add(this.comboPanelHomingStart);
            this.groupBoxHoming.Controls.Add(this.comboPanelHomingSwitch);
            this.groupBoxHoming.Location = new System.Drawing.Point(350, 218);
            this.groupBoxHoming.Name = "groupBoxHoming";
            this.groupBoxHoming.Size = new System.Drawing.Size(336, 80);
            this.groupBoxHoming.TabIndex = 2;
            this.groupBoxHoming.TabStop = false;
            this.groupBoxHoming.Text = "groupBoxHoming";
            this.groupBoxHoming.TranslationKey = null;
            // 
            // comboPanelHomingStart
            // 
            this.comboPanelHomingStart.ComboBoxFilter = null;
            this.comboPanelHomingStart.Command = null;
            this.comboPanelHomingStart.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPanelHomingStart.LabelText = "comboPanelHomingStart";
            this.comboPanelHomingStart.LabelWidth = 144;
            this.comboPanelHomingStart.LinkedVar = null;
            this.comboPanelHomingStart.Location = new System.Drawing.Point(8, 48);
            this.comboPanelHomingStart.Name = "comboPanelHomingStart";
            this.comboPanelHomingStart.SelectedIndex = -1;
            this.comboPanelHomingStart.SelectedItem = null;
            this.comboPanelHomingStart.SelectedValue = null;
            this.comboPanelHomingStart.Size = new System.Drawing.Size(320, 24);
            this.comboPanelHomingStart.TabIndex = 1;
            // 
            // comboPanelHomingSwitch
            // 
            this.comboPanelHomingSwitch.ComboBoxFilter = null;
            this.comboPanelHomingSwitch.Command = null;
            this.comboPanelHomingSwitch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPanelHomingSwitch.LabelText = "comboPanelHomingSwitch";
            this.comboPanelHomingSwitch.LabelWidth = 144;
            this.comboPanelHomingSwitch.LinkedVar = null;
            this.comboPanelHomingSwitch.Location = new System.Drawing.Point(8, 24);
            this.comboPanelHomingSwitch.Name = "comboPanelHomingSwitch";
            this.comboPanelHomingSwitch.SelectedIndex = -1;
            this.comboPanelHomingSwitch.SelectedItem = null;
            this.comboPanelHomingSwitch.SelectedValue = null;
            this.comboPanelHomingSwitch.Size = new System.Drawing.Size(320, 24);
            this.comboPanelHomingSwitch.TabIndex = 0;
            // 
            // groupBoxJogMode
            // 
            this.groupBoxJogMode.ComponentsEnabled = true;
            this.groupBoxJogMode.Controls.Add(this.comboPanelPositive);
            this.groupBoxJogMode.Controls.Add(this.comboPanelNegative);
            this.groupBoxJogMode.Location = new System.Drawing.Point(350, 304);
            this.groupBoxJogMode.Name = "groupBoxJogMode";
            this.groupBoxJogMode.Size = new System.Drawing.Size(336, 82);
            this.groupBoxJogMode.TabIndex = 3;
            this.groupBoxJogMode.TabStop = false;
            this.groupBoxJogMode.Text = "groupBoxJogMode";
            this.groupBoxJogMode.TranslationKey = null;
            // 
            // comboPanelPositive
            // 
            this.comboPanelPositive.ComboBoxFilter = null;
            this.comboPanelPositive.Command = null;
            this.comboPanelPositive.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPanelPositive.LabelText = "comboPanelPositive";
            this.comboPanelPositive.LabelWidth = 144;
            this.comboPanelPositive.LinkedVar = null;
            this.comboPanelPositive.Location = new System.Drawing.Point(8, 48);
            this.comboPanelPositive.Name = "comboPanelPositive";
            this.comboPanelPositive.SelectedIndex = -1;
            this.comboPanelPositive.SelectedItem = null;
            this.comboPanelPositive.SelectedValue = null;
            this.comboPanelPositive.Size = new System.Drawing.Size(320, 24);
            this.comboPanelPositive.TabIndex = 1;
            // 
            // comboPanelNegative
            // 
            this.comboPanelNegative.ComboBoxFilter = null;
            this.comboPanelNegative.Command = null;
            this.comboPanelNegative.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPanelNegative.LabelText = "comboPanelNegative";
            this.comboPanelNegative.LabelWidth = 144;
            this.comboPanelNegative.LinkedVar = null;
            this.comboPanelNegative.Location = new System.Drawing.Point(8, 24);
            this.comboPanelNegative.Name = "comboPanelNegative";
            this.comboPanelNegative.SelectedIndex = -1;
            this.comboPanelNegative.SelectedItem = null;
            this.comboPanelNegative.SelectedValue = null;
            this.comboPanelNegative.Size = new System.Drawing.Size(320, 24);
            this.comboPanelNegative.TabIndex = 0;
            // 
            // groupBoxDigitalHalt
            // 
            this.groupBoxDigitalHalt.ComponentsEnabled = true;
            this.groupBoxDigitalHalt.Controls.Add(this.radioPanelPolarity);
            this.groupBoxDigitalHalt.Controls.Add(this.comboPanelDigitalHalt);
            this.groupBoxDigitalHalt.Location = new System.Drawing.Point(350, 137);
            this.groupBoxDigitalHalt.Name = "groupBoxDigitalHalt";
            this.groupBoxDigitalHalt.Size = new System.Drawing.Size(336, 75);
            this.groupBoxDigitalHalt.TabIndex = 4;
            this.groupBoxDigitalHalt.TabStop = false;
            this.groupBoxDigitalHalt.Text = "groupBoxDigitalHalt";
            this.groupBoxDigitalHalt.TranslationKey = null;
			// 
            // radioPanelPolarity
            // 
            this.radioPanelPolarity.Command = null;
            this.radioPanelPolarity.EnumBinding = true;
            this.radioPanelPolarity.LabelText = "Polarity:";
            this.radioPanelPolarity.LabelWidth = 144;
            this.radioPanelPolarity.LinkedVar = null;
            this.radioPanelPolarity.Location = new System.Drawing.Point(6, 44);
            this.radioPanelPolarity.MinimumSize = new System.Drawing.Size(0, 24);
            this.radioPanelPolarity.Name = "radioPanelPolarity";
			this.radioPanelPolarity.Padding = new System.Windows.Forms.Padding(0,0,0,6);
            this.radioPanelPolarity.RadioButton1Text = "ActiveHigh";
            this.radioPanelPolarity.RadioButton1Width = 100;
            this.radioPanelPolarity.RadioButton2Text = "ActiveLow";
            this.radioPanelPolarity.RadioButton2Width = 100;
            this.radioPanelPolarity.Size = new System.Drawing.Size(320, 24);
            this.radioPanelPolarity.TabIndex = 2;
            // 
            // groupBoxTeachMode
            // 
            this.groupBoxTeachMode.ComponentsEnabled = true;
            this.groupBoxTeachMode.Controls.Add(this.comboPanelSavePos);
            this.groupBoxTeachMode.Controls.Add(this.comboPanelTeach);
            this.groupBoxTeachMode.Location = new System.Drawing.Point(8, 304);
            this.groupBoxTeachMode.Name = "groupBoxTeachMode";
            this.groupBoxTeachMode.Size = new System.Drawing.Size(336, 82);
            this.groupBoxTeachMode.TabIndex = 5;
            this.groupBoxTeachMode.TabStop = false;
            this.groupBoxTeachMode.Text = "groupBoxTeachMode";
            this.groupBoxTeachMode.TranslationKey = null;
            // 
            // comboPanelTeach
            // 
            this.comboPanelTeach.ComboBoxFilter = null;
            this.comboPanelTeach.Command = null;
            this.comboPanelTeach.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPanelTeach.LabelText = "comboPanelTeach";
            this.comboPanelTeach.LabelWidth = 144;
            this.comboPanelTeach.LinkedVar = null;
            this.comboPanelTeach.Location = new System.Drawing.Point(10, 24);
            this.comboPanelTeach.Name = "comboPanelTeach";
            this.comboPanelTeach.SelectedIndex = -1;
            this.comboPanelTeach.SelectedItem = null;
            this.comboPanelTeach.SelectedValue = null;
            this.comboPanelTeach.Size = new System.Drawing.Size(320, 24);
            this.comboPanelTeach.TabIndex = 3;
            // 
            // comboPanelSavePos
            // 
            this.comboPanelSavePos.ComboBoxFilter = null;
            this.comboPanelSavePos.Command = null;
            this.comboPanelSavePos.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPanelSavePos.LabelText = "comboPanelSavePos";
            this.comboPanelSavePos.LabelWidth = 144;
            this.comboPanelSavePos.LinkedVar = null;
            this.comboPanelSavePos.Location = new System.Drawing.Point(10, 48);
            this.comboPanelSavePos.Name = "comboPanelSavePos";
            this.comboPanelSavePos.SelectedIndex = -1;
            this.comboPanelSavePos.SelectedItem = null;
            this.comboPanelSavePos.SelectedValue = null;
            this.comboPanelSavePos.Size = new System.Drawing.Size(320, 24);
            this.comboPanelSavePos.TabIndex = 4;

            // 
            // DigitalInputsCommonPanel
            //
            this.Controls.Add(this.groupBoxTeachMode);
            this.Controls.Add(this.groupBoxDigitalHalt);
            this.Controls.Add(this.groupBoxJogMode);
            this.Controls.Add(this.groupBoxHoming);
            this.Controls.Add(this.groupBoxControl);
            this.Controls.Add(this.groupBoxPositionSelector);
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "DigitalInputsCommonPanel";
            this.Size = new System.Drawing.Size(968, 808);
            this.groupBoxPositionSelector.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdBitPositions)).EndInit();
            this.groupBoxControl.ResumeLayout(false);
            this.groupBoxHoming.ResumeLayout(false);
            this.groupBoxJogMode.ResumeLayout(false);
            this.groupBoxDigitalHalt.ResumeLayout(false);
            this.groupBoxTeachMode.ResumeLayout(false);
            this.ResumeLayout(false);
		}

		#endregion
	}
}
