using Zallevia.EditorSDK.Data;
namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.UI.ParameterPages.Controller.Safety
{
    public partial class BaseSafetyPage
    {
        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Zallevia.EditorSDK.Data.VariantFormat variantFormat1 = new Zallevia.EditorSDK.Data.VariantFormat();
            this.groupBoxSafetyHeader = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.roValuePanelOptionSlot3 = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel();
            this.dipSwitchUserControl1 = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.DipSwitchUserControl();
            this.groupBox1 = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.labelDipSwitchON = new Zallevia.EditorSDK.Forms.Label();
            this.labelDipSwitch1 = new Zallevia.EditorSDK.Forms.Label();
            this.dipSwitchUserControl5 = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.DipSwitchUserControl();
            this.dipSwitchUserControl6 = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.DipSwitchUserControl();
            this.labelDipSwitch2 = new Zallevia.EditorSDK.Forms.Label();
            this.dipSwitchUserControl7 = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.DipSwitchUserControl();
            this.labelDipSwitch8 = new Zallevia.EditorSDK.Forms.Label();
            this.labelDipSwitch3 = new Zallevia.EditorSDK.Forms.Label();
            this.dipSwitchUserControl8 = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.DipSwitchUserControl();
            this.labelDipSwitch7 = new Zallevia.EditorSDK.Forms.Label();
            this.dipSwitchUserControl4 = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.DipSwitchUserControl();
            this.labelDipSwitch4 = new Zallevia.EditorSDK.Forms.Label();
            this.dipSwitchUserControl3 = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.DipSwitchUserControl();
            this.labelDipSwitch6 = new Zallevia.EditorSDK.Forms.Label();
            this.dipSwitchUserControl2 = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.DipSwitchUserControl();
            this.labelDipSwitch5 = new Zallevia.EditorSDK.Forms.Label();
            this.groupBoxSafetyHeader.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxSafetyHeader
            // 
            this.groupBoxSafetyHeader.ComponentsEnabled = true;
            this.groupBoxSafetyHeader.Controls.Add(this.roValuePanelOptionSlot3);
            this.groupBoxSafetyHeader.Location = new System.Drawing.Point(10, 51);
            this.groupBoxSafetyHeader.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.groupBoxSafetyHeader.Name = "groupBoxSafetyHeader";
            this.groupBoxSafetyHeader.Size = new System.Drawing.Size(408, 48);
            this.groupBoxSafetyHeader.TabIndex = 82;
            this.groupBoxSafetyHeader.TabStop = false;
            this.groupBoxSafetyHeader.Text = "groupBoxSafetyBasicConfiguration";
            this.groupBoxSafetyHeader.TranslationKey = null;
            // 
            // roValuePanelOptionSlot3
            // 
            this.roValuePanelOptionSlot3.BackColor = System.Drawing.SystemColors.Control;
            this.roValuePanelOptionSlot3.Command = null;
            this.roValuePanelOptionSlot3.EnumBinding = true;
            this.roValuePanelOptionSlot3.LabelText = "roValuePanelOptionSlot3";
            this.roValuePanelOptionSlot3.LabelWidth = 144F;
            this.roValuePanelOptionSlot3.LinkedVar = null;
            this.roValuePanelOptionSlot3.Location = new System.Drawing.Point(6, 19);
            this.roValuePanelOptionSlot3.Name = "roValuePanelOptionSlot3";
            this.roValuePanelOptionSlot3.Size = new System.Drawing.Size(396, 24);
            this.roValuePanelOptionSlot3.TabIndex = 83;
            this.roValuePanelOptionSlot3.TabStop = false;
            this.roValuePanelOptionSlot3.UnitText = "";
            this.roValuePanelOptionSlot3.UnitTranslate = false;
            this.roValuePanelOptionSlot3.UnitWidth = 0F;
            variantFormat1.ReadOnly = false;
            this.roValuePanelOptionSlot3.ValueDisplayFormat = variantFormat1;
            this.roValuePanelOptionSlot3.ValueForeColor = System.Drawing.SystemColors.WindowText;
            this.roValuePanelOptionSlot3.ValueText = "";
            this.roValuePanelOptionSlot3.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.roValuePanelOptionSlot3.ValueTranslate = true;
            // 
            // dipSwitchUserControl1
            // 
            this.dipSwitchUserControl1.Command = null;            
            this.dipSwitchUserControl1.LinkedVar = null;
            this.dipSwitchUserControl1.Location = new System.Drawing.Point(13, 31);
            this.dipSwitchUserControl1.Margin = new System.Windows.Forms.Padding(10, 2, 0, 2);
            this.dipSwitchUserControl1.Name = "dipSwitchUserControl1";
            this.dipSwitchUserControl1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.dipSwitchUserControl1.Size = new System.Drawing.Size(36, 12);
            this.dipSwitchUserControl1.SwitchWidth = 12;
            this.dipSwitchUserControl1.TabIndex = 83;
            // 
            // groupBox1
            // 
            this.groupBox1.ComponentsEnabled = true;
            this.groupBox1.Controls.Add(this.labelDipSwitchON);
			this.groupBox1.Controls.Add(this.labelDipSwitch1);
            this.groupBox1.Controls.Add(this.dipSwitchUserControl5);
            this.groupBox1.Controls.Add(this.dipSwitchUserControl6);
            this.groupBox1.Controls.Add(this.labelDipSwitch2);
            this.groupBox1.Controls.Add(this.dipSwitchUserControl7);
            this.groupBox1.Controls.Add(this.labelDipSwitch8);
            this.groupBox1.Controls.Add(this.labelDipSwitch3);
            this.groupBox1.Controls.Add(this.dipSwitchUserControl8);
            this.groupBox1.Controls.Add(this.labelDipSwitch7);
            this.groupBox1.Controls.Add(this.dipSwitchUserControl4);
            this.groupBox1.Controls.Add(this.labelDipSwitch4);
            this.groupBox1.Controls.Add(this.dipSwitchUserControl3);
            this.groupBox1.Controls.Add(this.labelDipSwitch6);
            this.groupBox1.Controls.Add(this.dipSwitchUserControl2);
            this.groupBox1.Controls.Add(this.labelDipSwitch5);
            this.groupBox1.Controls.Add(this.dipSwitchUserControl1);
            this.groupBox1.Location = new System.Drawing.Point(424, 51);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(78, 166);
            this.groupBox1.TabIndex = 84;
            this.groupBox1.TabStop = false;
            this.groupBox1.TranslationKey = null;
            // 
            // labelDipSwitchON
            // 
            this.labelDipSwitchON.DisplayFormat.ReadOnly = false;
            this.labelDipSwitchON.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDipSwitchON.Location = new System.Drawing.Point(10, 16);
            this.labelDipSwitchON.Margin = new System.Windows.Forms.Padding(10, 0, 3, 3);
            this.labelDipSwitchON.Name = "labelDipSwitchON";
            this.labelDipSwitchON.Size = new System.Drawing.Size(24, 12);
            this.labelDipSwitchON.TabIndex = 99;
            this.labelDipSwitchON.Text = "ON";
            this.labelDipSwitchON.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelDipSwitchON.TextVarLink = null;
            this.labelDipSwitchON.Translate = false;
            // 
            // labelDipSwitch1
            // 
            this.labelDipSwitch1.DisplayFormat.ReadOnly = false;
            this.labelDipSwitch1.Location = new System.Drawing.Point(59, 31);
            this.labelDipSwitch1.Margin = new System.Windows.Forms.Padding(10, 0, 3, 0); 
            this.labelDipSwitch1.Name = "labelDipSwitch1";
            this.labelDipSwitch1.Size = new System.Drawing.Size(13, 12);
            this.labelDipSwitch1.TabIndex = 98;
            this.labelDipSwitch1.Text = "1";
            this.labelDipSwitch1.TextVarLink = null;
            this.labelDipSwitch1.Translate = false;
            // 
            // dipSwitchUserControl5
            // 
            this.dipSwitchUserControl5.Command = null;            
            this.dipSwitchUserControl5.LinkedVar = null;
            this.dipSwitchUserControl5.Location = new System.Drawing.Point(13, 95);
            this.dipSwitchUserControl5.Margin = new System.Windows.Forms.Padding(10, 2, 0, 2);
            this.dipSwitchUserControl5.Name = "dipSwitchUserControl5";
            this.dipSwitchUserControl5.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.dipSwitchUserControl5.Size = new System.Drawing.Size(36, 12);
            this.dipSwitchUserControl5.SwitchWidth = 12;
            this.dipSwitchUserControl5.TabIndex = 90;
            // 
            // dipSwitchUserControl6
            // 
            this.dipSwitchUserControl6.Command = null;            
            this.dipSwitchUserControl6.LinkedVar = null;
            this.dipSwitchUserControl6.Location = new System.Drawing.Point(13, 111);
            this.dipSwitchUserControl6.Margin = new System.Windows.Forms.Padding(10, 2, 0, 2);
            this.dipSwitchUserControl6.Name = "dipSwitchUserControl6";
            this.dipSwitchUserControl6.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.dipSwitchUserControl6.Size = new System.Drawing.Size(36, 12);
            this.dipSwitchUserControl6.SwitchWidth = 12;
            this.dipSwitchUserControl6.TabIndex = 89;
            // 
            // labelDipSwitch2
            // 
            this.labelDipSwitch2.DisplayFormat.ReadOnly = false;
            this.labelDipSwitch2.Location = new System.Drawing.Point(59, 47);
            this.labelDipSwitch2.Margin = new System.Windows.Forms.Padding(10, 0, 3, 0);
            this.labelDipSwitch2.Name = "labelDipSwitch2";
            this.labelDipSwitch2.Size = new System.Drawing.Size(13, 12);
            this.labelDipSwitch2.TabIndex = 97;
            this.labelDipSwitch2.Text = "2";
            this.labelDipSwitch2.TextVarLink = null;
            this.labelDipSwitch2.Translate = false;
            // 
            // dipSwitchUserControl7
            // 
            this.dipSwitchUserControl7.Command = null;            
            this.dipSwitchUserControl7.LinkedVar = null;
            this.dipSwitchUserControl7.Location = new System.Drawing.Point(13, 127);
            this.dipSwitchUserControl7.Margin = new System.Windows.Forms.Padding(10, 2, 0, 2);
            this.dipSwitchUserControl7.Name = "dipSwitchUserControl7";
            this.dipSwitchUserControl7.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.dipSwitchUserControl7.Size = new System.Drawing.Size(36, 12);
            this.dipSwitchUserControl7.SwitchWidth = 12;
            this.dipSwitchUserControl7.TabIndex = 88;
            // 
            // labelDipSwitch8
            // 
            this.labelDipSwitch8.DisplayFormat.ReadOnly = false;
            this.labelDipSwitch8.Location = new System.Drawing.Point(59, 143);
            this.labelDipSwitch8.Margin = new System.Windows.Forms.Padding(10, 0, 3, 0);
            this.labelDipSwitch8.Name = "labelDipSwitch8";
            this.labelDipSwitch8.Size = new System.Drawing.Size(13, 12);
            this.labelDipSwitch8.TabIndex = 91;
            this.labelDipSwitch8.Text = "8";
            this.labelDipSwitch8.TextVarLink = null;
            this.labelDipSwitch8.Translate = false;
            // 
            // labelDipSwitch3
            // 
            this.labelDipSwitch3.DisplayFormat.ReadOnly = false;
            this.labelDipSwitch3.Location = new System.Drawing.Point(59, 63);
            this.labelDipSwitch3.Margin = new System.Windows.Forms.Padding(10, 0, 3, 0);
            this.labelDipSwitch3.Name = "labelDipSwitch3";
            this.labelDipSwitch3.Size = new System.Drawing.Size(13, 12);
            this.labelDipSwitch3.TabIndex = 96;
            this.labelDipSwitch3.Text = "3";
            this.labelDipSwitch3.TextVarLink = null;
            this.labelDipSwitch3.Translate = false;
            // 
            // dipSwitchUserControl8
            // 
            this.dipSwitchUserControl8.Command = null;            
            this.dipSwitchUserControl8.LinkedVar = null;
            this.dipSwitchUserControl8.Location = new System.Drawing.Point(13, 143);
            this.dipSwitchUserControl8.Margin = new System.Windows.Forms.Padding(10, 2, 0, 2);
            this.dipSwitchUserControl8.Name = "dipSwitchUserControl8";
            this.dipSwitchUserControl8.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.dipSwitchUserControl8.Size = new System.Drawing.Size(36, 12);
            this.dipSwitchUserControl8.SwitchWidth = 12;
            this.dipSwitchUserControl8.TabIndex = 87;
            // 
            // labelDipSwitch7
            // 
            this.labelDipSwitch7.DisplayFormat.ReadOnly = false;
            this.labelDipSwitch7.Location = new System.Drawing.Point(59, 127);
            this.labelDipSwitch7.Margin = new System.Windows.Forms.Padding(10, 0, 3, 0);
            this.labelDipSwitch7.Name = "labelDipSwitch7";
            this.labelDipSwitch7.Size = new System.Drawing.Size(13, 12);
            this.labelDipSwitch7.TabIndex = 92;
            this.labelDipSwitch7.Text = "7";
            this.labelDipSwitch7.TextVarLink = null;
            this.labelDipSwitch7.Translate = false;
            // 
            // dipSwitchUserControl4
            // 
            this.dipSwitchUserControl4.Command = null;            
            this.dipSwitchUserControl4.LinkedVar = null;
            this.dipSwitchUserControl4.Location = new System.Drawing.Point(13, 79);
            this.dipSwitchUserControl4.Margin = new System.Windows.Forms.Padding(10, 2, 0, 2);
            this.dipSwitchUserControl4.Name = "dipSwitchUserControl4";
            this.dipSwitchUserControl4.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.dipSwitchUserControl4.Size = new System.Drawing.Size(36, 12);
            this.dipSwitchUserControl4.SwitchWidth = 12;
            this.dipSwitchUserControl4.TabIndex = 86;
            // 
            // labelDipSwitch4
            // 
            this.labelDipSwitch4.DisplayFormat.ReadOnly = false;
            this.labelDipSwitch4.Location = new System.Drawing.Point(59, 79);
            this.labelDipSwitch4.Margin = new System.Windows.Forms.Padding(10, 0, 3, 0);
            this.labelDipSwitch4.Name = "labelDipSwitch4";
            this.labelDipSwitch4.Size = new System.Drawing.Size(13, 12);
            this.labelDipSwitch4.TabIndex = 95;
            this.labelDipSwitch4.Text = "4";
            this.labelDipSwitch4.TextVarLink = null;
            this.labelDipSwitch4.Translate = false;
            // 
            // dipSwitchUserControl3
            // 
            this.dipSwitchUserControl3.Command = null;            
            this.dipSwitchUserControl3.LinkedVar = null;
            this.dipSwitchUserControl3.Location = new System.Drawing.Point(13, 63);
            this.dipSwitchUserControl3.Margin = new System.Windows.Forms.Padding(10, 2, 0, 2);
            this.dipSwitchUserControl3.Name = "dipSwitchUserControl3";
            this.dipSwitchUserControl3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.dipSwitchUserControl3.Size = new System.Drawing.Size(36, 12);
            this.dipSwitchUserControl3.SwitchWidth = 12;
            this.dipSwitchUserControl3.TabIndex = 85;
            // 
            // labelDipSwitch6
            // 
            this.labelDipSwitch6.DisplayFormat.ReadOnly = false;
            this.labelDipSwitch6.Location = new System.Drawing.Point(59, 111);
            this.labelDipSwitch6.Margin = new System.Windows.Forms.Padding(10, 0, 3, 0);
            this.labelDipSwitch6.Name = "labelDipSwitch6";
            this.labelDipSwitch6.Size = new System.Drawing.Size(13, 12);
            this.labelDipSwitch6.TabIndex = 93;
            this.labelDipSwitch6.Text = "6";
            this.labelDipSwitch6.TextVarLink = null;
            this.labelDipSwitch6.Translate = false;
            // 
            // dipSwitchUserControl2
            // 
            this.dipSwitchUserControl2.Command = null;            
            this.dipSwitchUserControl2.LinkedVar = null;
            this.dipSwitchUserControl2.Location = new System.Drawing.Point(13, 47);
            this.dipSwitchUserControl2.Margin = new System.Windows.Forms.Padding(10, 2, 0, 2);
            this.dipSwitchUserControl2.Name = "dipSwitchUserControl2";
            this.dipSwitchUserControl2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.dipSwitchUserControl2.Size = new System.Drawing.Size(36, 12);
            this.dipSwitchUserControl2.SwitchWidth = 12;
            this.dipSwitchUserControl2.TabIndex = 84;
            // 
            // labelDipSwitch5
            // 
            this.labelDipSwitch5.DisplayFormat.ReadOnly = false;
            this.labelDipSwitch5.Location = new System.Drawing.Point(59, 95);
            this.labelDipSwitch5.Margin = new System.Windows.Forms.Padding(10, 0, 3, 0);
            this.labelDipSwitch5.Name = "labelDipSwitch5";
            this.labelDipSwitch5.Size = new System.Drawing.Size(13, 12);
            this.labelDipSwitch5.TabIndex = 94;
            this.labelDipSwitch5.Text = "5";
            this.labelDipSwitch5.TextVarLink = null;
            this.labelDipSwitch5.Translate = false;
            // 
            // BaseSafetyPage
            // 
            this.Controls.Add(this.groupBoxSafetyHeader);
            this.Controls.Add(this.groupBox1);
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "BaseSafetyPage";
            this.Size = new System.Drawing.Size(1362, 1017);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.groupBoxSafetyHeader, 0);
            this.groupBoxSafetyHeader.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private System.ComponentModel.IContainer components;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxSafetyHeader;
        private Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel roValuePanelOptionSlot3;
        private Zallevia.EditorSDK.Forms.GroupBox groupBox1;
        private Zallevia.EditorSDK.Forms.Label labelDipSwitch8;
        private Zallevia.EditorSDK.Forms.Label labelDipSwitch7;
        private Zallevia.EditorSDK.Forms.Label labelDipSwitch6;
        private Zallevia.EditorSDK.Forms.Label labelDipSwitch5;
        private Zallevia.EditorSDK.Forms.Label labelDipSwitch1;
        private Zallevia.EditorSDK.Forms.Label labelDipSwitch2;
        private Zallevia.EditorSDK.Forms.Label labelDipSwitch3;
        private Zallevia.EditorSDK.Forms.Label labelDipSwitch4;
        private Zallevia.EditorSDK.Forms.Label labelDipSwitchON;
        private Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.DipSwitchUserControl dipSwitchUserControl1;
        private Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.DipSwitchUserControl dipSwitchUserControl2;
        private Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.DipSwitchUserControl dipSwitchUserControl3;
        private Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.DipSwitchUserControl dipSwitchUserControl4;
        private Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.DipSwitchUserControl dipSwitchUserControl5;
        private Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.DipSwitchUserControl dipSwitchUserControl6;
        private Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.DipSwitchUserControl dipSwitchUserControl7;
        private Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.DipSwitchUserControl dipSwitchUserControl8;
    }
}
