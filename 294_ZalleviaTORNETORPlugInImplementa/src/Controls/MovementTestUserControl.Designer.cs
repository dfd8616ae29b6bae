namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls
{
    partial class MovementTestUserControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBoxMovementTest = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.onlineValuePanelValveControlValue = new Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls.OnlineValuePanel();
            this.onlineValuePanelActualPosition = new Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls.OnlineValuePanel();
            this.labelResult = new Zallevia.EditorSDK.Forms.Label();
            this.labelStatus = new Zallevia.EditorSDK.Forms.Label();
            this.buttonSkipMovementTest = new Zallevia.EditorSDK.Forms.Button();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.buttonResetMovementTest = new Zallevia.EditorSDK.Forms.Button();
            this.progressBarMovementTestStatus = new Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls.SmoothProgressBar();
            this.buttonStartMovementTest = new Zallevia.EditorSDK.Forms.Button();
            this.groupBoxMovementTest.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxMovementTest
            // 
            this.groupBoxMovementTest.ComponentsEnabled = true;
            this.groupBoxMovementTest.Controls.Add(this.onlineValuePanelValveControlValue);
            this.groupBoxMovementTest.Controls.Add(this.onlineValuePanelActualPosition);
            this.groupBoxMovementTest.Controls.Add(this.labelResult);
            this.groupBoxMovementTest.Controls.Add(this.labelStatus);
            this.groupBoxMovementTest.Controls.Add(this.buttonSkipMovementTest);
            this.groupBoxMovementTest.Controls.Add(this.buttonResetMovementTest);
            this.groupBoxMovementTest.Controls.Add(this.progressBarMovementTestStatus);
            this.groupBoxMovementTest.Controls.Add(this.buttonStartMovementTest);
            this.groupBoxMovementTest.Location = new System.Drawing.Point(0, 0);
            this.groupBoxMovementTest.Name = "groupBoxMovementTest";
            this.groupBoxMovementTest.Size = new System.Drawing.Size(376, 216);
            this.groupBoxMovementTest.TabIndex = 0;
            this.groupBoxMovementTest.TabStop = false;
            this.groupBoxMovementTest.TranslationKey = "";
            // 
            // onlineValuePanelValveControlValue
            // 
            this.onlineValuePanelValveControlValue.Command = null;
            this.onlineValuePanelValveControlValue.DisplayFormat.FormatString = "CD3";
            this.onlineValuePanelValveControlValue.DisplayFormat.ReadOnly = false;
            this.onlineValuePanelValveControlValue.Editable = false;
            this.onlineValuePanelValveControlValue.EditFormat.FormatString = "CD3";
            this.onlineValuePanelValveControlValue.EditFormat.ReadOnly = false;
            this.onlineValuePanelValveControlValue.LabelText = "Valve control value:";
            this.onlineValuePanelValveControlValue.LabelWidth = 160;
            this.onlineValuePanelValveControlValue.LinkedVar = null;
            this.onlineValuePanelValveControlValue.Location = new System.Drawing.Point(16, 72);
            this.onlineValuePanelValveControlValue.MaxValue = 0;
            this.onlineValuePanelValveControlValue.MinValue = 0;
            this.onlineValuePanelValveControlValue.Name = "onlineValuePanelValveControlValue";
            this.onlineValuePanelValveControlValue.Size = new System.Drawing.Size(280, 24);
            this.onlineValuePanelValveControlValue.TabIndex = 2;
            this.onlineValuePanelValveControlValue.TabStop = false;
            this.onlineValuePanelValveControlValue.UnitWidth = 40;
            this.onlineValuePanelValveControlValue.ValueBackColor = System.Drawing.SystemColors.Control;
            this.onlineValuePanelValveControlValue.ValueText = "";
            // 
            // onlineValuePanelActualPosition
            // 
            this.onlineValuePanelActualPosition.Command = null;
            this.onlineValuePanelActualPosition.DisplayFormat.FormatString = "CD2";
            this.onlineValuePanelActualPosition.DisplayFormat.ReadOnly = false;
            this.onlineValuePanelActualPosition.Editable = false;
            this.onlineValuePanelActualPosition.EditFormat.FormatString = "CD2";
            this.onlineValuePanelActualPosition.EditFormat.ReadOnly = false;
            this.onlineValuePanelActualPosition.LabelText = "Actual Position:";
            this.onlineValuePanelActualPosition.LabelWidth = 160;
            this.onlineValuePanelActualPosition.LinkedVar = null;
            this.onlineValuePanelActualPosition.Location = new System.Drawing.Point(16, 48);
            this.onlineValuePanelActualPosition.MaxValue = 0;
            this.onlineValuePanelActualPosition.MinValue = 0;
            this.onlineValuePanelActualPosition.Name = "onlineValuePanelActualPosition";
            this.onlineValuePanelActualPosition.UnitText = "mm";
            this.onlineValuePanelActualPosition.Size = new System.Drawing.Size(280, 24);
            this.onlineValuePanelActualPosition.TabIndex = 1;
            this.onlineValuePanelActualPosition.TabStop = false;
            this.onlineValuePanelActualPosition.UnitWidth = 40;
            this.onlineValuePanelActualPosition.ValueBackColor = System.Drawing.SystemColors.Control;
            this.onlineValuePanelActualPosition.ValueText = "";
            // 
            // labelResult
            // 
            this.labelResult.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelResult.DisplayFormat.ReadOnly = false;
            this.labelResult.Location = new System.Drawing.Point(8, 104);
            this.labelResult.Name = "labelResult";
            this.labelResult.Size = new System.Drawing.Size(360, 48);
            this.labelResult.TabIndex = 3;
            this.labelResult.TextVarLink = null;
            this.labelResult.TextWrap = true;
            // 
            // labelStatus
            // 
            this.labelStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labelStatus.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelStatus.DisplayFormat.ReadOnly = false;
            this.labelStatus.Location = new System.Drawing.Point(8, 16);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(360, 20);
            this.labelStatus.TabIndex = 0;
            this.labelStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelStatus.TextVarLink = null;
            // 
            // buttonSkipMovementTest
            // 
            this.buttonSkipMovementTest.Command = null;
            this.buttonSkipMovementTest.ImageList = this.imageList;
            this.buttonSkipMovementTest.Location = new System.Drawing.Point(132, 184);
            this.buttonSkipMovementTest.MouseDownCommand = null;
            this.buttonSkipMovementTest.MouseUpCommand = null;
            this.buttonSkipMovementTest.Name = "buttonSkipMovementTest";
            this.buttonSkipMovementTest.Size = new System.Drawing.Size(116, 24);
            this.buttonSkipMovementTest.TabIndex = 6;
            this.buttonSkipMovementTest.Text = "Skip";
            this.buttonSkipMovementTest.Click += new System.EventHandler(this.buttonSkipMovementTest_Click);
            // 
            // imageList
            // 
            this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList.TransparentColor = System.Drawing.Color.Lime;
            // 
            // buttonResetMovementTest
            // 
            this.buttonResetMovementTest.Command = null;
            this.buttonResetMovementTest.ImageList = this.imageList;
            this.buttonResetMovementTest.Location = new System.Drawing.Point(256, 184);
            this.buttonResetMovementTest.MouseDownCommand = null;
            this.buttonResetMovementTest.MouseUpCommand = null;
            this.buttonResetMovementTest.Name = "buttonResetMovementTest";
            this.buttonResetMovementTest.Size = new System.Drawing.Size(116, 24);
            this.buttonResetMovementTest.TabIndex = 7;
            this.buttonResetMovementTest.Text = "Reset";
            this.buttonResetMovementTest.Click += new System.EventHandler(this.buttonResetMovementTest_Click);
            // 
            // progressBarMovementTestStatus
            // 
            this.progressBarMovementTestStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBarMovementTestStatus.Location = new System.Drawing.Point(8, 160);
            this.progressBarMovementTestStatus.Maximum = 100;
            this.progressBarMovementTestStatus.Minimum = 0;
            this.progressBarMovementTestStatus.Name = "progressBarMovementTestStatus";
            this.progressBarMovementTestStatus.ProgressBarColor = System.Drawing.Color.Lime;
            this.progressBarMovementTestStatus.ServiceProvider = null;
            this.progressBarMovementTestStatus.Size = new System.Drawing.Size(360, 16);
            this.progressBarMovementTestStatus.TabIndex = 4;
            this.progressBarMovementTestStatus.Value = 0;
            // 
            // buttonStartMovementTest
            // 
            this.buttonStartMovementTest.Command = null;
            this.buttonStartMovementTest.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonStartMovementTest.ImageList = this.imageList;
            this.buttonStartMovementTest.Location = new System.Drawing.Point(8, 184);
            this.buttonStartMovementTest.MouseDownCommand = null;
            this.buttonStartMovementTest.MouseUpCommand = null;
            this.buttonStartMovementTest.Name = "buttonStartMovementTest";
            this.buttonStartMovementTest.Size = new System.Drawing.Size(116, 24);
            this.buttonStartMovementTest.TabIndex = 5;
            this.buttonStartMovementTest.Text = "Start";
            this.buttonStartMovementTest.Click += new System.EventHandler(this.buttonStartMovementTest_Click);
            // 
            // MovementTestUserControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.groupBoxMovementTest);
            this.HelpInfo.HelpFile = "MovementTestUserControl";
            this.Name = "MovementTestUserControl";
            this.Size = new System.Drawing.Size(376, 216);
            this.groupBoxMovementTest.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
        private Zallevia.EditorSDK.Forms.Button buttonResetMovementTest;
        private SmoothProgressBar progressBarMovementTestStatus;
        private Zallevia.EditorSDK.Forms.Button buttonStartMovementTest;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxMovementTest;
        private Zallevia.EditorSDK.Forms.Label labelStatus;
        private Zallevia.EditorSDK.Forms.Label labelResult;
        private OnlineValuePanel onlineValuePanelActualPosition;
        private OnlineValuePanel onlineValuePanelValveControlValue;
        private System.Windows.Forms.ImageList imageList;
        private Zallevia.EditorSDK.Forms.Button buttonSkipMovementTest;
    }
}
