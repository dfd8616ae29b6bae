namespace Zallevia.TORNETOR.PlugInImplementation.Cmxh.UI.ParameterPages
{
    partial class MeasurementsPage
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MeasurementsPage));
            this.valuePanelProjectZeroPointX = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel();
            this.valuePanelSWLimitPositiveX = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel();
            this.valuePanelSWLimitNegativeX = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel();
            this.valuePanelFeedConstantMeasuredM1 = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel();
            this.newConfigurationInfoPanel1 = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.NewConfigurationInfoPanel();
            this.labelAxisX = new Zallevia.EditorSDK.Forms.Label();
            this.labelAxisY = new Zallevia.EditorSDK.Forms.Label();
            this.valuePanelSWLimitPositiveY = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel();
            this.valuePanelProjectZeroPointY = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel();
            this.valuePanelSWLimitNegativeY = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel();
            this.pictureBoxCoordSystem = new System.Windows.Forms.PictureBox();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.comboPanelCoordSystem = new Zallevia.EditorSDK.Forms.ComboPanel();
            this.groupBoxCoordSystem = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.groupBoxZeroPointsEndPositions = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.pictureBoxInformation = new System.Windows.Forms.PictureBox();
            this.labelInformation = new Zallevia.EditorSDK.Forms.Label();
            this.groupBoxFeedConstant = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.textBoxValueFeedConstantM2 = new Zallevia.EditorSDK.Forms.TextBox();
            this.labelFeedConstantUnitM2 = new Zallevia.EditorSDK.Forms.Label();
            this.labelFeedConstant = new Zallevia.EditorSDK.Forms.Label();
            this.textBoxValueFeedConstantM1 = new Zallevia.EditorSDK.Forms.TextBox();
            this.labelFeedConstantUnitM1 = new Zallevia.EditorSDK.Forms.Label();
            this.labelMotor2 = new Zallevia.EditorSDK.Forms.Label();
            this.labelMotor1 = new Zallevia.EditorSDK.Forms.Label();
            this.valuePanelFeedConstantMeasuredM2 = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCoordSystem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.groupBoxCoordSystem.SuspendLayout();
            this.groupBoxZeroPointsEndPositions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxInformation)).BeginInit();
            this.groupBoxFeedConstant.SuspendLayout();
            this.SuspendLayout();
            // 
            // valuePanelProjectZeroPointX
            // 
            this.valuePanelProjectZeroPointX.Command = null;
            this.valuePanelProjectZeroPointX.LabelText = "Projektnullpunkt:";
            this.valuePanelProjectZeroPointX.LabelWidth = 144F;
            this.valuePanelProjectZeroPointX.LinkedVar = null;
            this.valuePanelProjectZeroPointX.Location = new System.Drawing.Point(18, 41);
            this.valuePanelProjectZeroPointX.Name = "valuePanelProjectZeroPointX";
            this.valuePanelProjectZeroPointX.Size = new System.Drawing.Size(284, 24);
            this.valuePanelProjectZeroPointX.TabIndex = 2;
            this.valuePanelProjectZeroPointX.UnitText = "";
            this.valuePanelProjectZeroPointX.UnitWidth = 56F;
            this.valuePanelProjectZeroPointX.ValueText = "";
            this.valuePanelProjectZeroPointX.TextGotFocus += new System.EventHandler(this.ValuePanelProjectZeroPoint_TextGotFocus);
            // 
            // valuePanelSWLimitPositiveX
            // 
            this.valuePanelSWLimitPositiveX.Command = null;
            this.valuePanelSWLimitPositiveX.LabelText = "SW-Endlage positiv:";
            this.valuePanelSWLimitPositiveX.LabelWidth = 144F;
            this.valuePanelSWLimitPositiveX.LinkedVar = null;
            this.valuePanelSWLimitPositiveX.Location = new System.Drawing.Point(18, 71);
            this.valuePanelSWLimitPositiveX.Name = "valuePanelSWLimitPositiveX";
            this.valuePanelSWLimitPositiveX.Size = new System.Drawing.Size(284, 24);
            this.valuePanelSWLimitPositiveX.TabIndex = 4;
            this.valuePanelSWLimitPositiveX.TextBackColor = System.Drawing.SystemColors.Control;
            this.valuePanelSWLimitPositiveX.UnitText = "";
            this.valuePanelSWLimitPositiveX.UnitWidth = 56F;
            this.valuePanelSWLimitPositiveX.ValueText = "";
            this.valuePanelSWLimitPositiveX.TextGotFocus += new System.EventHandler(this.ValuePanelSwLimitPositive_TextGotFocus);
            // 
            // valuePanelSWLimitNegativeX
            // 
            this.valuePanelSWLimitNegativeX.Command = null;
            this.valuePanelSWLimitNegativeX.LabelText = "SW-Endlage negativ:";
            this.valuePanelSWLimitNegativeX.LabelWidth = 144F;
            this.valuePanelSWLimitNegativeX.LinkedVar = null;
            this.valuePanelSWLimitNegativeX.Location = new System.Drawing.Point(18, 101);
            this.valuePanelSWLimitNegativeX.Name = "valuePanelSWLimitNegativeX";
            this.valuePanelSWLimitNegativeX.Size = new System.Drawing.Size(284, 24);
            this.valuePanelSWLimitNegativeX.TabIndex = 6;
            this.valuePanelSWLimitNegativeX.TextBackColor = System.Drawing.SystemColors.Control;
            this.valuePanelSWLimitNegativeX.UnitText = "";
            this.valuePanelSWLimitNegativeX.UnitWidth = 56F;
            this.valuePanelSWLimitNegativeX.ValueText = "";
            this.valuePanelSWLimitNegativeX.TextGotFocus += new System.EventHandler(this.ValuePanelSwLimitNegative_TextGotFocus);
            // 
            // valuePanelFeedConstantMeasuredM1
            // 
            this.valuePanelFeedConstantMeasuredM1.Command = null;
            this.valuePanelFeedConstantMeasuredM1.LabelText = "Vorschubk. (gemessen):";
            this.valuePanelFeedConstantMeasuredM1.LabelWidth = 144F;
            this.valuePanelFeedConstantMeasuredM1.LinkedVar = null;
            this.valuePanelFeedConstantMeasuredM1.Location = new System.Drawing.Point(18, 66);
            this.valuePanelFeedConstantMeasuredM1.Name = "valuePanelFeedConstantMeasuredM1";
            this.valuePanelFeedConstantMeasuredM1.Size = new System.Drawing.Size(284, 24);
            this.valuePanelFeedConstantMeasuredM1.TabIndex = 7;
            this.valuePanelFeedConstantMeasuredM1.UnitText = "";
            this.valuePanelFeedConstantMeasuredM1.UnitWidth = 56F;
            this.valuePanelFeedConstantMeasuredM1.ValueText = "";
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
            this.newConfigurationInfoPanel1.Size = new System.Drawing.Size(1561, 52);
            this.newConfigurationInfoPanel1.TabIndex = 0;
            // 
            // labelAxisX
            // 
            this.labelAxisX.AutoSize = true;
            this.labelAxisX.DisplayFormat.ReadOnly = false;
            this.labelAxisX.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAxisX.Location = new System.Drawing.Point(181, 18);
            this.labelAxisX.Name = "labelAxisX";
            this.labelAxisX.Size = new System.Drawing.Size(42, 13);
            this.labelAxisX.TabIndex = 0;
            this.labelAxisX.Text = "Axis X";
            this.labelAxisX.TextVarLink = null;
            // 
            // labelAxisY
            // 
            this.labelAxisY.AutoSize = true;
            this.labelAxisY.DisplayFormat.ReadOnly = false;
            this.labelAxisY.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAxisY.Location = new System.Drawing.Point(326, 18);
            this.labelAxisY.Name = "labelAxisY";
            this.labelAxisY.Size = new System.Drawing.Size(42, 13);
            this.labelAxisY.TabIndex = 1;
            this.labelAxisY.Text = "Axis Y";
            this.labelAxisY.TextVarLink = null;
            // 
            // valuePanelSWLimitPositiveY
            // 
            this.valuePanelSWLimitPositiveY.Command = null;
            this.valuePanelSWLimitPositiveY.LabelText = "";
            this.valuePanelSWLimitPositiveY.LabelTranslate = false;
            this.valuePanelSWLimitPositiveY.LabelWidth = 0F;
            this.valuePanelSWLimitPositiveY.LinkedVar = null;
            this.valuePanelSWLimitPositiveY.Location = new System.Drawing.Point(303, 71);
            this.valuePanelSWLimitPositiveY.Name = "valuePanelSWLimitPositiveY";
            this.valuePanelSWLimitPositiveY.Size = new System.Drawing.Size(139, 24);
            this.valuePanelSWLimitPositiveY.TabIndex = 5;
            this.valuePanelSWLimitPositiveY.UnitText = "";
            this.valuePanelSWLimitPositiveY.UnitWidth = 56F;
            this.valuePanelSWLimitPositiveY.ValueText = "";
            this.valuePanelSWLimitPositiveY.TextGotFocus += new System.EventHandler(this.ValuePanelSwLimitPositive_TextGotFocus);
            // 
            // valuePanelProjectZeroPointY
            // 
            this.valuePanelProjectZeroPointY.Command = null;
            this.valuePanelProjectZeroPointY.LabelText = "";
            this.valuePanelProjectZeroPointY.LabelTranslate = false;
            this.valuePanelProjectZeroPointY.LabelWidth = 0F;
            this.valuePanelProjectZeroPointY.LinkedVar = null;
            this.valuePanelProjectZeroPointY.Location = new System.Drawing.Point(303, 41);
            this.valuePanelProjectZeroPointY.Name = "valuePanelProjectZeroPointY";
            this.valuePanelProjectZeroPointY.Size = new System.Drawing.Size(139, 24);
            this.valuePanelProjectZeroPointY.TabIndex = 3;
            this.valuePanelProjectZeroPointY.UnitText = "";
            this.valuePanelProjectZeroPointY.UnitWidth = 56F;
            this.valuePanelProjectZeroPointY.ValueText = "";
            this.valuePanelProjectZeroPointY.TextGotFocus += new System.EventHandler(this.ValuePanelProjectZeroPoint_TextGotFocus);
            // 
            // valuePanelSWLimitNegativeY
            // 
            this.valuePanelSWLimitNegativeY.Command = null;
            this.valuePanelSWLimitNegativeY.LabelText = "";
            this.valuePanelSWLimitNegativeY.LabelTranslate = false;
            this.valuePanelSWLimitNegativeY.LabelWidth = 0F;
            this.valuePanelSWLimitNegativeY.LinkedVar = null;
            this.valuePanelSWLimitNegativeY.Location = new System.Drawing.Point(303, 101);
            this.valuePanelSWLimitNegativeY.Name = "valuePanelSWLimitNegativeY";
            this.valuePanelSWLimitNegativeY.Size = new System.Drawing.Size(139, 24);
            this.valuePanelSWLimitNegativeY.TabIndex = 7;
            this.valuePanelSWLimitNegativeY.UnitText = "";
            this.valuePanelSWLimitNegativeY.UnitWidth = 56F;
            this.valuePanelSWLimitNegativeY.ValueText = "";
            this.valuePanelSWLimitNegativeY.TextGotFocus += new System.EventHandler(this.ValuePanelSwLimitNegative_TextGotFocus);
            // 
            // pictureBoxCoordSystem
            // 
            this.pictureBoxCoordSystem.BackColor = System.Drawing.SystemColors.Window;
            this.pictureBoxCoordSystem.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBoxCoordSystem.Location = new System.Drawing.Point(480, 67);
            this.pictureBoxCoordSystem.Name = "pictureBoxCoordSystem";
            this.pictureBoxCoordSystem.Size = new System.Drawing.Size(170, 175);
            this.pictureBoxCoordSystem.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxCoordSystem.TabIndex = 18;
            this.pictureBoxCoordSystem.TabStop = false;
            // 
            // pictureBox5
            // 
            this.pictureBox5.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox5.Image")));
            this.pictureBox5.Location = new System.Drawing.Point(140, 103);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(20, 20);
            this.pictureBox5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox5.TabIndex = 28;
            this.pictureBox5.TabStop = false;
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox4.Image")));
            this.pictureBox4.Location = new System.Drawing.Point(140, 73);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(20, 20);
            this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox4.TabIndex = 27;
            this.pictureBox4.TabStop = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.Location = new System.Drawing.Point(140, 43);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(20, 20);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox3.TabIndex = 26;
            this.pictureBox3.TabStop = false;
            // 
            // comboPanelCoordSystem
            // 
            this.comboPanelCoordSystem.ComboBoxFilter = null;
            this.comboPanelCoordSystem.Command = null;
            this.comboPanelCoordSystem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPanelCoordSystem.LabelText = "Ausrichtung:";
            this.comboPanelCoordSystem.LabelWidth = 144;
            this.comboPanelCoordSystem.LinkedVar = null;
            this.comboPanelCoordSystem.Location = new System.Drawing.Point(12, 19);
            this.comboPanelCoordSystem.Name = "comboPanelCoordSystem";
            this.comboPanelCoordSystem.SelectedIndex = -1;
            this.comboPanelCoordSystem.SelectedItem = null;
            this.comboPanelCoordSystem.SelectedValue = null;
            this.comboPanelCoordSystem.Size = new System.Drawing.Size(380, 24);
            this.comboPanelCoordSystem.TabIndex = 0;
            // 
            // groupBoxCoordSystem
            // 
            this.groupBoxCoordSystem.ComponentsEnabled = true;
            this.groupBoxCoordSystem.Controls.Add(this.comboPanelCoordSystem);
            this.groupBoxCoordSystem.Location = new System.Drawing.Point(12, 60);
            this.groupBoxCoordSystem.Name = "groupBoxCoordSystem";
            this.groupBoxCoordSystem.Size = new System.Drawing.Size(450, 50);
            this.groupBoxCoordSystem.TabIndex = 1;
            this.groupBoxCoordSystem.TabStop = false;
            this.groupBoxCoordSystem.Text = "Koordinatensystem";
            this.groupBoxCoordSystem.TranslationKey = null;
            // 
            // groupBoxZeroPointsEndPositions
            // 
            this.groupBoxZeroPointsEndPositions.ComponentsEnabled = true;
            this.groupBoxZeroPointsEndPositions.Controls.Add(this.pictureBoxInformation);
            this.groupBoxZeroPointsEndPositions.Controls.Add(this.labelInformation);
            this.groupBoxZeroPointsEndPositions.Controls.Add(this.valuePanelSWLimitNegativeX);
            this.groupBoxZeroPointsEndPositions.Controls.Add(this.valuePanelProjectZeroPointX);
            this.groupBoxZeroPointsEndPositions.Controls.Add(this.valuePanelSWLimitNegativeY);
            this.groupBoxZeroPointsEndPositions.Controls.Add(this.valuePanelSWLimitPositiveX);
            this.groupBoxZeroPointsEndPositions.Controls.Add(this.valuePanelProjectZeroPointY);
            this.groupBoxZeroPointsEndPositions.Controls.Add(this.pictureBox3);
            this.groupBoxZeroPointsEndPositions.Controls.Add(this.valuePanelSWLimitPositiveY);
            this.groupBoxZeroPointsEndPositions.Controls.Add(this.pictureBox4);
            this.groupBoxZeroPointsEndPositions.Controls.Add(this.labelAxisY);
            this.groupBoxZeroPointsEndPositions.Controls.Add(this.pictureBox5);
            this.groupBoxZeroPointsEndPositions.Controls.Add(this.labelAxisX);
            this.groupBoxZeroPointsEndPositions.Location = new System.Drawing.Point(12, 116);
            this.groupBoxZeroPointsEndPositions.Name = "groupBoxZeroPointsEndPositions";
            this.groupBoxZeroPointsEndPositions.Size = new System.Drawing.Size(450, 188);
            this.groupBoxZeroPointsEndPositions.TabIndex = 2;
            this.groupBoxZeroPointsEndPositions.TabStop = false;
            this.groupBoxZeroPointsEndPositions.Text = "Nullpunkte und Endlagen";
            this.groupBoxZeroPointsEndPositions.TranslationKey = null;
            // 
            // pictureBoxInformation
            // 
            this.pictureBoxInformation.InitialImage = null;
            this.pictureBoxInformation.Location = new System.Drawing.Point(18, 134);
            this.pictureBoxInformation.Name = "pictureBoxInformation";
            this.pictureBoxInformation.Size = new System.Drawing.Size(32, 32);
            this.pictureBoxInformation.TabIndex = 30;
            this.pictureBoxInformation.TabStop = false;
            // 
            // labelInformation
            // 
            this.labelInformation.DisplayFormat.ReadOnly = false;
            this.labelInformation.Location = new System.Drawing.Point(68, 137);
            this.labelInformation.Name = "labelInformation";
            this.labelInformation.Size = new System.Drawing.Size(365, 48);
            this.labelInformation.TabIndex = 29;
            this.labelInformation.Text = "Wenn das PlugIn Online ist, kann der Projektnullpunkt auf der Online-Seite \"Manuel verfahren\" geteacht werden";
            this.labelInformation.TextVarLink = null;
            this.labelInformation.TextWrap = true;
            // 
            // groupBoxFeedConstant
            // 
            this.groupBoxFeedConstant.ComponentsEnabled = true;
            this.groupBoxFeedConstant.Controls.Add(this.textBoxValueFeedConstantM2);
            this.groupBoxFeedConstant.Controls.Add(this.labelFeedConstantUnitM2);
            this.groupBoxFeedConstant.Controls.Add(this.labelFeedConstant);
            this.groupBoxFeedConstant.Controls.Add(this.textBoxValueFeedConstantM1);
            this.groupBoxFeedConstant.Controls.Add(this.labelFeedConstantUnitM1);
            this.groupBoxFeedConstant.Controls.Add(this.labelMotor2);
            this.groupBoxFeedConstant.Controls.Add(this.labelMotor1);
            this.groupBoxFeedConstant.Controls.Add(this.valuePanelFeedConstantMeasuredM2);
            this.groupBoxFeedConstant.Controls.Add(this.valuePanelFeedConstantMeasuredM1);
            this.groupBoxFeedConstant.Location = new System.Drawing.Point(12, 310);
            this.groupBoxFeedConstant.Name = "groupBoxFeedConstant";
            this.groupBoxFeedConstant.Size = new System.Drawing.Size(450, 97);
            this.groupBoxFeedConstant.TabIndex = 3;
            this.groupBoxFeedConstant.TabStop = false;
            this.groupBoxFeedConstant.Text = "Vorschubkonstante";
            this.groupBoxFeedConstant.TranslationKey = null;
            // 
            // textBoxValueFeedConstantM2
            // 
            this.textBoxValueFeedConstantM2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxValueFeedConstantM2.BackColor = System.Drawing.SystemColors.Control;
            this.textBoxValueFeedConstantM2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxValueFeedConstantM2.DisplayFormat.ReadOnly = false;
            this.textBoxValueFeedConstantM2.EditFormat.ReadOnly = false;
            this.textBoxValueFeedConstantM2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxValueFeedConstantM2.Location = new System.Drawing.Point(304, 42);
            this.textBoxValueFeedConstantM2.Name = "textBoxValueFeedConstantM2";
            this.textBoxValueFeedConstantM2.Size = new System.Drawing.Size(80, 13);
            this.textBoxValueFeedConstantM2.TabIndex = 5;
            this.textBoxValueFeedConstantM2.TabStop = false;
            this.textBoxValueFeedConstantM2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxValueFeedConstantM2.ValueVarLink = null;
            // 
            // labelFeedConstantUnitM2
            // 
            this.labelFeedConstantUnitM2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelFeedConstantUnitM2.BackColor = System.Drawing.SystemColors.Control;
            this.labelFeedConstantUnitM2.DisplayFormat.ReadOnly = false;
            this.labelFeedConstantUnitM2.Location = new System.Drawing.Point(392, 38);
            this.labelFeedConstantUnitM2.Name = "labelFeedConstantUnitM2";
            this.labelFeedConstantUnitM2.Size = new System.Drawing.Size(40, 20);
            this.labelFeedConstantUnitM2.TabIndex = 6;
            this.labelFeedConstantUnitM2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelFeedConstantUnitM2.TextVarLink = null;
            // 
            // labelFeedConstant
            // 
            this.labelFeedConstant.AutoSize = true;
            this.labelFeedConstant.DisplayFormat.ReadOnly = false;
            this.labelFeedConstant.Location = new System.Drawing.Point(18, 42);
            this.labelFeedConstant.Name = "labelFeedConstant";
            this.labelFeedConstant.Size = new System.Drawing.Size(102, 13);
            this.labelFeedConstant.TabIndex = 2;
            this.labelFeedConstant.Text = "Vorschubkonstante:";
            this.labelFeedConstant.TextVarLink = null;
            // 
            // textBoxValueFeedConstantM1
            // 
            this.textBoxValueFeedConstantM1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxValueFeedConstantM1.BackColor = System.Drawing.SystemColors.Control;
            this.textBoxValueFeedConstantM1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxValueFeedConstantM1.DisplayFormat.ReadOnly = false;
            this.textBoxValueFeedConstantM1.EditFormat.ReadOnly = false;
            this.textBoxValueFeedConstantM1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxValueFeedConstantM1.Location = new System.Drawing.Point(163, 42);
            this.textBoxValueFeedConstantM1.Name = "textBoxValueFeedConstantM1";
            this.textBoxValueFeedConstantM1.Size = new System.Drawing.Size(80, 13);
            this.textBoxValueFeedConstantM1.TabIndex = 3;
            this.textBoxValueFeedConstantM1.TabStop = false;
            this.textBoxValueFeedConstantM1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxValueFeedConstantM1.ValueVarLink = null;
            // 
            // labelFeedConstantUnitM1
            // 
            this.labelFeedConstantUnitM1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelFeedConstantUnitM1.BackColor = System.Drawing.SystemColors.Control;
            this.labelFeedConstantUnitM1.DisplayFormat.ReadOnly = false;
            this.labelFeedConstantUnitM1.Location = new System.Drawing.Point(252, 38);
            this.labelFeedConstantUnitM1.Name = "labelFeedConstantUnitM1";
            this.labelFeedConstantUnitM1.Size = new System.Drawing.Size(40, 20);
            this.labelFeedConstantUnitM1.TabIndex = 4;
            this.labelFeedConstantUnitM1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelFeedConstantUnitM1.TextVarLink = null;
            // 
            // labelMotor2
            // 
            this.labelMotor2.AutoSize = true;
            this.labelMotor2.DisplayFormat.ReadOnly = false;
            this.labelMotor2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMotor2.Location = new System.Drawing.Point(326, 18);
            this.labelMotor2.Name = "labelMotor2";
            this.labelMotor2.Size = new System.Drawing.Size(50, 13);
            this.labelMotor2.TabIndex = 1;
            this.labelMotor2.Text = "Motor 2";
            this.labelMotor2.TextVarLink = null;
            // 
            // labelMotor1
            // 
            this.labelMotor1.AutoSize = true;
            this.labelMotor1.DisplayFormat.ReadOnly = false;
            this.labelMotor1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMotor1.Location = new System.Drawing.Point(181, 18);
            this.labelMotor1.Name = "labelMotor1";
            this.labelMotor1.Size = new System.Drawing.Size(50, 13);
            this.labelMotor1.TabIndex = 0;
            this.labelMotor1.Text = "Motor 1";
            this.labelMotor1.TextVarLink = null;
            // 
            // valuePanelFeedConstantMeasuredM2
            // 
            this.valuePanelFeedConstantMeasuredM2.Command = null;
            this.valuePanelFeedConstantMeasuredM2.LabelText = "";
            this.valuePanelFeedConstantMeasuredM2.LabelTranslate = false;
            this.valuePanelFeedConstantMeasuredM2.LabelWidth = 0F;
            this.valuePanelFeedConstantMeasuredM2.LinkedVar = null;
            this.valuePanelFeedConstantMeasuredM2.Location = new System.Drawing.Point(303, 66);
            this.valuePanelFeedConstantMeasuredM2.Name = "valuePanelFeedConstantMeasuredM2";
            this.valuePanelFeedConstantMeasuredM2.Size = new System.Drawing.Size(139, 24);
            this.valuePanelFeedConstantMeasuredM2.TabIndex = 8;
            this.valuePanelFeedConstantMeasuredM2.UnitText = "";
            this.valuePanelFeedConstantMeasuredM2.UnitWidth = 56F;
            this.valuePanelFeedConstantMeasuredM2.ValueText = "";
            // 
            // MeasurementsPage
            // 
            this.Controls.Add(this.groupBoxFeedConstant);
            this.Controls.Add(this.groupBoxZeroPointsEndPositions);
            this.Controls.Add(this.groupBoxCoordSystem);
            this.Controls.Add(this.newConfigurationInfoPanel1);
            this.Controls.Add(this.pictureBoxCoordSystem);
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "MeasurementsPage";
            this.Size = new System.Drawing.Size(1561, 1038);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCoordSystem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.groupBoxCoordSystem.ResumeLayout(false);
            this.groupBoxZeroPointsEndPositions.ResumeLayout(false);
            this.groupBoxZeroPointsEndPositions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxInformation)).EndInit();
            this.groupBoxFeedConstant.ResumeLayout(false);
            this.groupBoxFeedConstant.PerformLayout();
            this.ResumeLayout(false);
        }

        private Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel valuePanelProjectZeroPointX;
        private Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel valuePanelSWLimitPositiveX;
        private Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel valuePanelSWLimitNegativeX;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.PictureBox pictureBox5;
        private Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel valuePanelFeedConstantMeasuredM1;
        private Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.NewConfigurationInfoPanel newConfigurationInfoPanel1;
        private System.Windows.Forms.PictureBox pictureBoxCoordSystem;
        private Zallevia.EditorSDK.Forms.Label labelAxisX;
        private Zallevia.EditorSDK.Forms.Label labelAxisY;
        private Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel valuePanelSWLimitPositiveY;
        private Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel valuePanelProjectZeroPointY;
        private Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel valuePanelSWLimitNegativeY;
        private Zallevia.EditorSDK.Forms.ComboPanel comboPanelCoordSystem;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxCoordSystem;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxZeroPointsEndPositions;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxFeedConstant;
        private Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel valuePanelFeedConstantMeasuredM2;
        private Zallevia.EditorSDK.Forms.Label labelMotor2;
        private Zallevia.EditorSDK.Forms.Label labelMotor1;
        private Zallevia.EditorSDK.Forms.TextBox textBoxValueFeedConstantM2;
        private Zallevia.EditorSDK.Forms.Label labelFeedConstantUnitM2;
        private Zallevia.EditorSDK.Forms.Label labelFeedConstant;
        private Zallevia.EditorSDK.Forms.TextBox textBoxValueFeedConstantM1;
        private Zallevia.EditorSDK.Forms.Label labelFeedConstantUnitM1;
        private System.Windows.Forms.PictureBox pictureBoxInformation;
        private Zallevia.EditorSDK.Forms.Label labelInformation;
    }
}
