namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.ParameterPages
{
    using System.Drawing;

    partial class MessagesPage
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Message panel for delay time of position due standstill.
        /// </summary>
        private Controls.CmmoBaseValuePanel valuePanelMessageDelayVelocityZero;

        /// <summary>
        /// Message panel for window time of position due standstill.
        /// </summary>
        private Controls.CmmoBaseValuePanel valuePanelMessageWindowVelocityZero;

        /// <summary>
        /// Group box for motion complete
        /// </summary>
        private EditorSDK.Forms.GroupBox groupBoxMessageMotionComplete;

        /// <summary>
        /// Message panel for delay time of position due motion complete.
        /// </summary>
        private Controls.CmmoBaseValuePanel valuePanelMessageDelayMotionComplete;

        /// <summary>
        /// Message panel for window time of position due motion complete.
        /// </summary>
        private Controls.CmmoBaseValuePanel valuePanelMessageWindowPosition;

        /// <summary>
        /// Group box for message of following error
        /// </summary>
        private EditorSDK.Forms.GroupBox groupBoxMessageOffset;

        /// <summary>
        /// Message panel for window for message of following error.
        /// </summary>
        private Controls.CmmoBaseValuePanel valuePanelMessageDelayOffset;

        private Controls.NewConfigurationInfoPanel newConfigurationInfoPanel1;

        /// <summary>
        /// Panel for maximum position variance
        /// </summary>
        private Controls.CmmoBaseValuePanel valuePanelMaxFollowingError;
        private EditorSDK.Forms.IndexedPictureBox pictureBox;
        private EditorSDK.Forms.GroupBox groupBoxMessageVelocityZero;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.groupBoxMessageVelocityZero = new EditorSDK.Forms.GroupBox(components);
            this.valuePanelMessageDelayVelocityZero = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel();
            this.valuePanelMessageWindowVelocityZero = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel();
            this.groupBoxMessageMotionComplete = new EditorSDK.Forms.GroupBox(components);
            this.valuePanelMessageDelayMotionComplete = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel();
            this.valuePanelMessageWindowPosition = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel();
            this.groupBoxMessageOffset = new EditorSDK.Forms.GroupBox(components);
            this.valuePanelMaxFollowingError = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel();
            this.valuePanelMessageDelayOffset = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel();
            this.newConfigurationInfoPanel1 = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.NewConfigurationInfoPanel();
            this.pictureBox = new EditorSDK.Forms.IndexedPictureBox(components);
            this.groupBoxMessageVelocityZero.SuspendLayout();
            this.groupBoxMessageMotionComplete.SuspendLayout();
            this.groupBoxMessageOffset.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxMessageVelocityZero
            // 
            this.groupBoxMessageVelocityZero.ComponentsEnabled = true;
            this.groupBoxMessageVelocityZero.Controls.Add(this.valuePanelMessageDelayVelocityZero);
            this.groupBoxMessageVelocityZero.Controls.Add(this.valuePanelMessageWindowVelocityZero);
            this.groupBoxMessageVelocityZero.Location = new System.Drawing.Point(12, 145);
            this.groupBoxMessageVelocityZero.Name = "groupBoxMessageVelocityZero";
            this.groupBoxMessageVelocityZero.Size = new System.Drawing.Size(400, 79);
            this.groupBoxMessageVelocityZero.TabIndex = 2;
            this.groupBoxMessageVelocityZero.TabStop = false;
            this.groupBoxMessageVelocityZero.Text = "Meldung \"Stillstandsüberwachung\"";
            this.groupBoxMessageVelocityZero.TranslationKey = null;
            // 
            // valuePanelMessageDelayVelocityZero
            // 
            this.valuePanelMessageDelayVelocityZero.Command = null;
            this.valuePanelMessageDelayVelocityZero.LabelText = "Beruhigungszeit:";
            this.valuePanelMessageDelayVelocityZero.LabelWidth = 144F;
            this.valuePanelMessageDelayVelocityZero.LinkedVar = null;
            this.valuePanelMessageDelayVelocityZero.Location = new System.Drawing.Point(12, 49);
            this.valuePanelMessageDelayVelocityZero.Name = "valuePanelMessageDelayVelocityZero";
            this.valuePanelMessageDelayVelocityZero.Size = new System.Drawing.Size(264, 24);
            this.valuePanelMessageDelayVelocityZero.TabIndex = 2;
            this.valuePanelMessageDelayVelocityZero.UnitText = "";
            this.valuePanelMessageDelayVelocityZero.UnitWidth = 56F;
            this.valuePanelMessageDelayVelocityZero.ValueText = "";
            this.valuePanelMessageDelayVelocityZero.Enter += new System.EventHandler(this.valuePanelMessageWindowVelocityZero_Enter);
            // 
            // valuePanelMessageWindowVelocityZero
            // 
            this.valuePanelMessageWindowVelocityZero.Command = null;
            this.valuePanelMessageWindowVelocityZero.LabelText = "Fenster Position: +/-";
            this.valuePanelMessageWindowVelocityZero.LabelWidth = 144F;
            this.valuePanelMessageWindowVelocityZero.LinkedVar = null;
            this.valuePanelMessageWindowVelocityZero.Location = new System.Drawing.Point(12, 19);
            this.valuePanelMessageWindowVelocityZero.Name = "valuePanelMessageWindowVelocityZero";
            this.valuePanelMessageWindowVelocityZero.Size = new System.Drawing.Size(264, 24);
            this.valuePanelMessageWindowVelocityZero.TabIndex = 1;
            this.valuePanelMessageWindowVelocityZero.UnitText = "";
            this.valuePanelMessageWindowVelocityZero.UnitWidth = 56F;
            this.valuePanelMessageWindowVelocityZero.ValueText = "";
            this.valuePanelMessageWindowVelocityZero.Enter += new System.EventHandler(this.valuePanelMessageWindowVelocityZero_Enter);
            // 
            // groupBoxMessageMotionComplete
            // 
            this.groupBoxMessageMotionComplete.ComponentsEnabled = true;
            this.groupBoxMessageMotionComplete.Controls.Add(this.valuePanelMessageDelayMotionComplete);
            this.groupBoxMessageMotionComplete.Controls.Add(this.valuePanelMessageWindowPosition);
            this.groupBoxMessageMotionComplete.Location = new System.Drawing.Point(12, 230);
            this.groupBoxMessageMotionComplete.Name = "groupBoxMessageMotionComplete";
            this.groupBoxMessageMotionComplete.Size = new System.Drawing.Size(400, 80);
            this.groupBoxMessageMotionComplete.TabIndex = 3;
            this.groupBoxMessageMotionComplete.TabStop = false;
            this.groupBoxMessageMotionComplete.Text = "Meldung \"MotionComplete\"";
            this.groupBoxMessageMotionComplete.TranslationKey = null;
            // 
            // valuePanelMessageDelayMotionComplete
            // 
            this.valuePanelMessageDelayMotionComplete.Command = null;
            this.valuePanelMessageDelayMotionComplete.LabelText = "Beruhigungszeit:";
            this.valuePanelMessageDelayMotionComplete.LabelWidth = 144F;
            this.valuePanelMessageDelayMotionComplete.LinkedVar = null;
            this.valuePanelMessageDelayMotionComplete.Location = new System.Drawing.Point(12, 49);
            this.valuePanelMessageDelayMotionComplete.Name = "valuePanelMessageDelayMotionComplete";
            this.valuePanelMessageDelayMotionComplete.Size = new System.Drawing.Size(264, 24);
            this.valuePanelMessageDelayMotionComplete.TabIndex = 1;
            this.valuePanelMessageDelayMotionComplete.UnitText = "";
            this.valuePanelMessageDelayMotionComplete.UnitWidth = 56F;
            this.valuePanelMessageDelayMotionComplete.ValueText = "";
            this.valuePanelMessageDelayMotionComplete.Enter += new System.EventHandler(this.valuePanelMessageWindowPosition_Enter);
            // 
            // valuePanelMessageWindowPosition
            // 
            this.valuePanelMessageWindowPosition.Command = null;
            this.valuePanelMessageWindowPosition.LabelText = "Fenster Position: +/-";
            this.valuePanelMessageWindowPosition.LabelWidth = 144F;
            this.valuePanelMessageWindowPosition.LinkedVar = null;
            this.valuePanelMessageWindowPosition.Location = new System.Drawing.Point(12, 19);
            this.valuePanelMessageWindowPosition.Name = "valuePanelMessageWindowPosition";
            this.valuePanelMessageWindowPosition.Size = new System.Drawing.Size(264, 24);
            this.valuePanelMessageWindowPosition.TabIndex = 0;
            this.valuePanelMessageWindowPosition.UnitText = "";
            this.valuePanelMessageWindowPosition.UnitWidth = 56F;
            this.valuePanelMessageWindowPosition.ValueText = "";
            this.valuePanelMessageWindowPosition.Enter += new System.EventHandler(this.valuePanelMessageWindowPosition_Enter);
            // 
            // groupBoxMessageOffset
            // 
            this.groupBoxMessageOffset.ComponentsEnabled = true;
            this.groupBoxMessageOffset.Controls.Add(this.valuePanelMaxFollowingError);
            this.groupBoxMessageOffset.Controls.Add(this.valuePanelMessageDelayOffset);
            this.groupBoxMessageOffset.Location = new System.Drawing.Point(12, 60);
            this.groupBoxMessageOffset.Name = "groupBoxMessageOffset";
            this.groupBoxMessageOffset.Size = new System.Drawing.Size(400, 79);
            this.groupBoxMessageOffset.TabIndex = 1;
            this.groupBoxMessageOffset.TabStop = false;
            this.groupBoxMessageOffset.Text = "Meldung \"Regelabweichung\"";
            this.groupBoxMessageOffset.TranslationKey = null;
            // 
            // valuePanelMaxFollowingError
            // 
            this.valuePanelMaxFollowingError.Command = null;
            this.valuePanelMaxFollowingError.LabelText = "Max. zul. Schleppfehler:";
            this.valuePanelMaxFollowingError.LabelWidth = 144F;
            this.valuePanelMaxFollowingError.LinkedVar = null;
            this.valuePanelMaxFollowingError.Location = new System.Drawing.Point(12, 19);
            this.valuePanelMaxFollowingError.Name = "valuePanelMaxFollowingError";
            this.valuePanelMaxFollowingError.Size = new System.Drawing.Size(264, 24);
            this.valuePanelMaxFollowingError.TabIndex = 0;
            this.valuePanelMaxFollowingError.UnitText = "";
            this.valuePanelMaxFollowingError.UnitWidth = 56F;
            this.valuePanelMaxFollowingError.ValueText = "";
            this.valuePanelMaxFollowingError.Enter += new System.EventHandler(this.valuePanelMaxFollowingError_Enter);
            // 
            // valuePanelMessageDelayOffset
            // 
            this.valuePanelMessageDelayOffset.Command = null;
            this.valuePanelMessageDelayOffset.LabelText = "Beruhigungszeit:";
            this.valuePanelMessageDelayOffset.LabelWidth = 144F;
            this.valuePanelMessageDelayOffset.LinkedVar = null;
            this.valuePanelMessageDelayOffset.Location = new System.Drawing.Point(12, 49);
            this.valuePanelMessageDelayOffset.Name = "valuePanelMessageDelayOffset";
            this.valuePanelMessageDelayOffset.Size = new System.Drawing.Size(264, 24);
            this.valuePanelMessageDelayOffset.TabIndex = 1;
            this.valuePanelMessageDelayOffset.UnitText = "";
            this.valuePanelMessageDelayOffset.UnitWidth = 56F;
            this.valuePanelMessageDelayOffset.ValueText = "";
            this.valuePanelMessageDelayOffset.Enter += new System.EventHandler(this.valuePanelMaxFollowingError_Enter);
            // 
            // newConfigurationInfoPanel1
            // 
            this.newConfigurationInfoPanel1.BackColor = System.Drawing.SystemColors.Control;
            this.newConfigurationInfoPanel1.Command = null;
            this.newConfigurationInfoPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.newConfigurationInfoPanel1.LinkedVar = null;
            this.newConfigurationInfoPanel1.Location = new System.Drawing.Point(0, 0);
            this.newConfigurationInfoPanel1.Margin = new System.Windows.Forms.Padding(10);
            this.newConfigurationInfoPanel1.Name = "newConfigurationInfoPanel1";
            this.newConfigurationInfoPanel1.Size = new System.Drawing.Size(1478, 52);
            this.newConfigurationInfoPanel1.TabIndex = 0;
            // 
            // pictureBox
            // 
            this.pictureBox.BackColor = Color.White;
            this.pictureBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBox.Location = new System.Drawing.Point(430, 66);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new System.Drawing.Size(192, 168);
            this.pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox.TabIndex = 16;
            this.pictureBox.TabStop = false;
            // 
            // MessagesPage
            // 
            this.Controls.Add(this.pictureBox);
            this.Controls.Add(this.newConfigurationInfoPanel1);
            this.Controls.Add(this.groupBoxMessageOffset);
            this.Controls.Add(this.groupBoxMessageMotionComplete);
            this.Controls.Add(this.groupBoxMessageVelocityZero);
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "MessagesPage";
            this.Size = new System.Drawing.Size(1478, 752);
            this.groupBoxMessageVelocityZero.ResumeLayout(false);
            this.groupBoxMessageMotionComplete.ResumeLayout(false);
            this.groupBoxMessageOffset.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
