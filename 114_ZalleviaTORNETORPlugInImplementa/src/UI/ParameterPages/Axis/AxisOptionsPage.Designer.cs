namespace Zallevia.TORNETOR.PlugInImplementation.Emca.UI.ParameterPages.Axis
{
  partial class AxisOptionsPage
  {
    private System.ComponentModel.IContainer components;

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
    /// Wird vom Windows Form-Designer verwendet, um die Parameter des Konstruktors zu aktualisieren.
    /// </summary> 
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.groupBoxInput1 = new Zallevia.EditorSDK.Forms.GroupBox( this.components );
      this.radioButtonInput1NormallyOpen       = new Zallevia.EditorSDK.Forms.RadioButton( components );
      this.radioButtonInput1NormallyClosed     = new Zallevia.EditorSDK.Forms.RadioButton( components );
      this.comboBoxInput1                      = new Zallevia.EditorSDK.Forms.ComboBox();
      this.groupBoxInput2 = new Zallevia.EditorSDK.Forms.GroupBox( this.components );
      this.radioButtonInput2NormallyOpen       = new Zallevia.EditorSDK.Forms.RadioButton( components );
      this.comboBoxInput2                      = new Zallevia.EditorSDK.Forms.ComboBox();
      this.radioButtonInput2NormallyClosed     = new Zallevia.EditorSDK.Forms.RadioButton( components );
      this.groupBoxInput1.SuspendLayout();
      this.groupBoxInput2.SuspendLayout();
      this.SuspendLayout();
      //
      // groupBoxInput1
      //
      this.groupBoxInput1.ComponentsEnabled = true;
      this.groupBoxInput1.Controls.Add(this.radioButtonInput1NormallyOpen);
      this.groupBoxInput1.Controls.Add(this.radioButtonInput1NormallyClosed);
      this.groupBoxInput1.Controls.Add(this.comboBoxInput1);
      this.groupBoxInput1.Location = new System.Drawing.Point(10, 63);
      this.groupBoxInput1.Name = "groupBoxInput1";
      this.groupBoxInput1.Size = new System.Drawing.Size(196, 124);
      this.groupBoxInput1.TabIndex = 15;
      this.groupBoxInput1.TabStop = false;
      this.groupBoxInput1.Text = "Schalterdefinition: Eingang 1";
      this.groupBoxInput1.TranslationKey = null;
      //
      // radioButtonInput1NormallyOpen
      //
      this.radioButtonInput1NormallyOpen.AutoCheck   = false;
      this.radioButtonInput1NormallyOpen.Location    = new System.Drawing.Point(6, 89);
      this.radioButtonInput1NormallyOpen.Margin      = new System.Windows.Forms.Padding(0);
      this.radioButtonInput1NormallyOpen.Name        = "radioButtonInput1NormallyOpen";
      this.radioButtonInput1NormallyOpen.Size        = new System.Drawing.Size(144, 24);
      this.radioButtonInput1NormallyOpen.TabIndex    = 25;
      this.radioButtonInput1NormallyOpen.Text        = "NO - Schließer";
      this.radioButtonInput1NormallyOpen.TranslationKey = null;
      this.radioButtonInput1NormallyOpen.UseVisualStyleBackColor = true;
      //
      // radioButtonInput1NormallyClosed
      //
      this.radioButtonInput1NormallyClosed.AutoCheck   = false;
      this.radioButtonInput1NormallyClosed.Location    = new System.Drawing.Point(6, 65);
      this.radioButtonInput1NormallyClosed.Margin      = new System.Windows.Forms.Padding(0);
      this.radioButtonInput1NormallyClosed.Name        = "radioButtonInput1NormallyClosed";
      this.radioButtonInput1NormallyClosed.Size        = new System.Drawing.Size(144, 24);
      this.radioButtonInput1NormallyClosed.TabIndex    = 24;
      this.radioButtonInput1NormallyClosed.Text        = "NC- Öffner";
      this.radioButtonInput1NormallyClosed.TranslationKey = null;
      this.radioButtonInput1NormallyClosed.UseVisualStyleBackColor = true;
      //
      // comboBoxInput1
      //
      this.comboBoxInput1.ComboBoxFilter             = null;
      this.comboBoxInput1.DropDownStyle              = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxInput1.FormattingEnabled          = true;
      this.comboBoxInput1.Location                   = new System.Drawing.Point(6, 30);
      this.comboBoxInput1.Name                       = "comboBoxInput1";
      this.comboBoxInput1.Size                       = new System.Drawing.Size(184, 21);
      this.comboBoxInput1.TabIndex                   = 0;
      //
      // groupBoxInput2
      //
      this.groupBoxInput2.ComponentsEnabled = true;
      this.groupBoxInput2.Controls.Add(this.radioButtonInput2NormallyOpen);
      this.groupBoxInput2.Controls.Add(this.comboBoxInput2);
      this.groupBoxInput2.Controls.Add(this.radioButtonInput2NormallyClosed);
      this.groupBoxInput2.Location = new System.Drawing.Point(212, 63);
      this.groupBoxInput2.Name = "groupBoxInput2";
      this.groupBoxInput2.Size = new System.Drawing.Size(196, 124);
      this.groupBoxInput2.TabIndex = 16;
      this.groupBoxInput2.TabStop = false;
      this.groupBoxInput2.Text = "Schalterdefinition: Eingang 2";
      this.groupBoxInput2.TranslationKey = null;
      //
      // radioButtonInput2NormallyOpen
      //
      this.radioButtonInput2NormallyOpen.AutoCheck   = false;
      this.radioButtonInput2NormallyOpen.Location    = new System.Drawing.Point(6, 89);
      this.radioButtonInput2NormallyOpen.Margin      = new System.Windows.Forms.Padding(0);
      this.radioButtonInput2NormallyOpen.Name        = "radioButtonInput2NormallyOpen";
      this.radioButtonInput2NormallyOpen.Size        = new System.Drawing.Size(144, 24);
      this.radioButtonInput2NormallyOpen.TabIndex    = 27;
      this.radioButtonInput2NormallyOpen.TabStop     = true;
      this.radioButtonInput2NormallyOpen.Text        = "NO - Schließer";
      this.radioButtonInput2NormallyOpen.TranslationKey = null;
      this.radioButtonInput2NormallyOpen.UseVisualStyleBackColor = true;
      //
      // comboBoxInput2
      //
      this.comboBoxInput2.ComboBoxFilter             = null;
      this.comboBoxInput2.DropDownStyle              = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxInput2.FormattingEnabled          = true;
      this.comboBoxInput2.Location                   = new System.Drawing.Point(6, 30);
      this.comboBoxInput2.Name                       = "comboBoxInput2";
      this.comboBoxInput2.Size                       = new System.Drawing.Size(184, 21);
      this.comboBoxInput2.TabIndex                   = 1;
      //
      // radioButtonInput2NormallyClosed
      //
      this.radioButtonInput2NormallyClosed.AutoCheck = false;
      this.radioButtonInput2NormallyClosed.Location  = new System.Drawing.Point(6, 65);
      this.radioButtonInput2NormallyClosed.Margin    = new System.Windows.Forms.Padding(0);
      this.radioButtonInput2NormallyClosed.Name      = "radioButtonInput2NormallyClosed";
      this.radioButtonInput2NormallyClosed.Size      = new System.Drawing.Size(144, 24);
      this.radioButtonInput2NormallyClosed.TabIndex  = 26;
      this.radioButtonInput2NormallyClosed.TabStop   = true;
      this.radioButtonInput2NormallyClosed.Text      = "NC- Öffner";
      this.radioButtonInput2NormallyClosed.TranslationKey = null;
      this.radioButtonInput2NormallyClosed.UseVisualStyleBackColor = true;
      //
      // AxisOptionsPage
      //
      this.Controls.Add(this.groupBoxInput2);
      this.Controls.Add(this.groupBoxInput1);
      this.HelpInfo.Bookmark = "";
      this.HelpInfo.HelpFile = null;
      this.Name = "AxisOptionsPage";
      this.Size = new System.Drawing.Size(1500, 741);
      this.Controls.SetChildIndex(this.groupBoxInput1, 0);
      this.Controls.SetChildIndex(this.groupBoxInput2, 0);
      this.groupBoxInput1.ResumeLayout(false);
      this.groupBoxInput2.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    private Zallevia.EditorSDK.Forms.GroupBox groupBoxInput1;
    private Zallevia.EditorSDK.Forms.GroupBox groupBoxInput2;
    private Zallevia.EditorSDK.Forms.ComboBox comboBoxInput1;
    private Zallevia.EditorSDK.Forms.ComboBox comboBoxInput2;
    private Zallevia.EditorSDK.Forms.RadioButton radioButtonInput1NormallyOpen;
    private Zallevia.EditorSDK.Forms.RadioButton radioButtonInput1NormallyClosed;
    private Zallevia.EditorSDK.Forms.RadioButton radioButtonInput2NormallyOpen;
    private Zallevia.EditorSDK.Forms.RadioButton radioButtonInput2NormallyClosed;
    #endregion
  }
}
