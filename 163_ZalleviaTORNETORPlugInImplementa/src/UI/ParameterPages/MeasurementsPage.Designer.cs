namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.ParameterPages
{
    partial class MeasurementsPage
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel valuePanelProjectZeroPoint;
        private Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel valuePanelSWLimitPositive;
        private Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel valuePanelSWLimitNegative;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.PictureBox pictureBox6;
        private System.Windows.Forms.PictureBox pictureBoxMeasurements;
        private Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel roValuePanelExternalGear;
        private Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel roValuePanelWorkingStroke;
        private Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.ErrorProviderReadOnlyValuePanel roValuePanelAxisZeroPoint;
        private Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel roValuePanelUsableStroke;
        private Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel valuePanelFeedConstantMeasured;
        private Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel roValuePanelFeedConstant;
        private Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel roValuePanelInternalGear;
        private System.Windows.Forms.PictureBox pictureBox7;
        private Zallevia.EditorSDK.Forms.Label labelDeactivateValidator;
        private Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.Iconbox iconboxDeactivateValidator;
        private Zallevia.EditorSDK.Forms.CheckBox cbDeactivateSoftwareLimits;
        
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MeasurementsPage));
            Zallevia.EditorSDK.Data.VariantFormat variantFormat1 = new Zallevia.EditorSDK.Data.VariantFormat();
            Zallevia.EditorSDK.Data.VariantFormat variantFormat2 = new Zallevia.EditorSDK.Data.VariantFormat();
            Zallevia.EditorSDK.Data.VariantFormat variantFormat3 = new Zallevia.EditorSDK.Data.VariantFormat();
            Zallevia.EditorSDK.Data.VariantFormat variantFormat4 = new Zallevia.EditorSDK.Data.VariantFormat();
            Zallevia.EditorSDK.Data.VariantFormat variantFormat5 = new Zallevia.EditorSDK.Data.VariantFormat();
            Zallevia.EditorSDK.Data.VariantFormat variantFormat6 = new Zallevia.EditorSDK.Data.VariantFormat();
            this.valuePanelProjectZeroPoint = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel();
            this.valuePanelSWLimitPositive = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel();
            this.valuePanelSWLimitNegative = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.pictureBoxMeasurements = new System.Windows.Forms.PictureBox();
            this.roValuePanelExternalGear = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel();
            this.roValuePanelWorkingStroke = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel();
            this.roValuePanelAxisZeroPoint = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.ErrorProviderReadOnlyValuePanel();
            this.roValuePanelUsableStroke = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel();
            this.valuePanelFeedConstantMeasured = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel();
            this.roValuePanelFeedConstant = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel();
            this.roValuePanelInternalGear = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel();
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            this.labelDeactivateValidator = new Zallevia.EditorSDK.Forms.Label();
            this.iconboxDeactivateValidator = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.Iconbox();
            this.cbDeactivateSoftwareLimits = new Zallevia.EditorSDK.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMeasurements)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
            this.SuspendLayout();
            // 
            // valuePanelProjectZeroPoint
            // 
            this.valuePanelProjectZeroPoint.Bookmark = "(from Parent)";
            this.valuePanelProjectZeroPoint.Command = null;
            this.valuePanelProjectZeroPoint.LabelText = "Projektnullpunkt:";
            this.valuePanelProjectZeroPoint.LabelWidth = 144F;
            this.valuePanelProjectZeroPoint.LinkedVar = null;
            this.valuePanelProjectZeroPoint.Location = new System.Drawing.Point(10, 123);
            this.valuePanelProjectZeroPoint.Name = "valuePanelProjectZeroPoint";
            this.valuePanelProjectZeroPoint.Size = new System.Drawing.Size(284, 24);
            this.valuePanelProjectZeroPoint.TabIndex = 2;
            this.valuePanelProjectZeroPoint.UnitText = "";
            this.valuePanelProjectZeroPoint.UnitWidth = 56F;
            this.valuePanelProjectZeroPoint.ValueText = "";
            this.valuePanelProjectZeroPoint.TextGotFocus += new System.EventHandler(this.ValuePanelProjectZeroPoint_TextGotFocus);
            // 
            // valuePanelSWLimitPositive
            // 
            this.valuePanelSWLimitPositive.Bookmark = "(from Parent)";
            this.valuePanelSWLimitPositive.Command = null;
            this.valuePanelSWLimitPositive.LabelText = "SW-Endlage positiv:";
            this.valuePanelSWLimitPositive.LabelWidth = 144F;
            this.valuePanelSWLimitPositive.LinkedVar = null;
            this.valuePanelSWLimitPositive.Location = new System.Drawing.Point(10, 153);
            this.valuePanelSWLimitPositive.Name = "valuePanelSWLimitPositive";
            this.valuePanelSWLimitPositive.Size = new System.Drawing.Size(284, 24);
            this.valuePanelSWLimitPositive.TabIndex = 3;
            this.valuePanelSWLimitPositive.TextBackColor = System.Drawing.SystemColors.Control;
            this.valuePanelSWLimitPositive.UnitText = "";
            this.valuePanelSWLimitPositive.UnitWidth = 56F;
            this.valuePanelSWLimitPositive.ValueText = "";
            this.valuePanelSWLimitPositive.TextGotFocus += new System.EventHandler(this.ValuePanelSWLimitPositive_TextGotFocus);
            // 
            // valuePanelSWLimitNegative
            // 
            this.valuePanelSWLimitNegative.Bookmark = "(from Parent)";
            this.valuePanelSWLimitNegative.Command = null;
            this.valuePanelSWLimitNegative.LabelText = "SW-Endlage negativ:";
            this.valuePanelSWLimitNegative.LabelWidth = 144F;
            this.valuePanelSWLimitNegative.LinkedVar = null;
            this.valuePanelSWLimitNegative.Location = new System.Drawing.Point(10, 183);
            this.valuePanelSWLimitNegative.Name = "valuePanelSWLimitNegative";
            this.valuePanelSWLimitNegative.Size = new System.Drawing.Size(284, 24);
            this.valuePanelSWLimitNegative.TabIndex = 4;
            this.valuePanelSWLimitNegative.TextBackColor = System.Drawing.SystemColors.Control;
            this.valuePanelSWLimitNegative.UnitText = "";
            this.valuePanelSWLimitNegative.UnitWidth = 56F;
            this.valuePanelSWLimitNegative.ValueText = "";
            this.valuePanelSWLimitNegative.TextGotFocus += new System.EventHandler(this.ValuePanelSWLimitNegative_TextGotFocus);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(132, 63);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(20, 20);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 24;
            this.pictureBox1.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(132, 93);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(20, 20);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox2.TabIndex = 25;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.Location = new System.Drawing.Point(132, 123);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(20, 20);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox3.TabIndex = 26;
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox4.Image")));
            this.pictureBox4.Location = new System.Drawing.Point(132, 153);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(20, 20);
            this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox4.TabIndex = 27;
            this.pictureBox4.TabStop = false;
            // 
            // pictureBox5
            // 
            this.pictureBox5.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox5.Image")));
            this.pictureBox5.Location = new System.Drawing.Point(132, 183);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(20, 20);
            this.pictureBox5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox5.TabIndex = 28;
            this.pictureBox5.TabStop = false;
            // 
            // pictureBox6
            // 
            this.pictureBox6.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox6.Image")));
            this.pictureBox6.Location = new System.Drawing.Point(448, 63);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(20, 20);
            this.pictureBox6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox6.TabIndex = 29;
            this.pictureBox6.TabStop = false;
            // 
            // pictureBoxMeasurements
            // 
            this.pictureBoxMeasurements.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.pictureBoxMeasurements.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBoxMeasurements.Location = new System.Drawing.Point(10, 243);
            this.pictureBoxMeasurements.Name = "pictureBoxMeasurements";
            this.pictureBoxMeasurements.Size = new System.Drawing.Size(600, 200);
            this.pictureBoxMeasurements.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxMeasurements.TabIndex = 31;
            this.pictureBoxMeasurements.TabStop = false;
            this.pictureBoxMeasurements.DoubleClick += new System.EventHandler(this.PictureBoxMeasurements_DoubleClick);
            // 
            // roValuePanelExternalGear
            // 
            this.roValuePanelExternalGear.Command = null;
            this.roValuePanelExternalGear.LabelText = "Getriebefaktor Achse:";
            this.roValuePanelExternalGear.LabelWidth = 158F;
            this.roValuePanelExternalGear.LinkedVar = null;
            this.roValuePanelExternalGear.Location = new System.Drawing.Point(312, 179);
            this.roValuePanelExternalGear.Name = "roValuePanelExternalGear";
            this.roValuePanelExternalGear.PanelUnitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.roValuePanelExternalGear.Size = new System.Drawing.Size(298, 24);
            this.roValuePanelExternalGear.TabIndex = 9;
            this.roValuePanelExternalGear.UnitText = "";
            this.roValuePanelExternalGear.UnitWidth = 56F;
            variantFormat1.ReadOnly = false;
            this.roValuePanelExternalGear.ValueDisplayFormat = variantFormat1;
            this.roValuePanelExternalGear.ValueForeColor = System.Drawing.SystemColors.WindowText;
            this.roValuePanelExternalGear.ValueText = "1 : 1";
            // 
            // roValuePanelWorkingStroke
            // 
            this.roValuePanelWorkingStroke.Command = null;
            this.roValuePanelWorkingStroke.LabelText = "Arbeitshub:";
            this.roValuePanelWorkingStroke.LabelWidth = 144F;
            this.roValuePanelWorkingStroke.LinkedVar = null;
            this.roValuePanelWorkingStroke.Location = new System.Drawing.Point(10, 63);
            this.roValuePanelWorkingStroke.Name = "roValuePanelWorkingStroke";
            this.roValuePanelWorkingStroke.PanelUnitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.roValuePanelWorkingStroke.Size = new System.Drawing.Size(284, 24);
            this.roValuePanelWorkingStroke.TabIndex = 0;
            this.roValuePanelWorkingStroke.UnitText = "mm";
            this.roValuePanelWorkingStroke.UnitWidth = 56F;
            variantFormat2.ReadOnly = false;
            this.roValuePanelWorkingStroke.ValueDisplayFormat = variantFormat2;
            this.roValuePanelWorkingStroke.ValueForeColor = System.Drawing.SystemColors.WindowText;
            this.roValuePanelWorkingStroke.ValueText = "100,00";
            // 
            // roValuePanelAxisZeroPoint
            // 
            this.roValuePanelAxisZeroPoint.Command = null;
            this.roValuePanelAxisZeroPoint.LabelText = "Achsnullpunkt:";
            this.roValuePanelAxisZeroPoint.LabelWidth = 144F;
            this.roValuePanelAxisZeroPoint.LinkedVar = null;
            this.roValuePanelAxisZeroPoint.Location = new System.Drawing.Point(10, 93);
            this.roValuePanelAxisZeroPoint.Name = "roValuePanelAxisZeroPoint";
            this.roValuePanelAxisZeroPoint.Size = new System.Drawing.Size(284, 24);
            this.roValuePanelAxisZeroPoint.TabIndex = 1;
            this.roValuePanelAxisZeroPoint.UnitText = "mm";
            this.roValuePanelAxisZeroPoint.UnitWidth = 56F;
            variantFormat3.ReadOnly = false;
            this.roValuePanelAxisZeroPoint.ValueDisplayFormat = variantFormat3;
            this.roValuePanelAxisZeroPoint.ValueForeColor = System.Drawing.SystemColors.WindowText;
            this.roValuePanelAxisZeroPoint.ValueText = "100,00";
            // 
            // roValuePanelUsableStroke
            // 
            this.roValuePanelUsableStroke.Command = null;
            this.roValuePanelUsableStroke.LabelText = "Nutzhub:";
            this.roValuePanelUsableStroke.LabelWidth = 158F;
            this.roValuePanelUsableStroke.LinkedVar = null;
            this.roValuePanelUsableStroke.Location = new System.Drawing.Point(312, 63);
            this.roValuePanelUsableStroke.Name = "roValuePanelUsableStroke";
            this.roValuePanelUsableStroke.PanelUnitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.roValuePanelUsableStroke.Size = new System.Drawing.Size(298, 24);
            this.roValuePanelUsableStroke.TabIndex = 5;
            this.roValuePanelUsableStroke.UnitText = "mm";
            this.roValuePanelUsableStroke.UnitWidth = 56F;
            variantFormat4.ReadOnly = false;
            this.roValuePanelUsableStroke.ValueDisplayFormat = variantFormat4;
            this.roValuePanelUsableStroke.ValueForeColor = System.Drawing.SystemColors.WindowText;
            this.roValuePanelUsableStroke.ValueText = "100,00";
            // 
            // valuePanelFeedConstantMeasured
            // 
            this.valuePanelFeedConstantMeasured.Bookmark = "(from Parent)";
            this.valuePanelFeedConstantMeasured.Command = null;
            this.valuePanelFeedConstantMeasured.LabelText = "Vorschubk. (ermittelt):";
            this.valuePanelFeedConstantMeasured.LabelWidth = 158F;
            this.valuePanelFeedConstantMeasured.LinkedVar = null;
            this.valuePanelFeedConstantMeasured.Location = new System.Drawing.Point(312, 123);
            this.valuePanelFeedConstantMeasured.Name = "valuePanelFeedConstantMeasured";
            this.valuePanelFeedConstantMeasured.Size = new System.Drawing.Size(298, 24);
            this.valuePanelFeedConstantMeasured.TabIndex = 7;
            this.valuePanelFeedConstantMeasured.UnitText = "";
            this.valuePanelFeedConstantMeasured.UnitWidth = 56F;
            this.valuePanelFeedConstantMeasured.ValueText = "";
            // 
            // roValuePanelFeedConstant
            // 
            this.roValuePanelFeedConstant.Command = null;
            this.roValuePanelFeedConstant.LabelText = "Vorschubkonstante:";
            this.roValuePanelFeedConstant.LabelWidth = 158F;
            this.roValuePanelFeedConstant.LinkedVar = null;
            this.roValuePanelFeedConstant.Location = new System.Drawing.Point(312, 93);
            this.roValuePanelFeedConstant.Name = "roValuePanelFeedConstant";
            this.roValuePanelFeedConstant.PanelUnitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.roValuePanelFeedConstant.Size = new System.Drawing.Size(298, 24);
            this.roValuePanelFeedConstant.TabIndex = 6;
            this.roValuePanelFeedConstant.UnitText = "mm";
            this.roValuePanelFeedConstant.UnitWidth = 56F;
            variantFormat5.ReadOnly = false;
            this.roValuePanelFeedConstant.ValueDisplayFormat = variantFormat5;
            this.roValuePanelFeedConstant.ValueForeColor = System.Drawing.SystemColors.WindowText;
            this.roValuePanelFeedConstant.ValueText = "100,00";
            // 
            // roValuePanelInternalGear
            // 
            this.roValuePanelInternalGear.Command = null;
            this.roValuePanelInternalGear.LabelText = "Getriebefaktor Motor:";
            this.roValuePanelInternalGear.LabelWidth = 158F;
            this.roValuePanelInternalGear.LinkedVar = null;
            this.roValuePanelInternalGear.Location = new System.Drawing.Point(312, 153);
            this.roValuePanelInternalGear.Name = "roValuePanelInternalGear";
            this.roValuePanelInternalGear.PanelUnitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.roValuePanelInternalGear.Size = new System.Drawing.Size(298, 24);
            this.roValuePanelInternalGear.TabIndex = 8;
            this.roValuePanelInternalGear.UnitText = "";
            this.roValuePanelInternalGear.UnitWidth = 56F;
            variantFormat6.ReadOnly = false;
            this.roValuePanelInternalGear.ValueDisplayFormat = variantFormat6;
            this.roValuePanelInternalGear.ValueForeColor = System.Drawing.SystemColors.WindowText;
            this.roValuePanelInternalGear.ValueText = "1 : 1";
            // 
            // pictureBox7
            // 
            this.pictureBox7.Image = global::Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Properties.Resources.ParameterPage_Measurements_7;
            this.pictureBox7.Location = new System.Drawing.Point(448, 179);
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.Size = new System.Drawing.Size(20, 20);
            this.pictureBox7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox7.TabIndex = 57;
            this.pictureBox7.TabStop = false;
            // 
            // labelDeactivateValidator
            // 
            this.labelDeactivateValidator.AutoSize = true;
            this.labelDeactivateValidator.DisplayFormat.ReadOnly = false;
            this.labelDeactivateValidator.Location = new System.Drawing.Point(48, 463);
            this.labelDeactivateValidator.Name = "labelDeactivateValidator";
            this.labelDeactivateValidator.Size = new System.Drawing.Size(376, 13);
            this.labelDeactivateValidator.TabIndex = 58;
            this.labelDeactivateValidator.Text = "Die Grenzwert-Überprüfung des Zallevia Configuration Tool ist derzeit deaktiviert.";
            this.labelDeactivateValidator.TextVarLink = null;
            // 
            // iconboxDeactivateValidator
            // 
            this.iconboxDeactivateValidator.Command = null;
            this.iconboxDeactivateValidator.Icon = ((System.Drawing.Icon)(resources.GetObject("iconboxDeactivateValidator.Icon")));
            this.iconboxDeactivateValidator.LinkedVar = null;
            this.iconboxDeactivateValidator.Location = new System.Drawing.Point(10, 453);
            this.iconboxDeactivateValidator.Name = "iconboxDeactivateValidator";
            this.iconboxDeactivateValidator.Size = new System.Drawing.Size(32, 32);
            this.iconboxDeactivateValidator.TabIndex = 59;
            // 
            // cbDeactivateSoftwareLimits
            // 
            this.cbDeactivateSoftwareLimits.CheckedVarLink = null;
            this.cbDeactivateSoftwareLimits.Location = new System.Drawing.Point(10, 213);
            this.cbDeactivateSoftwareLimits.Name = "cbDeactivateSoftwareLimits";
            this.cbDeactivateSoftwareLimits.Size = new System.Drawing.Size(284, 24);
            this.cbDeactivateSoftwareLimits.TabIndex = 60;
            this.cbDeactivateSoftwareLimits.Text = "SW-Endlagen deaktiviert";
            this.cbDeactivateSoftwareLimits.UseVisualStyleBackColor = true;
            // 
            // MeasurementsPage
            // 
            this.Controls.Add(this.cbDeactivateSoftwareLimits);
            this.Controls.Add(this.labelDeactivateValidator);
            this.Controls.Add(this.iconboxDeactivateValidator);
            this.Controls.Add(this.pictureBox7);
            this.Controls.Add(this.roValuePanelInternalGear);
            this.Controls.Add(this.roValuePanelFeedConstant);
            this.Controls.Add(this.valuePanelFeedConstantMeasured);
            this.Controls.Add(this.roValuePanelExternalGear);
            this.Controls.Add(this.pictureBoxMeasurements);
            this.Controls.Add(this.pictureBox6);
            this.Controls.Add(this.pictureBox5);
            this.Controls.Add(this.pictureBox4);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.valuePanelSWLimitNegative);
            this.Controls.Add(this.valuePanelSWLimitPositive);
            this.Controls.Add(this.valuePanelProjectZeroPoint);
            this.Controls.Add(this.roValuePanelUsableStroke);
            this.Controls.Add(this.roValuePanelAxisZeroPoint);
            this.Controls.Add(this.roValuePanelWorkingStroke);
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "MeasurementsPage";
            this.Size = new System.Drawing.Size(1492, 775);
            this.Controls.SetChildIndex(this.roValuePanelWorkingStroke, 0);
            this.Controls.SetChildIndex(this.roValuePanelAxisZeroPoint, 0);
            this.Controls.SetChildIndex(this.roValuePanelUsableStroke, 0);
            this.Controls.SetChildIndex(this.valuePanelProjectZeroPoint, 0);
            this.Controls.SetChildIndex(this.valuePanelSWLimitPositive, 0);
            this.Controls.SetChildIndex(this.valuePanelSWLimitNegative, 0);
            this.Controls.SetChildIndex(this.pictureBox1, 0);
            this.Controls.SetChildIndex(this.pictureBox2, 0);
            this.Controls.SetChildIndex(this.pictureBox3, 0);
            this.Controls.SetChildIndex(this.pictureBox4, 0);
            this.Controls.SetChildIndex(this.pictureBox5, 0);
            this.Controls.SetChildIndex(this.pictureBox6, 0);
            this.Controls.SetChildIndex(this.pictureBoxMeasurements, 0);
            this.Controls.SetChildIndex(this.roValuePanelExternalGear, 0);
            this.Controls.SetChildIndex(this.valuePanelFeedConstantMeasured, 0);
            this.Controls.SetChildIndex(this.roValuePanelFeedConstant, 0);
            this.Controls.SetChildIndex(this.roValuePanelInternalGear, 0);
            this.Controls.SetChildIndex(this.pictureBox7, 0);
            this.Controls.SetChildIndex(this.iconboxDeactivateValidator, 0);
            this.Controls.SetChildIndex(this.labelDeactivateValidator, 0);
            this.Controls.SetChildIndex(this.cbDeactivateSoftwareLimits, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMeasurements)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
