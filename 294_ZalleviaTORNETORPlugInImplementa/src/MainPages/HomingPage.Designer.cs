namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.MainPages
{
    partial class HomingPage
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Die verwendeten Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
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

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HomingPage));
      this.gbxHoming = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
      this.infoControl0 = new Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls.InfoControl();
      this.btnResetWorkPieceMass = new Zallevia.EditorSDK.Forms.Button();
      this.vpHomingWorkPieceMass = new Zallevia.EditorSDK.Forms.ValuePanel();
      this.cpHomingMethod = new Zallevia.EditorSDK.Forms.ComboPanel();
      this.vpHomingVelocity = new Zallevia.EditorSDK.Forms.ValuePanel();
      this.vpOffsetAxisZeroPoint = new Zallevia.EditorSDK.Forms.ValuePanel();
      this.ipbHoming = new Zallevia.EditorSDK.Forms.IndexedPictureBoxEx(this.components);
      this.gbxHoming.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.ipbHoming)).BeginInit();
      this.SuspendLayout();
      // 
      // gbxHoming
      // 
      this.gbxHoming.ComponentsEnabled = true;
      this.gbxHoming.Controls.Add(this.infoControl0);
      this.gbxHoming.Controls.Add(this.btnResetWorkPieceMass);
      this.gbxHoming.Controls.Add(this.vpHomingWorkPieceMass);
      this.gbxHoming.Controls.Add(this.cpHomingMethod);
      this.gbxHoming.Controls.Add(this.vpHomingVelocity);
      this.gbxHoming.Controls.Add(this.vpOffsetAxisZeroPoint);
      this.gbxHoming.Location = new System.Drawing.Point(8, 32);
      this.gbxHoming.Name = "gbxHoming";
      this.gbxHoming.Size = new System.Drawing.Size(576, 119);
      this.gbxHoming.TabIndex = 0;
      this.gbxHoming.TabStop = false;
      this.gbxHoming.Translate = false;
      this.gbxHoming.TranslationKey = null;
      // 
      // infoControl0
      // 
      this.infoControl0.AutoSize = true;
      this.infoControl0.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("infoControl0.BackgroundImage")));
      this.infoControl0.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
      this.infoControl0.Command = null;
      this.infoControl0.Cursor = System.Windows.Forms.Cursors.Hand;
      this.infoControl0.LinkedVar = null;
      this.infoControl0.Location = new System.Drawing.Point(296, 93);
      this.infoControl0.Name = "infoControl0";
      this.infoControl0.Size = new System.Drawing.Size(16, 16);
      this.infoControl0.TabIndex = 9;
      this.infoControl0.TranslationKey = null;
      // 
      // btnResetWorkPieceMass
      // 
      this.btnResetWorkPieceMass.Command = null;
      this.btnResetWorkPieceMass.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnResetWorkPieceMass.Location = new System.Drawing.Point(318, 91);
      this.btnResetWorkPieceMass.MouseDownCommand = null;
      this.btnResetWorkPieceMass.MouseUpCommand = null;
      this.btnResetWorkPieceMass.Name = "btnResetWorkPieceMass";
      this.btnResetWorkPieceMass.Size = new System.Drawing.Size(75, 20);
      this.btnResetWorkPieceMass.TabIndex = 8;
      this.btnResetWorkPieceMass.Text = "ResetAuxiliaryMass";
      this.btnResetWorkPieceMass.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.btnResetWorkPieceMass.Click += new System.EventHandler(this.btnResetWorkPieceMass_Click);
      // 
      // vpHomingWorkPieceMass
      // 
      this.vpHomingWorkPieceMass.Command = null;
      this.vpHomingWorkPieceMass.DisplayFormat.FormatString = "CD2";
      this.vpHomingWorkPieceMass.DisplayFormat.ReadOnly = false;
      this.vpHomingWorkPieceMass.EditFormat.FormatString = "CD2";
      this.vpHomingWorkPieceMass.EditFormat.ReadOnly = false;
      this.vpHomingWorkPieceMass.LabelText = "Work piece mass:";
      this.vpHomingWorkPieceMass.LabelWidth = 174;
      this.vpHomingWorkPieceMass.LinkedVar = null;
      this.vpHomingWorkPieceMass.Location = new System.Drawing.Point(8, 91);
      this.vpHomingWorkPieceMass.MaxValue = 0D;
      this.vpHomingWorkPieceMass.MinValue = 0D;
      this.vpHomingWorkPieceMass.Name = "vpHomingWorkPieceMass";
      this.vpHomingWorkPieceMass.Size = new System.Drawing.Size(304, 24);
      this.vpHomingWorkPieceMass.TabIndex = 7;
      this.vpHomingWorkPieceMass.Tag = "";
      this.vpHomingWorkPieceMass.UnitText = "kg";
      this.vpHomingWorkPieceMass.UnitWidth = 64;
      this.vpHomingWorkPieceMass.ValueText = "";
      this.vpHomingWorkPieceMass.TextGotFocus += new System.EventHandler(this.vpHomingWorkPieceMass_TextGotFocus);
      this.vpHomingWorkPieceMass.TextLostFocus += new System.EventHandler(this.vpHomingWorkPieceMass_TextLostFocus);
      // 
      // cpHomingMethod
      // 
      this.cpHomingMethod.ComboBoxFilter = null;
      this.cpHomingMethod.Command = null;
      this.cpHomingMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cpHomingMethod.LabelText = "Homing method:";
      this.cpHomingMethod.LabelWidth = 174;
      this.cpHomingMethod.LinkedVar = null;
      this.cpHomingMethod.Location = new System.Drawing.Point(8, 16);
      this.cpHomingMethod.Name = "cpHomingMethod";
      this.cpHomingMethod.SelectedIndex = -1;
      this.cpHomingMethod.SelectedItem = null;
      this.cpHomingMethod.SelectedValue = null;
      this.cpHomingMethod.Size = new System.Drawing.Size(304, 24);
      this.cpHomingMethod.TabIndex = 1;
      // 
      // vpHomingVelocity
      // 
      this.vpHomingVelocity.Command = null;
      this.vpHomingVelocity.DisplayFormat.FormatString = "CD2";
      this.vpHomingVelocity.DisplayFormat.ReadOnly = false;
      this.vpHomingVelocity.EditFormat.FormatString = "CD2";
      this.vpHomingVelocity.EditFormat.ReadOnly = false;
      this.vpHomingVelocity.InnerToolTipProvider.Translate = false;
      this.vpHomingVelocity.InnerToolTipProviderTranslate = false;
      this.vpHomingVelocity.LabelText = "Homing speed:";
      this.vpHomingVelocity.LabelWidth = 174;
      this.vpHomingVelocity.LinkedVar = null;
      this.vpHomingVelocity.Location = new System.Drawing.Point(8, 66);
      this.vpHomingVelocity.MaxValue = 0D;
      this.vpHomingVelocity.MinValue = 0D;
      this.vpHomingVelocity.Name = "vpHomingVelocity";
      this.vpHomingVelocity.Size = new System.Drawing.Size(304, 24);
      this.vpHomingVelocity.TabIndex = 3;
      this.vpHomingVelocity.Tag = "";
      this.vpHomingVelocity.UnitText = "mm/s";
      this.vpHomingVelocity.UnitWidth = 64;
      this.vpHomingVelocity.ValueText = "";
      // 
      // vpOffsetAxisZeroPoint
      // 
      this.vpOffsetAxisZeroPoint.Command = null;
      this.vpOffsetAxisZeroPoint.DisplayFormat.FormatString = "CD2";
      this.vpOffsetAxisZeroPoint.DisplayFormat.ReadOnly = false;
      this.vpOffsetAxisZeroPoint.EditFormat.FormatString = "CD2";
      this.vpOffsetAxisZeroPoint.EditFormat.ReadOnly = false;
      this.vpOffsetAxisZeroPoint.InnerToolTipProvider.Translate = false;
      this.vpOffsetAxisZeroPoint.InnerToolTipProviderTranslate = false;
      this.vpOffsetAxisZeroPoint.LabelText = "Offset axis zero point:";
      this.vpOffsetAxisZeroPoint.LabelWidth = 174;
      this.vpOffsetAxisZeroPoint.LinkedVar = null;
      this.vpOffsetAxisZeroPoint.Location = new System.Drawing.Point(8, 41);
      this.vpOffsetAxisZeroPoint.MaxValue = 0D;
      this.vpOffsetAxisZeroPoint.MinValue = 0D;
      this.vpOffsetAxisZeroPoint.Name = "vpOffsetAxisZeroPoint";
      this.vpOffsetAxisZeroPoint.Size = new System.Drawing.Size(304, 24);
      this.vpOffsetAxisZeroPoint.TabIndex = 2;
      this.vpOffsetAxisZeroPoint.Tag = "";
      this.vpOffsetAxisZeroPoint.UnitText = "mm";
      this.vpOffsetAxisZeroPoint.UnitWidth = 64;
      this.vpOffsetAxisZeroPoint.ValueText = "";
      // 
      // ipbHoming
      // 
      this.ipbHoming.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.ipbHoming.Location = new System.Drawing.Point(8, 157);
      this.ipbHoming.Name = "ipbHoming";
      this.ipbHoming.PictureIndex = "";
      this.ipbHoming.Pictures = new Zallevia.EditorSDK.Forms.IndexedPictureEx[0];
      this.ipbHoming.Size = new System.Drawing.Size(576, 200);
      this.ipbHoming.TabIndex = 18;
      this.ipbHoming.TabStop = false;
      // 
      // HomingPage
      // 
      this.Controls.Add(this.ipbHoming);
      this.Controls.Add(this.gbxHoming);
      this.HelpInfo.Bookmark = "";
      this.HelpInfo.Events.GotFocusEvent = false;
      this.HelpInfo.Events.MouseDownEvent = true;
      this.HelpInfo.HelpFile = null;
      this.Name = "HomingPage";
      this.Size = new System.Drawing.Size(1300, 578);
      this.Controls.SetChildIndex(this.gbxHoming, 0);
      this.Controls.SetChildIndex(this.ipbHoming, 0);
      this.gbxHoming.ResumeLayout(false);
      this.gbxHoming.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.ipbHoming)).EndInit();
      this.ResumeLayout(false);

        }

        #endregion

        private Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager.DirectModeParameterManager directModeParameterManager; 
        
        private Zallevia.EditorSDK.Forms.GroupBox gbxHoming;
        private Zallevia.EditorSDK.Forms.ValuePanel vpHomingVelocity;
        private Zallevia.EditorSDK.Forms.ValuePanel vpOffsetAxisZeroPoint;
        private Zallevia.EditorSDK.Forms.IndexedPictureBoxEx ipbHoming;
        private Zallevia.EditorSDK.Forms.ComboPanel cpHomingMethod;
        private Zallevia.EditorSDK.Forms.Button btnResetWorkPieceMass;
        private Zallevia.EditorSDK.Forms.ValuePanel vpHomingWorkPieceMass;
        private Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls.InfoControl infoControl0;
    }
}
