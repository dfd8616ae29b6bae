namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Panels
{
  partial class HandlingPanel
  {
    /// <summary> 
    /// Variable nécessaire au concepteur.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary> 
    /// Nettoyage des ressources utilisées.
    /// </summary>
    /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Code généré par le Concepteur de composants

    /// <summary> 
    /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
    /// le contenu de cette méthode avec l'éditeur de code.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.ghostBox1 = new Zallevia.EditorSDK.Forms.GhostBox();
      this.radioBtnKinematicOrientationVertical = new Zallevia.EditorSDK.Forms.RadioButton(this.components);
      this.radioBtnKinematicOrientationHorizontal = new Zallevia.EditorSDK.Forms.RadioButton(this.components);
      this.comboPanelKinematicSize = new Zallevia.EditorSDK.Forms.ComboPanel();
      this.comboPanelTripodSize = new Zallevia.EditorSDK.Forms.ComboPanel();
      this.comboPanelHandlingType = new Zallevia.EditorSDK.Forms.ComboPanel();
      this.valuePanelHandlingName = new Zallevia.EditorSDK.Forms.ValuePanel();
      this.indexedPictureBoxKinematics = new Zallevia.EditorSDK.Forms.IndexedPictureBox(this.components);
      this.valuePanelMainAxes = new Zallevia.EditorSDK.Forms.ValuePanel();
      this.valuePanelWristAxes = new Zallevia.EditorSDK.Forms.ValuePanel();
      this.valuePanelAuxiliaryAxes = new Zallevia.EditorSDK.Forms.ValuePanel();
      this.valuePanelTotalAxes = new Zallevia.EditorSDK.Forms.ValuePanel();
      this.groupBoxAxesCountBox = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
      this.hGantryControl1 = new Zallevia.TORNETOR.PlugInImplementation.CMXR.Controls.HGantryUserControl();
      this.tGantryUserControl1 = new Zallevia.TORNETOR.PlugInImplementation.CMXR.Controls.TGantryUserControl();
      this.ghostBox1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.indexedPictureBoxKinematics)).BeginInit();
      this.groupBoxAxesCountBox.SuspendLayout();
      this.SuspendLayout();
      // 
      // ghostBox1
      // 
      this.ghostBox1.ComponentsEnabled = true;
      this.ghostBox1.Controls.Add(this.radioBtnKinematicOrientationVertical);
      this.ghostBox1.Controls.Add(this.radioBtnKinematicOrientationHorizontal);
      this.ghostBox1.Controls.Add(this.comboPanelKinematicSize);
      this.ghostBox1.Controls.Add(this.comboPanelTripodSize);
      this.ghostBox1.Controls.Add(this.comboPanelHandlingType);
      this.ghostBox1.Controls.Add(this.valuePanelHandlingName);
      this.ghostBox1.Location = new System.Drawing.Point(8, 0);
      this.ghostBox1.Name = "ghostBox1";
      this.ghostBox1.Size = new System.Drawing.Size(468, 112);
      this.ghostBox1.TabIndex = 0;
      this.ghostBox1.TabStop = false;
      this.ghostBox1.Text = "GhostBox TM";
      this.ghostBox1.TranslationKey = null;
      // 
      // radioBtnKinematicOrientationVertical
      // 
      this.radioBtnKinematicOrientationVertical.AutoSize = true;
      this.radioBtnKinematicOrientationVertical.Location = new System.Drawing.Point(218, 89);
      this.radioBtnKinematicOrientationVertical.Name = "radioBtnKinematicOrientationVertical";
      this.radioBtnKinematicOrientationVertical.Size = new System.Drawing.Size(196, 17);
      this.radioBtnKinematicOrientationVertical.TabIndex = 5;
      this.radioBtnKinematicOrientationVertical.TabStop = true;
      this.radioBtnKinematicOrientationVertical.Text = "radioBtnKinematicOrientationVertical";
      this.radioBtnKinematicOrientationVertical.TranslationKey = null;
      this.radioBtnKinematicOrientationVertical.UseVisualStyleBackColor = true;
      // 
      // radioBtnKinematicOrientationHorizontal
      // 
      this.radioBtnKinematicOrientationHorizontal.AutoSize = true;
      this.radioBtnKinematicOrientationHorizontal.Location = new System.Drawing.Point(8, 90);
      this.radioBtnKinematicOrientationHorizontal.Name = "radioBtnKinematicOrientationHorizontal";
      this.radioBtnKinematicOrientationHorizontal.Size = new System.Drawing.Size(208, 17);
      this.radioBtnKinematicOrientationHorizontal.TabIndex = 4;
      this.radioBtnKinematicOrientationHorizontal.TabStop = true;
      this.radioBtnKinematicOrientationHorizontal.Text = "radioBtnKinematicOrientationHorizontal";
      this.radioBtnKinematicOrientationHorizontal.TranslationKey = null;
      this.radioBtnKinematicOrientationHorizontal.UseVisualStyleBackColor = true;
      this.radioBtnKinematicOrientationHorizontal.CheckedChanged += new System.EventHandler(this.radioBtnKinematicOrientationHorizontal_CheckedChanged);
      // 
      // comboPanelKinematicSize
      // 
      this.comboPanelKinematicSize.ComboBoxFilter = null;
      this.comboPanelKinematicSize.Command = null;
      this.comboPanelKinematicSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboPanelKinematicSize.LabelText = "comboPanelKinematicSize";
      this.comboPanelKinematicSize.LabelWidth = 144;
      this.comboPanelKinematicSize.LinkedVar = null;
      this.comboPanelKinematicSize.Location = new System.Drawing.Point(8, 64);
      this.comboPanelKinematicSize.Name = "comboPanelKinematicSize";
      this.comboPanelKinematicSize.SelectedIndex = -1;
      this.comboPanelKinematicSize.SelectedItem = null;
      this.comboPanelKinematicSize.SelectedValue = null;
      this.comboPanelKinematicSize.Size = new System.Drawing.Size(400, 24);
      this.comboPanelKinematicSize.TabIndex = 3;
      this.comboPanelKinematicSize.Visible = false;
      // 
      // comboPanelTripodSize
      // 
      this.comboPanelTripodSize.ComboBoxFilter = null;
      this.comboPanelTripodSize.Command = null;
      this.comboPanelTripodSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboPanelTripodSize.LabelText = "comboPanelTripodSize";
      this.comboPanelTripodSize.LabelWidth = 144;
      this.comboPanelTripodSize.LinkedVar = null;
      this.comboPanelTripodSize.Location = new System.Drawing.Point(8, 64);
      this.comboPanelTripodSize.Name = "comboPanelTripodSize";
      this.comboPanelTripodSize.SelectedIndex = -1;
      this.comboPanelTripodSize.SelectedItem = null;
      this.comboPanelTripodSize.SelectedValue = null;
      this.comboPanelTripodSize.Size = new System.Drawing.Size(400, 24);
      this.comboPanelTripodSize.TabIndex = 2;
      this.comboPanelTripodSize.Visible = false;
      // 
      // comboPanelHandlingType
      // 
      this.comboPanelHandlingType.ComboBoxFilter = null;
      this.comboPanelHandlingType.Command = null;
      this.comboPanelHandlingType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboPanelHandlingType.LabelText = "comboPanelHandlingType";
      this.comboPanelHandlingType.LabelWidth = 144;
      this.comboPanelHandlingType.LinkedVar = null;
      this.comboPanelHandlingType.Location = new System.Drawing.Point(8, 40);
      this.comboPanelHandlingType.Name = "comboPanelHandlingType";
      this.comboPanelHandlingType.SelectedIndex = -1;
      this.comboPanelHandlingType.SelectedItem = null;
      this.comboPanelHandlingType.SelectedValue = null;
      this.comboPanelHandlingType.Size = new System.Drawing.Size(400, 24);
      this.comboPanelHandlingType.TabIndex = 1;
      // 
      // valuePanelHandlingName
      // 
      this.valuePanelHandlingName.Command = null;
      this.valuePanelHandlingName.DisplayFormat.ReadOnly = false;
      this.valuePanelHandlingName.EditFormat.ReadOnly = false;
      this.valuePanelHandlingName.LabelText = "valuePanelHandlingName";
      this.valuePanelHandlingName.LabelWidth = 144;
      this.valuePanelHandlingName.LinkedVar = null;
      this.valuePanelHandlingName.Location = new System.Drawing.Point(8, 16);
      this.valuePanelHandlingName.MaxValue = 0;
      this.valuePanelHandlingName.MinValue = 0;
      this.valuePanelHandlingName.Name = "valuePanelHandlingName";
      this.valuePanelHandlingName.Size = new System.Drawing.Size(398, 24);
      this.valuePanelHandlingName.TabIndex = 0;
      this.valuePanelHandlingName.UnitWidth = 10;
      this.valuePanelHandlingName.ValueText = "";
      this.valuePanelHandlingName.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
      this.valuePanelHandlingName.ValueTranslate = false;
      // 
      // indexedPictureBoxKinematics
      // 
      this.indexedPictureBoxKinematics.BackColor = System.Drawing.SystemColors.Window;
      this.indexedPictureBoxKinematics.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.indexedPictureBoxKinematics.Location = new System.Drawing.Point(487, 15);
      this.indexedPictureBoxKinematics.Name = "indexedPictureBoxKinematics";
      this.indexedPictureBoxKinematics.Size = new System.Drawing.Size(250, 238);
      this.indexedPictureBoxKinematics.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
      this.indexedPictureBoxKinematics.TabIndex = 2;
      this.indexedPictureBoxKinematics.TabStop = false;
      // 
      // valuePanelMainAxes
      // 
      this.valuePanelMainAxes.Command = null;
      this.valuePanelMainAxes.DisplayFormat.ReadOnly = false;
      this.valuePanelMainAxes.Editable = false;
      this.valuePanelMainAxes.EditFormat.ReadOnly = false;
      this.valuePanelMainAxes.LabelText = "valuePanelMainAxes";
      this.valuePanelMainAxes.LabelWidth = 144;
      this.valuePanelMainAxes.LinkedVar = null;
      this.valuePanelMainAxes.Location = new System.Drawing.Point(8, 24);
      this.valuePanelMainAxes.MaxValue = 0;
      this.valuePanelMainAxes.MinValue = 0;
      this.valuePanelMainAxes.Name = "valuePanelMainAxes";
      this.valuePanelMainAxes.Size = new System.Drawing.Size(218, 24);
      this.valuePanelMainAxes.TabIndex = 0;
      this.valuePanelMainAxes.TabStop = false;
      this.valuePanelMainAxes.UnitWidth = 10;
      this.valuePanelMainAxes.ValueBackColor = System.Drawing.SystemColors.Control;
      this.valuePanelMainAxes.ValueText = "";
      // 
      // valuePanelWristAxes
      // 
      this.valuePanelWristAxes.Command = null;
      this.valuePanelWristAxes.DisplayFormat.ReadOnly = false;
      this.valuePanelWristAxes.EditFormat.ReadOnly = false;
      this.valuePanelWristAxes.LabelText = "valuePanelWristAxes";
      this.valuePanelWristAxes.LabelWidth = 144;
      this.valuePanelWristAxes.LinkedVar = null;
      this.valuePanelWristAxes.Location = new System.Drawing.Point(8, 48);
      this.valuePanelWristAxes.MaxValue = 0;
      this.valuePanelWristAxes.MinValue = 0;
      this.valuePanelWristAxes.Name = "valuePanelWristAxes";
      this.valuePanelWristAxes.Size = new System.Drawing.Size(218, 24);
      this.valuePanelWristAxes.TabIndex = 1;
      this.valuePanelWristAxes.UnitWidth = 10;
      this.valuePanelWristAxes.ValueText = "";
      // 
      // valuePanelAuxiliaryAxes
      // 
      this.valuePanelAuxiliaryAxes.Command = null;
      this.valuePanelAuxiliaryAxes.DisplayFormat.ReadOnly = false;
      this.valuePanelAuxiliaryAxes.EditFormat.ReadOnly = false;
      this.valuePanelAuxiliaryAxes.LabelText = "valuePanelAuxiliaryAxes";
      this.valuePanelAuxiliaryAxes.LabelWidth = 144;
      this.valuePanelAuxiliaryAxes.LinkedVar = null;
      this.valuePanelAuxiliaryAxes.Location = new System.Drawing.Point(8, 72);
      this.valuePanelAuxiliaryAxes.MaxValue = 0;
      this.valuePanelAuxiliaryAxes.MinValue = 0;
      this.valuePanelAuxiliaryAxes.Name = "valuePanelAuxiliaryAxes";
      this.valuePanelAuxiliaryAxes.Size = new System.Drawing.Size(218, 24);
      this.valuePanelAuxiliaryAxes.TabIndex = 2;
      this.valuePanelAuxiliaryAxes.UnitWidth = 10;
      this.valuePanelAuxiliaryAxes.ValueText = "";
      // 
      // valuePanelTotalAxes
      // 
      this.valuePanelTotalAxes.Command = null;
      this.valuePanelTotalAxes.DisplayFormat.ReadOnly = false;
      this.valuePanelTotalAxes.Editable = false;
      this.valuePanelTotalAxes.EditFormat.ReadOnly = false;
      this.valuePanelTotalAxes.LabelText = "valuePanelTotalAxes";
      this.valuePanelTotalAxes.LabelWidth = 144;
      this.valuePanelTotalAxes.LinkedVar = null;
      this.valuePanelTotalAxes.Location = new System.Drawing.Point(8, 110);
      this.valuePanelTotalAxes.MaxValue = 0;
      this.valuePanelTotalAxes.MinValue = 0;
      this.valuePanelTotalAxes.Name = "valuePanelTotalAxes";
      this.valuePanelTotalAxes.Size = new System.Drawing.Size(218, 24);
      this.valuePanelTotalAxes.TabIndex = 3;
      this.valuePanelTotalAxes.TabStop = false;
      this.valuePanelTotalAxes.UnitWidth = 10;
      this.valuePanelTotalAxes.ValueBackColor = System.Drawing.SystemColors.Control;
      this.valuePanelTotalAxes.ValueText = "";
      // 
      // groupBoxAxesCountBox
      // 
      this.groupBoxAxesCountBox.ComponentsEnabled = true;
      this.groupBoxAxesCountBox.Controls.Add(this.valuePanelTotalAxes);
      this.groupBoxAxesCountBox.Controls.Add(this.valuePanelAuxiliaryAxes);
      this.groupBoxAxesCountBox.Controls.Add(this.valuePanelWristAxes);
      this.groupBoxAxesCountBox.Controls.Add(this.valuePanelMainAxes);
      this.groupBoxAxesCountBox.Location = new System.Drawing.Point(8, 112);
      this.groupBoxAxesCountBox.Name = "groupBoxAxesCountBox";
      this.groupBoxAxesCountBox.Size = new System.Drawing.Size(470, 138);
      this.groupBoxAxesCountBox.TabIndex = 1;
      this.groupBoxAxesCountBox.TabStop = false;
      this.groupBoxAxesCountBox.Text = "groupBoxAxesCountBox";
      this.groupBoxAxesCountBox.TranslationKey = null;
      // 
      // hGantryControl1
      // 
      this.hGantryControl1.Command = null;
      this.hGantryControl1.LinkedVar = null;
      this.hGantryControl1.Location = new System.Drawing.Point(8, 259);
      this.hGantryControl1.Name = "hGantryControl1";
      this.hGantryControl1.Size = new System.Drawing.Size(732, 431);
      this.hGantryControl1.TabIndex = 3;
      // 
      // tGantryUserControl1
      // 
      this.tGantryUserControl1.Command = null;
      this.tGantryUserControl1.LinkedVar = null;
      this.tGantryUserControl1.Location = new System.Drawing.Point(8, 259);
      this.tGantryUserControl1.Name = "tGantryUserControl1";
      this.tGantryUserControl1.Size = new System.Drawing.Size(734, 431);
      this.tGantryUserControl1.TabIndex = 4;
      // 
      // HandlingPanel
      // 
      this.Controls.Add(this.tGantryUserControl1);
      this.Controls.Add(this.hGantryControl1);
      this.Controls.Add(this.indexedPictureBoxKinematics);
      this.Controls.Add(this.groupBoxAxesCountBox);
      this.Controls.Add(this.ghostBox1);
      this.HelpInfo.Bookmark = "";
      this.HelpInfo.HelpFile = null;
      this.Name = "HandlingPanel";
      this.Size = new System.Drawing.Size(1425, 706);
      this.ghostBox1.ResumeLayout(false);
      this.ghostBox1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.indexedPictureBoxKinematics)).EndInit();
      this.groupBoxAxesCountBox.ResumeLayout(false);
      this.ResumeLayout(false);

    }

    #endregion

    private Zallevia.EditorSDK.Forms.GhostBox ghostBox1;
    private Zallevia.EditorSDK.Forms.ValuePanel valuePanelHandlingName;
    private Zallevia.EditorSDK.Forms.ComboPanel comboPanelHandlingType;
    private Zallevia.EditorSDK.Forms.ComboPanel comboPanelTripodSize;
    private Zallevia.EditorSDK.Forms.IndexedPictureBox indexedPictureBoxKinematics;
    private Zallevia.EditorSDK.Forms.ComboPanel comboPanelKinematicSize;
    private Zallevia.EditorSDK.Forms.RadioButton radioBtnKinematicOrientationVertical;
    private Zallevia.EditorSDK.Forms.RadioButton radioBtnKinematicOrientationHorizontal;
    private Zallevia.EditorSDK.Forms.ValuePanel valuePanelMainAxes;
    private Zallevia.EditorSDK.Forms.ValuePanel valuePanelWristAxes;
    private Zallevia.EditorSDK.Forms.ValuePanel valuePanelAuxiliaryAxes;
    private Zallevia.EditorSDK.Forms.ValuePanel valuePanelTotalAxes;
    private Zallevia.EditorSDK.Forms.GroupBox groupBoxAxesCountBox;
    private Zallevia.TORNETOR.PlugInImplementation.CMXR.Controls.HGantryUserControl hGantryControl1;
    private Zallevia.TORNETOR.PlugInImplementation.CMXR.Controls.TGantryUserControl tGantryUserControl1;
  }
}
