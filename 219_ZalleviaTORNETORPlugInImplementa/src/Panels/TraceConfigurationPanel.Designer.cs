using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Filters;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;


namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels
{
	partial class TraceConfigurationPanel
	{
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if ( disposing )
            {
                if ( components != null )
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

		#region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBoxTraceChannel1 = new Zallevia.EditorSDK.Forms.GroupBox( this.components );
            this.comboBoxDigitalDataChannel1 = new Zallevia.EditorSDK.Forms.ComboBox();
            this.comboBoxNumericDataChannel1 = new Zallevia.EditorSDK.Forms.ComboBox();
            this.radioButtonDigitalDataChannel1 = new Zallevia.EditorSDK.Forms.RadioButton( this.components );
            this.radioButtonNumericDataChannel1 = new Zallevia.EditorSDK.Forms.RadioButton( this.components );
            this.groupBoxTraceChannel3 = new Zallevia.EditorSDK.Forms.GroupBox( this.components );
            this.comboBoxDigitalDataChannel3 = new Zallevia.EditorSDK.Forms.ComboBox();
            this.comboBoxNumericDataChannel3 = new Zallevia.EditorSDK.Forms.ComboBox();
            this.radioButtonDigitalDataChannel3 = new Zallevia.EditorSDK.Forms.RadioButton( this.components );
            this.radioButtonNumericDataChannel3 = new Zallevia.EditorSDK.Forms.RadioButton( this.components );
            this.groupBoxTrigger = new Zallevia.EditorSDK.Forms.GroupBox( this.components );
            this.labelTriggerEdge = new Zallevia.EditorSDK.Forms.Label();
            this.flagEditForceTrigger = new Zallevia.EditorSDK.Forms.FlagEdit();
            this.comboPanelTriggerSource = new Zallevia.EditorSDK.Forms.ComboPanel();
            this.labelTriggerMode = new Zallevia.EditorSDK.Forms.Label();
            this.valuePanelThreshold = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.panel1 = new Zallevia.EditorSDK.Forms.Panel();
            this.radioButtonRaisingEdge = new Zallevia.EditorSDK.Forms.RadioButton( this.components );
            this.radioButtonTrailingEdge = new Zallevia.EditorSDK.Forms.RadioButton( this.components );
            this.panel2 = new Zallevia.EditorSDK.Forms.Panel();
            this.radioButtonNormalTrigger = new Zallevia.EditorSDK.Forms.RadioButton( this.components );
            this.radioButtonSingleTrigger = new Zallevia.EditorSDK.Forms.RadioButton( this.components );
            this.groupBoxTraceControl = new Zallevia.EditorSDK.Forms.GroupBox( this.components );
            this.valuePanelDelay = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.comboPanelTimeBase = new Zallevia.EditorSDK.Forms.ComboPanel();
            this.labelDelayTime = new Zallevia.EditorSDK.Forms.Label();
            this.groupBoxDisplayModeGroup = new Zallevia.EditorSDK.Forms.GroupBox( this.components );
            this.radioButtonSameViewOverlay = new Zallevia.EditorSDK.Forms.RadioButton( this.components );
            this.radioButtonSameViewReplace = new Zallevia.EditorSDK.Forms.RadioButton( this.components );
            this.radioButtonNewPage = new Zallevia.EditorSDK.Forms.RadioButton( this.components );
            this.groupBoxTraceChannel2 = new Zallevia.EditorSDK.Forms.GroupBox( this.components );
            this.comboBoxDigitalDataChannel2 = new Zallevia.EditorSDK.Forms.ComboBox();
            this.comboBoxNumericDataChannel2 = new Zallevia.EditorSDK.Forms.ComboBox();
            this.radioButtonDigitalDataChannel2 = new Zallevia.EditorSDK.Forms.RadioButton( this.components );
            this.radioButtonNumericDataChannel2 = new Zallevia.EditorSDK.Forms.RadioButton( this.components );
            this.groupBoxTraceChannel4 = new Zallevia.EditorSDK.Forms.GroupBox( this.components );
            this.comboBoxDigitalDataChannel4 = new Zallevia.EditorSDK.Forms.ComboBox();
            this.comboBoxNumericDataChannel4 = new Zallevia.EditorSDK.Forms.ComboBox();
            this.radioButtonDigitalDataChannel4 = new Zallevia.EditorSDK.Forms.RadioButton( this.components );
            this.radioButtonNumericDataChannel4 = new Zallevia.EditorSDK.Forms.RadioButton( this.components );
            this.groupBoxTraceChannel1.SuspendLayout();
            this.groupBoxTraceChannel3.SuspendLayout();
            this.groupBoxTrigger.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBoxTraceControl.SuspendLayout();
            this.groupBoxDisplayModeGroup.SuspendLayout();
            this.groupBoxTraceChannel2.SuspendLayout();
            this.groupBoxTraceChannel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxTraceChannel1
            // 
            this.groupBoxTraceChannel1.ComponentsEnabled = true;
            this.groupBoxTraceChannel1.Controls.Add( this.comboBoxDigitalDataChannel1 );
            this.groupBoxTraceChannel1.Controls.Add( this.comboBoxNumericDataChannel1 );
            this.groupBoxTraceChannel1.Controls.Add( this.radioButtonDigitalDataChannel1 );
            this.groupBoxTraceChannel1.Controls.Add( this.radioButtonNumericDataChannel1 );
            this.groupBoxTraceChannel1.Location = new System.Drawing.Point( 8, 8 );
            this.groupBoxTraceChannel1.Name = "groupBoxTraceChannel1";
            this.groupBoxTraceChannel1.Size = new System.Drawing.Size( 320, 80 );
            this.groupBoxTraceChannel1.TabIndex = 0;
            this.groupBoxTraceChannel1.TabStop = false;
            this.groupBoxTraceChannel1.Text = "groupBoxTraceChannel1";
            this.groupBoxTraceChannel1.TranslationKey = null;
            // 
            // comboBoxDigitalDataChannel1
            // 
            this.comboBoxDigitalDataChannel1.ComboBoxFilter = null;
            this.comboBoxDigitalDataChannel1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDigitalDataChannel1.Location = new System.Drawing.Point( 152, 48 );
            this.comboBoxDigitalDataChannel1.Name = "comboBoxDigitalDataChannel1";
            this.comboBoxDigitalDataChannel1.Size = new System.Drawing.Size( 160, 21 );
            this.comboBoxDigitalDataChannel1.TabIndex = 3;
            // 
            // comboBoxNumericDataChannel1
            // 
            this.comboBoxNumericDataChannel1.ComboBoxFilter = null;
            this.comboBoxNumericDataChannel1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxNumericDataChannel1.Location = new System.Drawing.Point( 152, 24 );
            this.comboBoxNumericDataChannel1.Name = "comboBoxNumericDataChannel1";
            this.comboBoxNumericDataChannel1.Size = new System.Drawing.Size( 160, 21 );
            this.comboBoxNumericDataChannel1.TabIndex = 2;
            this.comboBoxNumericDataChannel1.SelectionChangeCommitted += new System.EventHandler( this.comboBoxNumericDataChannel1_SelectionChangeCommitted );
            // 
            // radioButtonDigitalDataChannel1
            // 
            this.radioButtonDigitalDataChannel1.Location = new System.Drawing.Point( 8, 48 );
            this.radioButtonDigitalDataChannel1.Name = "radioButtonDigitalDataChannel1";
            this.radioButtonDigitalDataChannel1.Size = new System.Drawing.Size( 144, 24 );
            this.radioButtonDigitalDataChannel1.TabIndex = 1;
            this.radioButtonDigitalDataChannel1.Text = "radioButtonDigitalDataChannel1";
            this.radioButtonDigitalDataChannel1.TranslationKey = null;
            // 
            // radioButtonNumericDataChannel1
            // 
            this.radioButtonNumericDataChannel1.Checked = true;
            this.radioButtonNumericDataChannel1.Location = new System.Drawing.Point( 8, 24 );
            this.radioButtonNumericDataChannel1.Name = "radioButtonNumericDataChannel1";
            this.radioButtonNumericDataChannel1.Size = new System.Drawing.Size( 144, 24 );
            this.radioButtonNumericDataChannel1.TabIndex = 0;
            this.radioButtonNumericDataChannel1.TabStop = true;
            this.radioButtonNumericDataChannel1.Text = "radioButtonNumericDataChannel1";
            this.radioButtonNumericDataChannel1.TranslationKey = null;
            // 
            // groupBoxTraceChannel3
            // 
            this.groupBoxTraceChannel3.ComponentsEnabled = true;
            this.groupBoxTraceChannel3.Controls.Add( this.comboBoxDigitalDataChannel3 );
            this.groupBoxTraceChannel3.Controls.Add( this.comboBoxNumericDataChannel3 );
            this.groupBoxTraceChannel3.Controls.Add( this.radioButtonDigitalDataChannel3 );
            this.groupBoxTraceChannel3.Controls.Add( this.radioButtonNumericDataChannel3 );
            this.groupBoxTraceChannel3.Location = new System.Drawing.Point( 8, 184 );
            this.groupBoxTraceChannel3.Name = "groupBoxTraceChannel3";
            this.groupBoxTraceChannel3.Size = new System.Drawing.Size( 320, 80 );
            this.groupBoxTraceChannel3.TabIndex = 2;
            this.groupBoxTraceChannel3.TabStop = false;
            this.groupBoxTraceChannel3.Text = "groupBoxTraceChannel3";
            this.groupBoxTraceChannel3.TranslationKey = null;
            // 
            // comboBoxDigitalDataChannel3
            // 
            this.comboBoxDigitalDataChannel3.ComboBoxFilter = null;
            this.comboBoxDigitalDataChannel3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDigitalDataChannel3.Location = new System.Drawing.Point( 152, 48 );
            this.comboBoxDigitalDataChannel3.Name = "comboBoxDigitalDataChannel3";
            this.comboBoxDigitalDataChannel3.Size = new System.Drawing.Size( 160, 21 );
            this.comboBoxDigitalDataChannel3.TabIndex = 3;
            // 
            // comboBoxNumericDataChannel3
            // 
            this.comboBoxNumericDataChannel3.ComboBoxFilter = null;
            this.comboBoxNumericDataChannel3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxNumericDataChannel3.Location = new System.Drawing.Point( 152, 24 );
            this.comboBoxNumericDataChannel3.Name = "comboBoxNumericDataChannel3";
            this.comboBoxNumericDataChannel3.Size = new System.Drawing.Size( 160, 21 );
            this.comboBoxNumericDataChannel3.TabIndex = 2;
            this.comboBoxNumericDataChannel3.SelectionChangeCommitted += new System.EventHandler( this.comboBoxNumericDataChannel3_SelectionChangeCommitted );
            // 
            // radioButtonDigitalDataChannel3
            // 
            this.radioButtonDigitalDataChannel3.Location = new System.Drawing.Point( 8, 48 );
            this.radioButtonDigitalDataChannel3.Name = "radioButtonDigitalDataChannel3";
            this.radioButtonDigitalDataChannel3.Size = new System.Drawing.Size( 144, 24 );
            this.radioButtonDigitalDataChannel3.TabIndex = 1;
            this.radioButtonDigitalDataChannel3.Text = "radioButtonDigitalDataChannel3";
            this.radioButtonDigitalDataChannel3.TranslationKey = null;
            // 
            // radioButtonNumericDataChannel3
            // 
            this.radioButtonNumericDataChannel3.Checked = true;
            this.radioButtonNumericDataChannel3.Location = new System.Drawing.Point( 8, 24 );
            this.radioButtonNumericDataChannel3.Name = "radioButtonNumericDataChannel3";
            this.radioButtonNumericDataChannel3.Size = new System.Drawing.Size( 144, 24 );
            this.radioButtonNumericDataChannel3.TabIndex = 0;
            this.radioButtonNumericDataChannel3.TabStop = true;
            this.radioButtonNumericDataChannel3.Text = "radioButtonNumericDataChannel3";
            this.radioButtonNumericDataChannel3.TranslationKey = null;
            // 
            // groupBoxTrigger
            // 
            this.groupBoxTrigger.ComponentsEnabled = true;
            this.groupBoxTrigger.Controls.Add( this.labelTriggerEdge );
            this.groupBoxTrigger.Controls.Add( this.flagEditForceTrigger );
            this.groupBoxTrigger.Controls.Add( this.comboPanelTriggerSource );
            this.groupBoxTrigger.Controls.Add( this.labelTriggerMode );
            this.groupBoxTrigger.Controls.Add( this.valuePanelThreshold );
            this.groupBoxTrigger.Controls.Add( this.panel1 );
            this.groupBoxTrigger.Controls.Add( this.panel2 );
            this.groupBoxTrigger.Location = new System.Drawing.Point( 336, 96 );
            this.groupBoxTrigger.Name = "groupBoxTrigger";
            this.groupBoxTrigger.Size = new System.Drawing.Size( 304, 152 );
            this.groupBoxTrigger.TabIndex = 5;
            this.groupBoxTrigger.TabStop = false;
            this.groupBoxTrigger.Text = "groupBoxTrigger";
            this.groupBoxTrigger.TranslationKey = null;
            // 
            // labelTriggerEdge
            // 
            this.labelTriggerEdge.DisplayFormat.ReadOnly = false;
            this.labelTriggerEdge.Location = new System.Drawing.Point( 8, 72 );
            this.labelTriggerEdge.Name = "labelTriggerEdge";
            this.labelTriggerEdge.Size = new System.Drawing.Size( 144, 23 );
            this.labelTriggerEdge.TabIndex = 10;
            this.labelTriggerEdge.Text = "labelTriggerEdge";
            this.labelTriggerEdge.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelTriggerEdge.TextVarLink = null;
            // 
            // flagEditForceTrigger
            // 
            this.flagEditForceTrigger.CheckedVarLink = null;
            this.flagEditForceTrigger.Location = new System.Drawing.Point( 8, 24 );
            this.flagEditForceTrigger.Name = "flagEditForceTrigger";
            this.flagEditForceTrigger.Size = new System.Drawing.Size( 288, 24 );
            this.flagEditForceTrigger.TabIndex = 9;
            this.flagEditForceTrigger.Text = "flagEditForceTrigger";
            // 
            // comboPanelTriggerSource
            // 
            this.comboPanelTriggerSource.ComboBoxFilter = null;
            this.comboPanelTriggerSource.Command = null;
            this.comboPanelTriggerSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPanelTriggerSource.LabelText = "comboPanelTriggerSource";
            this.comboPanelTriggerSource.LabelWidth = 144;
            this.comboPanelTriggerSource.LinkedVar = null;
            this.comboPanelTriggerSource.Location = new System.Drawing.Point( 8, 48 );
            this.comboPanelTriggerSource.Name = "comboPanelTriggerSource";
            this.comboPanelTriggerSource.SelectedIndex = -1;
            this.comboPanelTriggerSource.SelectedItem = null;
            this.comboPanelTriggerSource.SelectedValue = null;
            this.comboPanelTriggerSource.Size = new System.Drawing.Size( 288, 24 );
            this.comboPanelTriggerSource.TabIndex = 0;
            // 
            // labelTriggerMode
            // 
            this.labelTriggerMode.DisplayFormat.ReadOnly = false;
            this.labelTriggerMode.Location = new System.Drawing.Point( 8, 120 );
            this.labelTriggerMode.Name = "labelTriggerMode";
            this.labelTriggerMode.Size = new System.Drawing.Size( 144, 23 );
            this.labelTriggerMode.TabIndex = 8;
            this.labelTriggerMode.Text = "labelTriggerMode";
            this.labelTriggerMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelTriggerMode.TextVarLink = null;
            // 
            // valuePanelThreshold
            // 
            this.valuePanelThreshold.Command = null;
            this.valuePanelThreshold.DisplayFormat.ReadOnly = false;
            this.valuePanelThreshold.EditFormat.ReadOnly = false;
            this.valuePanelThreshold.LabelText = "valuePanelThreshold";
            this.valuePanelThreshold.LabelWidth = 144;
            this.valuePanelThreshold.LinkedVar = null;
            this.valuePanelThreshold.Location = new System.Drawing.Point( 8, 96 );
            this.valuePanelThreshold.MaxValue = 0D;
            this.valuePanelThreshold.MinValue = 0D;
            this.valuePanelThreshold.Name = "valuePanelThreshold";
            this.valuePanelThreshold.Size = new System.Drawing.Size( 288, 24 );
            this.valuePanelThreshold.TabIndex = 2;
            this.valuePanelThreshold.UnitWidth = 50;
            this.valuePanelThreshold.ValueMaxLength = 30;
            this.valuePanelThreshold.ValueText = "";
            // 
            // panel1
            // 
            this.panel1.Controls.Add( this.radioButtonRaisingEdge );
            this.panel1.Controls.Add( this.radioButtonTrailingEdge );
            this.panel1.Location = new System.Drawing.Point( 152, 72 );
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size( 144, 24 );
            this.panel1.TabIndex = 7;
            // 
            // radioButtonRaisingEdge
            // 
            this.radioButtonRaisingEdge.Location = new System.Drawing.Point( 0, 0 );
            this.radioButtonRaisingEdge.Name = "radioButtonRaisingEdge";
            this.radioButtonRaisingEdge.Size = new System.Drawing.Size( 72, 24 );
            this.radioButtonRaisingEdge.TabIndex = 11;
            this.radioButtonRaisingEdge.Text = "radioButtonRaisingEdge";
            this.radioButtonRaisingEdge.TranslationKey = null;
            this.radioButtonRaisingEdge.CheckedChanged += new System.EventHandler( this.radioButtonRaisingEdge_CheckedChanged );
            // 
            // radioButtonTrailingEdge
            // 
            this.radioButtonTrailingEdge.Location = new System.Drawing.Point( 72, 0 );
            this.radioButtonTrailingEdge.Name = "radioButtonTrailingEdge";
            this.radioButtonTrailingEdge.Size = new System.Drawing.Size( 72, 24 );
            this.radioButtonTrailingEdge.TabIndex = 12;
            this.radioButtonTrailingEdge.Text = "radioButtonTrailingEdge";
            this.radioButtonTrailingEdge.TranslationKey = null;
            // 
            // panel2
            // 
            this.panel2.Controls.Add( this.radioButtonNormalTrigger );
            this.panel2.Controls.Add( this.radioButtonSingleTrigger );
            this.panel2.Location = new System.Drawing.Point( 152, 120 );
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size( 144, 24 );
            this.panel2.TabIndex = 8;
            // 
            // radioButtonNormalTrigger
            // 
            this.radioButtonNormalTrigger.GroupIndex = 1;
            this.radioButtonNormalTrigger.Location = new System.Drawing.Point( 0, 0 );
            this.radioButtonNormalTrigger.Name = "radioButtonNormalTrigger";
            this.radioButtonNormalTrigger.Size = new System.Drawing.Size( 72, 24 );
            this.radioButtonNormalTrigger.TabIndex = 3;
            this.radioButtonNormalTrigger.Text = "radioButtonNormalTrigger";
            this.radioButtonNormalTrigger.TranslationKey = null;
            // 
            // radioButtonSingleTrigger
            // 
            this.radioButtonSingleTrigger.GroupIndex = 1;
            this.radioButtonSingleTrigger.Location = new System.Drawing.Point( 72, 0 );
            this.radioButtonSingleTrigger.Name = "radioButtonSingleTrigger";
            this.radioButtonSingleTrigger.Size = new System.Drawing.Size( 72, 24 );
            this.radioButtonSingleTrigger.TabIndex = 4;
            this.radioButtonSingleTrigger.Text = "radioButtonSingleTrigger";
            this.radioButtonSingleTrigger.TranslationKey = null;
            // 
            // groupBoxTraceControl
            // 
            this.groupBoxTraceControl.ComponentsEnabled = true;
            this.groupBoxTraceControl.Controls.Add( this.valuePanelDelay );
            this.groupBoxTraceControl.Controls.Add( this.comboPanelTimeBase );
            this.groupBoxTraceControl.Controls.Add( this.labelDelayTime );
            this.groupBoxTraceControl.Location = new System.Drawing.Point( 336, 8 );
            this.groupBoxTraceControl.Name = "groupBoxTraceControl";
            this.groupBoxTraceControl.Size = new System.Drawing.Size( 304, 80 );
            this.groupBoxTraceControl.TabIndex = 4;
            this.groupBoxTraceControl.TabStop = false;
            this.groupBoxTraceControl.Text = "groupBoxTraceControl";
            this.groupBoxTraceControl.TranslationKey = null;
            // 
            // valuePanelDelay
            // 
            this.valuePanelDelay.Command = null;
            this.valuePanelDelay.DisplayFormat.ReadOnly = false;
            this.valuePanelDelay.EditFormat.ReadOnly = false;
            this.valuePanelDelay.LabelText = "valuePanelDelay";
            this.valuePanelDelay.LabelWidth = 144;
            this.valuePanelDelay.LinkedVar = null;
            this.valuePanelDelay.Location = new System.Drawing.Point( 8, 48 );
            this.valuePanelDelay.MaxValue = 0D;
            this.valuePanelDelay.MinValue = 0D;
            this.valuePanelDelay.Name = "valuePanelDelay";
            this.valuePanelDelay.Size = new System.Drawing.Size( 196, 24 );
            this.valuePanelDelay.TabIndex = 1;
            this.valuePanelDelay.UnitWidth = 12;
            this.valuePanelDelay.ValueMaxLength = 30;
            this.valuePanelDelay.ValueText = "";
            // 
            // comboPanelTimeBase
            // 
            this.comboPanelTimeBase.ComboBoxFilter = null;
            this.comboPanelTimeBase.Command = null;
            this.comboPanelTimeBase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPanelTimeBase.LabelText = "comboPanelTimeBase";
            this.comboPanelTimeBase.LabelWidth = 144;
            this.comboPanelTimeBase.LinkedVar = null;
            this.comboPanelTimeBase.Location = new System.Drawing.Point( 8, 24 );
            this.comboPanelTimeBase.Name = "comboPanelTimeBase";
            this.comboPanelTimeBase.SelectedIndex = -1;
            this.comboPanelTimeBase.SelectedItem = null;
            this.comboPanelTimeBase.SelectedValue = null;
            this.comboPanelTimeBase.Size = new System.Drawing.Size( 288, 24 );
            this.comboPanelTimeBase.TabIndex = 0;
            // 
            // labelDelayTime
            // 
            this.labelDelayTime.DisplayFormat.ReadOnly = false;
            this.labelDelayTime.ForeColor = System.Drawing.SystemColors.GrayText;
            this.labelDelayTime.Location = new System.Drawing.Point( 204, 48 );
            this.labelDelayTime.Name = "labelDelayTime";
            this.labelDelayTime.Size = new System.Drawing.Size( 76, 23 );
            this.labelDelayTime.TabIndex = 2;
            this.labelDelayTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelDelayTime.TextVarLink = null;
            this.labelDelayTime.Translate = false;
            // 
            // groupBoxDisplayModeGroup
            // 
            this.groupBoxDisplayModeGroup.ComponentsEnabled = true;
            this.groupBoxDisplayModeGroup.Controls.Add( this.radioButtonSameViewOverlay );
            this.groupBoxDisplayModeGroup.Controls.Add( this.radioButtonSameViewReplace );
            this.groupBoxDisplayModeGroup.Controls.Add( this.radioButtonNewPage );
            this.groupBoxDisplayModeGroup.Location = new System.Drawing.Point( 336, 256 );
            this.groupBoxDisplayModeGroup.Name = "groupBoxDisplayModeGroup";
            this.groupBoxDisplayModeGroup.Size = new System.Drawing.Size( 304, 96 );
            this.groupBoxDisplayModeGroup.TabIndex = 6;
            this.groupBoxDisplayModeGroup.TabStop = false;
            this.groupBoxDisplayModeGroup.Text = "groupBoxDisplayModeGroup";
            this.groupBoxDisplayModeGroup.TranslationKey = null;
            // 
            // radioButtonSameViewOverlay
            // 
            this.radioButtonSameViewOverlay.AutoSize = true;
            this.radioButtonSameViewOverlay.Location = new System.Drawing.Point( 8, 70 );
            this.radioButtonSameViewOverlay.Name = "radioButtonSameViewOverlay";
            this.radioButtonSameViewOverlay.Size = new System.Drawing.Size( 165, 17 );
            this.radioButtonSameViewOverlay.TabIndex = 2;
            this.radioButtonSameViewOverlay.TabStop = true;
            this.radioButtonSameViewOverlay.Text = "radioButtonSameViewOverlay";
            this.radioButtonSameViewOverlay.TranslationKey = null;
            this.radioButtonSameViewOverlay.UseVisualStyleBackColor = true;
            this.radioButtonSameViewOverlay.CheckedChanged += new System.EventHandler( this.radioButtonSameViewOverlay_CheckedChanged );
            // 
            // radioButtonSameViewReplace
            // 
            this.radioButtonSameViewReplace.AutoSize = true;
            this.radioButtonSameViewReplace.Location = new System.Drawing.Point( 8, 47 );
            this.radioButtonSameViewReplace.Name = "radioButtonSameViewReplace";
            this.radioButtonSameViewReplace.Size = new System.Drawing.Size( 169, 17 );
            this.radioButtonSameViewReplace.TabIndex = 1;
            this.radioButtonSameViewReplace.TabStop = true;
            this.radioButtonSameViewReplace.Text = "radioButtonSameViewReplace";
            this.radioButtonSameViewReplace.TranslationKey = null;
            this.radioButtonSameViewReplace.UseVisualStyleBackColor = true;
            this.radioButtonSameViewReplace.CheckedChanged += new System.EventHandler( this.radioButtonSameViewReplace_CheckedChanged );
            // 
            // radioButtonNewPage
            // 
            this.radioButtonNewPage.AutoSize = true;
            this.radioButtonNewPage.Location = new System.Drawing.Point( 8, 24 );
            this.radioButtonNewPage.Name = "radioButtonNewPage";
            this.radioButtonNewPage.Size = new System.Drawing.Size( 126, 17 );
            this.radioButtonNewPage.TabIndex = 0;
            this.radioButtonNewPage.TabStop = true;
            this.radioButtonNewPage.Text = "radioButtonNewPage";
            this.radioButtonNewPage.TranslationKey = null;
            this.radioButtonNewPage.UseVisualStyleBackColor = true;
            this.radioButtonNewPage.CheckedChanged += new System.EventHandler( this.radioButtonNewPage_CheckedChanged );
            // 
            // groupBoxTraceChannel2
            // 
            this.groupBoxTraceChannel2.ComponentsEnabled = true;
            this.groupBoxTraceChannel2.Controls.Add( this.comboBoxDigitalDataChannel2 );
            this.groupBoxTraceChannel2.Controls.Add( this.comboBoxNumericDataChannel2 );
            this.groupBoxTraceChannel2.Controls.Add( this.radioButtonDigitalDataChannel2 );
            this.groupBoxTraceChannel2.Controls.Add( this.radioButtonNumericDataChannel2 );
            this.groupBoxTraceChannel2.Location = new System.Drawing.Point( 8, 96 );
            this.groupBoxTraceChannel2.Name = "groupBoxTraceChannel2";
            this.groupBoxTraceChannel2.Size = new System.Drawing.Size( 320, 80 );
            this.groupBoxTraceChannel2.TabIndex = 1;
            this.groupBoxTraceChannel2.TabStop = false;
            this.groupBoxTraceChannel2.Text = "groupBoxTraceChannel2";
            this.groupBoxTraceChannel2.TranslationKey = null;
            // 
            // comboBoxDigitalDataChannel2
            // 
            this.comboBoxDigitalDataChannel2.ComboBoxFilter = null;
            this.comboBoxDigitalDataChannel2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDigitalDataChannel2.Location = new System.Drawing.Point( 152, 48 );
            this.comboBoxDigitalDataChannel2.Name = "comboBoxDigitalDataChannel2";
            this.comboBoxDigitalDataChannel2.Size = new System.Drawing.Size( 160, 21 );
            this.comboBoxDigitalDataChannel2.TabIndex = 3;
            // 
            // comboBoxNumericDataChannel2
            // 
            this.comboBoxNumericDataChannel2.ComboBoxFilter = null;
            this.comboBoxNumericDataChannel2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxNumericDataChannel2.Location = new System.Drawing.Point( 152, 24 );
            this.comboBoxNumericDataChannel2.Name = "comboBoxNumericDataChannel2";
            this.comboBoxNumericDataChannel2.Size = new System.Drawing.Size( 160, 21 );
            this.comboBoxNumericDataChannel2.TabIndex = 2;
            this.comboBoxNumericDataChannel2.SelectionChangeCommitted += new System.EventHandler( this.comboBoxNumericDataChannel2_SelectionChangeCommitted );
            // 
            // radioButtonDigitalDataChannel2
            // 
            this.radioButtonDigitalDataChannel2.Location = new System.Drawing.Point( 8, 48 );
            this.radioButtonDigitalDataChannel2.Name = "radioButtonDigitalDataChannel2";
            this.radioButtonDigitalDataChannel2.Size = new System.Drawing.Size( 144, 24 );
            this.radioButtonDigitalDataChannel2.TabIndex = 1;
            this.radioButtonDigitalDataChannel2.Text = "radioButtonDigitalDataChannel2";
            this.radioButtonDigitalDataChannel2.TranslationKey = null;
            // 
            // radioButtonNumericDataChannel2
            // 
            this.radioButtonNumericDataChannel2.Checked = true;
            this.radioButtonNumericDataChannel2.Location = new System.Drawing.Point( 8, 24 );
            this.radioButtonNumericDataChannel2.Name = "radioButtonNumericDataChannel2";
            this.radioButtonNumericDataChannel2.Size = new System.Drawing.Size( 144, 24 );
            this.radioButtonNumericDataChannel2.TabIndex = 0;
            this.radioButtonNumericDataChannel2.TabStop = true;
            this.radioButtonNumericDataChannel2.Text = "radioButtonNumericDataChannel2";
            this.radioButtonNumericDataChannel2.TranslationKey = null;
            // 
            // groupBoxTraceChannel4
            // 
            this.groupBoxTraceChannel4.ComponentsEnabled = true;
            this.groupBoxTraceChannel4.Controls.Add( this.comboBoxDigitalDataChannel4 );
            this.groupBoxTraceChannel4.Controls.Add( this.comboBoxNumericDataChannel4 );
            this.groupBoxTraceChannel4.Controls.Add( this.radioButtonDigitalDataChannel4 );
            this.groupBoxTraceChannel4.Controls.Add( this.radioButtonNumericDataChannel4 );
            this.groupBoxTraceChannel4.Location = new System.Drawing.Point( 8, 272 );
            this.groupBoxTraceChannel4.Name = "groupBoxTraceChannel4";
            this.groupBoxTraceChannel4.Size = new System.Drawing.Size( 320, 80 );
            this.groupBoxTraceChannel4.TabIndex = 3;
            this.groupBoxTraceChannel4.TabStop = false;
            this.groupBoxTraceChannel4.Text = "groupBoxTraceChannel4";
            this.groupBoxTraceChannel4.TranslationKey = null;
            // 
            // comboBoxDigitalDataChannel4
            // 
            this.comboBoxDigitalDataChannel4.ComboBoxFilter = null;
            this.comboBoxDigitalDataChannel4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDigitalDataChannel4.Location = new System.Drawing.Point( 152, 48 );
            this.comboBoxDigitalDataChannel4.Name = "comboBoxDigitalDataChannel4";
            this.comboBoxDigitalDataChannel4.Size = new System.Drawing.Size( 160, 21 );
            this.comboBoxDigitalDataChannel4.TabIndex = 3;
            // 
            // comboBoxNumericDataChannel4
            // 
            this.comboBoxNumericDataChannel4.ComboBoxFilter = null;
            this.comboBoxNumericDataChannel4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxNumericDataChannel4.Location = new System.Drawing.Point( 152, 24 );
            this.comboBoxNumericDataChannel4.Name = "comboBoxNumericDataChannel4";
            this.comboBoxNumericDataChannel4.Size = new System.Drawing.Size( 160, 21 );
            this.comboBoxNumericDataChannel4.TabIndex = 2;
            this.comboBoxNumericDataChannel4.SelectionChangeCommitted += new System.EventHandler( this.comboBoxNumericDataChannel4_SelectionChangeCommitted );
            // 
            // radioButtonDigitalDataChannel4
            // 
            this.radioButtonDigitalDataChannel4.Location = new System.Drawing.Point( 8, 48 );
            this.radioButtonDigitalDataChannel4.Name = "radioButtonDigitalDataChannel4";
            this.radioButtonDigitalDataChannel4.Size = new System.Drawing.Size( 144, 24 );
            this.radioButtonDigitalDataChannel4.TabIndex = 1;
            this.radioButtonDigitalDataChannel4.Text = "radioButtonDigitalDataChannel4";
            this.radioButtonDigitalDataChannel4.TranslationKey = null;
            // 
            // radioButtonNumericDataChannel4
            // 
            this.radioButtonNumericDataChannel4.Checked = true;
            this.radioButtonNumericDataChannel4.Location = new System.Drawing.Point( 8, 24 );
            this.radioButtonNumericDataChannel4.Name = "radioButtonNumericDataChannel4";
            this.radioButtonNumericDataChannel4.Size = new System.Drawing.Size( 144, 24 );
            this.radioButtonNumericDataChannel4.TabIndex = 0;
            this.radioButtonNumericDataChannel4.TabStop = true;
            this.radioButtonNumericDataChannel4.Text = "radioButtonNumericDataChannel4";
            this.radioButtonNumericDataChannel4.TranslationKey = null;
            // 
            // TraceConfigurationPanel
            // 
            this.AutoScrollMargin = new System.Drawing.Size( 0, 5 );
            this.Controls.Add( this.groupBoxTraceChannel4 );
            this.Controls.Add( this.groupBoxTraceChannel2 );
            this.Controls.Add( this.groupBoxDisplayModeGroup );
            this.Controls.Add( this.groupBoxTraceControl );
            this.Controls.Add( this.groupBoxTrigger );
            this.Controls.Add( this.groupBoxTraceChannel3 );
            this.Controls.Add( this.groupBoxTraceChannel1 );
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "TraceConfigurationPanel";
            this.Size = new System.Drawing.Size( 1248, 875 );
            this.groupBoxTraceChannel1.ResumeLayout( false );
            this.groupBoxTraceChannel3.ResumeLayout( false );
            this.groupBoxTrigger.ResumeLayout( false );
            this.panel1.ResumeLayout( false );
            this.panel2.ResumeLayout( false );
            this.groupBoxTraceControl.ResumeLayout( false );
            this.groupBoxDisplayModeGroup.ResumeLayout( false );
            this.groupBoxDisplayModeGroup.PerformLayout();
            this.groupBoxTraceChannel2.ResumeLayout( false );
            this.groupBoxTraceChannel4.ResumeLayout( false );
            this.ResumeLayout( false );
        }
        #endregion

        private Zallevia.EditorSDK.Forms.GroupBox groupBoxTraceChannel1;
        private Zallevia.EditorSDK.Forms.RadioButton radioButtonDigitalDataChannel1;
        private Zallevia.EditorSDK.Forms.RadioButton radioButtonNumericDataChannel1;
        private Zallevia.EditorSDK.Forms.ComboBox comboBoxDigitalDataChannel1;
        private Zallevia.EditorSDK.Forms.ComboBox comboBoxNumericDataChannel1;
		private Zallevia.EditorSDK.Forms.GroupBox groupBoxTraceChannel2;
        private Zallevia.EditorSDK.Forms.ComboBox comboBoxDigitalDataChannel2;
        private Zallevia.EditorSDK.Forms.ComboBox comboBoxNumericDataChannel2;
        private Zallevia.EditorSDK.Forms.RadioButton radioButtonDigitalDataChannel2;
        private Zallevia.EditorSDK.Forms.RadioButton radioButtonNumericDataChannel2;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxTraceChannel3;
        private Zallevia.EditorSDK.Forms.ComboBox comboBoxDigitalDataChannel3;
        private Zallevia.EditorSDK.Forms.ComboBox comboBoxNumericDataChannel3;
        private Zallevia.EditorSDK.Forms.RadioButton radioButtonDigitalDataChannel3;
        private Zallevia.EditorSDK.Forms.RadioButton radioButtonNumericDataChannel3;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxTraceChannel4;
        private Zallevia.EditorSDK.Forms.ComboBox comboBoxDigitalDataChannel4;
        private Zallevia.EditorSDK.Forms.ComboBox comboBoxNumericDataChannel4;
        private Zallevia.EditorSDK.Forms.RadioButton radioButtonDigitalDataChannel4;
        private Zallevia.EditorSDK.Forms.RadioButton radioButtonNumericDataChannel4;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxTraceControl;
        private Zallevia.EditorSDK.Forms.ComboPanel comboPanelTimeBase;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelDelay;
        private Zallevia.EditorSDK.Forms.Label labelDelayTime;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxTrigger;
        private Zallevia.EditorSDK.Forms.FlagEdit flagEditForceTrigger;
        private Zallevia.EditorSDK.Forms.ComboPanel comboPanelTriggerSource;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelThreshold;
        private Zallevia.EditorSDK.Forms.Label labelTriggerMode;
        private Zallevia.EditorSDK.Forms.Label labelTriggerEdge;
        private Zallevia.EditorSDK.Forms.RadioButton radioButtonRaisingEdge;
        private Zallevia.EditorSDK.Forms.RadioButton radioButtonTrailingEdge;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxDisplayModeGroup;
        private Zallevia.EditorSDK.Forms.RadioButton radioButtonSingleTrigger;
        private Zallevia.EditorSDK.Forms.RadioButton radioButtonNormalTrigger;
        private Zallevia.EditorSDK.Forms.Panel panel1;
        private Zallevia.EditorSDK.Forms.Panel panel2;
        private Zallevia.EditorSDK.Forms.RadioButton radioButtonSameViewOverlay;
        private Zallevia.EditorSDK.Forms.RadioButton radioButtonSameViewReplace;
        private Zallevia.EditorSDK.Forms.RadioButton radioButtonNewPage;
    }
}
