using Zallevia.Common.Translation;
using Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels.Controller.Interface.IO
{
    public partial class AnalogOutputsPanel
    {
        #region Windows-Designer generated fields

        private Zallevia.EditorSDK.Forms.GroupBox groupBoxAnalogOutput0;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelScale0;
        private Zallevia.EditorSDK.Forms.CheckBox checkBoxNumericOverflowBound0;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxAnalogOutput1;
        private Zallevia.EditorSDK.Forms.CheckBox checkBoxNumericOverflowBound1;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelScale1;
        private Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.TreeComboBox treeComboBoxAnalogMonitor0;
        private Zallevia.EditorSDK.Forms.Label labelAnalogMonitor0;
        private Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.TreeComboBox treeComboBoxAnalogMonitor1;
        private Zallevia.EditorSDK.Forms.Label labelAnalogMonitor1;
        private System.ComponentModel.IContainer components;

        #endregion

        #region " designer generated code "

        /// <summary>
        ///  Required method for Designer support
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBoxAnalogOutput0 = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.treeComboBoxAnalogMonitor0 = new TreeComboBox();
            this.labelAnalogMonitor0 = new Zallevia.EditorSDK.Forms.Label();
            this.checkBoxNumericOverflowBound0 = new Zallevia.EditorSDK.Forms.CheckBox();
            this.valuePanelScale0 = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.groupBoxAnalogOutput1 = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.treeComboBoxAnalogMonitor1 = new TreeComboBox();
            this.labelAnalogMonitor1 = new Zallevia.EditorSDK.Forms.Label();
            this.checkBoxNumericOverflowBound1 = new Zallevia.EditorSDK.Forms.CheckBox();
            this.valuePanelScale1 = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.groupBoxAnalogOutput0.SuspendLayout();
            this.groupBoxAnalogOutput1.SuspendLayout();
            this.SuspendLayout();
            //
            // groupBoxAnalogOutput0
            //
            this.groupBoxAnalogOutput0.ComponentsEnabled = true;
            this.groupBoxAnalogOutput0.Controls.Add(this.treeComboBoxAnalogMonitor0);
            this.groupBoxAnalogOutput0.Controls.Add(this.labelAnalogMonitor0);
            this.groupBoxAnalogOutput0.Controls.Add(this.checkBoxNumericOverflowBound0);
            this.groupBoxAnalogOutput0.Controls.Add(this.valuePanelScale0);
            this.groupBoxAnalogOutput0.Location = new System.Drawing.Point(8, 8);
            this.groupBoxAnalogOutput0.Name = "groupBoxAnalogOutput0";
            this.groupBoxAnalogOutput0.Size = new System.Drawing.Size(376, 112);
            this.groupBoxAnalogOutput0.TabIndex = 0;
            this.groupBoxAnalogOutput0.TabStop = false;
            this.groupBoxAnalogOutput0.Text = "groupBoxAnalogOutput0";
            this.groupBoxAnalogOutput0.TranslationKey = null;
            //
            // treeComboBoxAnalogMonitor0
            //
            this.treeComboBoxAnalogMonitor0.AutosizeHeight = 20;
            this.treeComboBoxAnalogMonitor0.AutosizeWidth = 6;
            this.treeComboBoxAnalogMonitor0.Deactivated = false;
            this.treeComboBoxAnalogMonitor0.Location = new System.Drawing.Point(152, 24);
            this.treeComboBoxAnalogMonitor0.Name = "treeComboBoxAnalogMonitor0";
            this.treeComboBoxAnalogMonitor0.Size = new System.Drawing.Size(200, 21);
            this.treeComboBoxAnalogMonitor0.TabIndex = 1;
            this.treeComboBoxAnalogMonitor0.TreeComboBoxFilter = null;
            this.treeComboBoxAnalogMonitor0.ValueVarLink = null;
            //
            // labelAnalogMonitor0
            //
            this.labelAnalogMonitor0.DisplayFormat.ReadOnly = false;
            this.labelAnalogMonitor0.Location = new System.Drawing.Point(6, 22);
            this.labelAnalogMonitor0.Name = "labelAnalogMonitor0";
            this.labelAnalogMonitor0.Size = new System.Drawing.Size(144, 23);
            this.labelAnalogMonitor0.TabIndex = 3;
            this.labelAnalogMonitor0.Text = "labelAnalogMonitor0";
            this.labelAnalogMonitor0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelAnalogMonitor0.TextVarLink = null;
            //
            // checkBoxNumericOverflowBound0
            //
            this.checkBoxNumericOverflowBound0.CheckedVarLink = null;
            this.checkBoxNumericOverflowBound0.Location = new System.Drawing.Point(152, 80);
            this.checkBoxNumericOverflowBound0.Name = "checkBoxNumericOverflowBound0";
            this.checkBoxNumericOverflowBound0.Size = new System.Drawing.Size(216, 24);
            this.checkBoxNumericOverflowBound0.TabIndex = 3;
            this.checkBoxNumericOverflowBound0.Text = "checkBoxNumericOverflowBound0";
            //
            // valuePanelScale0
            //
            this.valuePanelScale0.Command = null;
            this.valuePanelScale0.DisplayFormat.ReadOnly = false;
            this.valuePanelScale0.EditFormat.ReadOnly = false;
            this.valuePanelScale0.LabelText = "valuePanelScale0";
            this.valuePanelScale0.LabelWidth = 144;
            this.valuePanelScale0.LinkedVar = null;
            this.valuePanelScale0.Location = new System.Drawing.Point(8, 48);
            this.valuePanelScale0.MaxValue = 0;
            this.valuePanelScale0.MinValue = 0;
            this.valuePanelScale0.Name = "valuePanelScale0";
            this.valuePanelScale0.Size = new System.Drawing.Size(264, 24);
            this.valuePanelScale0.TabIndex = 2;
            this.valuePanelScale0.UnitWidth = 56;
            this.valuePanelScale0.ValueMaxLength = 30;
            this.valuePanelScale0.ValueText = "";
            //
            // groupBoxAnalogOutput1
            //
            this.groupBoxAnalogOutput1.ComponentsEnabled = true;
            this.groupBoxAnalogOutput1.Controls.Add(this.treeComboBoxAnalogMonitor1);
            this.groupBoxAnalogOutput1.Controls.Add(this.labelAnalogMonitor1);
            this.groupBoxAnalogOutput1.Controls.Add(this.checkBoxNumericOverflowBound1);
            this.groupBoxAnalogOutput1.Controls.Add(this.valuePanelScale1);
            this.groupBoxAnalogOutput1.Location = new System.Drawing.Point(8, 128);
            this.groupBoxAnalogOutput1.Name = "groupBoxAnalogOutput1";
            this.groupBoxAnalogOutput1.Size = new System.Drawing.Size(376, 112);
            this.groupBoxAnalogOutput1.TabIndex = 1;
            this.groupBoxAnalogOutput1.TabStop = false;
            this.groupBoxAnalogOutput1.Text = "groupBoxAnalogOutput1";
            this.groupBoxAnalogOutput1.TranslationKey = null;
            //
            // treeComboBoxAnalogMonitor1
            //
            this.treeComboBoxAnalogMonitor1.AutosizeHeight = 20;
            this.treeComboBoxAnalogMonitor1.AutosizeWidth = 6;
            this.treeComboBoxAnalogMonitor1.Deactivated = false;
            this.treeComboBoxAnalogMonitor1.Location = new System.Drawing.Point(152, 24);
            this.treeComboBoxAnalogMonitor1.Name = "treeComboBoxAnalogMonitor1";
            this.treeComboBoxAnalogMonitor1.Size = new System.Drawing.Size(200, 21);
            this.treeComboBoxAnalogMonitor1.TabIndex = 4;
            this.treeComboBoxAnalogMonitor1.TreeComboBoxFilter = null;
            this.treeComboBoxAnalogMonitor1.ValueVarLink = null;
            //
            // labelAnalogMonitor1
            //
            this.labelAnalogMonitor1.DisplayFormat.ReadOnly = false;
            this.labelAnalogMonitor1.Location = new System.Drawing.Point(6, 22);
            this.labelAnalogMonitor1.Name = "labelAnalogMonitor1";
            this.labelAnalogMonitor1.Size = new System.Drawing.Size(144, 23);
            this.labelAnalogMonitor1.TabIndex = 5;
            this.labelAnalogMonitor1.Text = "labelAnalogMonitor1";
            this.labelAnalogMonitor1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelAnalogMonitor1.TextVarLink = null;
            //
            // checkBoxNumericOverflowBound1
            //
            this.checkBoxNumericOverflowBound1.CheckedVarLink = null;
            this.checkBoxNumericOverflowBound1.Location = new System.Drawing.Point(152, 80);
            this.checkBoxNumericOverflowBound1.Name = "checkBoxNumericOverflowBound1";
            this.checkBoxNumericOverflowBound1.Size = new System.Drawing.Size(216, 24);
            this.checkBoxNumericOverflowBound1.TabIndex = 3;
            this.checkBoxNumericOverflowBound1.Text = "checkBoxNumericOverflowBound1";
            //
            // valuePanelScale1
            //
            this.valuePanelScale1.Command = null;
            this.valuePanelScale1.DisplayFormat.ReadOnly = false;
            this.valuePanelScale1.EditFormat.ReadOnly = false;
            this.valuePanelScale1.LabelText = "valuePanelScale1";
            this.valuePanelScale1.LabelWidth = 144;
            this.valuePanelScale1.LinkedVar = null;
            this.valuePanelScale1.Location = new System.Drawing.Point(8, 48);
            this.valuePanelScale1.MaxValue = 0;
            this.valuePanelScale1.MinValue = 0;
            this.valuePanelScale1.Name = "valuePanelScale1";
            this.valuePanelScale1.Size = new System.Drawing.Size(264, 24);
            this.valuePanelScale1.TabIndex = 2;
            this.valuePanelScale1.UnitWidth = 56;
            this.valuePanelScale1.ValueMaxLength = 30;
            this.valuePanelScale1.ValueText = "";
            //
            // AnalogOutputsPanel
            //
            this.Controls.Add(this.groupBoxAnalogOutput0);
            this.Controls.Add(this.groupBoxAnalogOutput1);
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "AnalogOutputsPanel";
            this.Size = new System.Drawing.Size(913, 808);
            this.groupBoxAnalogOutput0.ResumeLayout(false);
            this.groupBoxAnalogOutput1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
