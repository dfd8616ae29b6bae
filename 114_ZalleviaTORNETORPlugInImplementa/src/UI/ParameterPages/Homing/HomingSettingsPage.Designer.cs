using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.ParameterPages;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util;

namespace Zallevia.TORNETOR.PlugInImplementation.Emca.UI.ParameterPages.Homing
{
  partial class HomingSettingsPage
  {
    /// <summary> 
    /// Erforderliche Designervariable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary> 
    /// Releases all resources used by this user control.
    /// </summary>
    /// <param name="disposing">true, wenn verwaltete und nicht verwaltete Ressourcen verworfen werden sollen; andernfalls false.</param>
    protected override void Dispose( bool disposing )
    {
      if ( disposing && components != null )
      {
        components.Dispose();
      }
      base.Dispose( disposing );
    }



    #region Vom Komponenten-Designer generierter Code

    /// <summary> 
    /// Erforderliche Methode für die Designerunterstützung. 
    /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
    /// </summary>
    private void InitializeComponent()
    {
            this.components = new System.ComponentModel.Container();
            this.groupBoxOptions = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.checkBoxGoToAxisZeroPoint = new Zallevia.EditorSDK.Forms.CheckBox();
            this.groupBoxTimeoutMonitoring = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.valuePanelTimeout = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel();
            this.groupBoxOptions.SuspendLayout();
            this.groupBoxTimeoutMonitoring.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxOptions
            // 
            this.groupBoxOptions.ComponentsEnabled = true;
            this.groupBoxOptions.Controls.Add( this.checkBoxGoToAxisZeroPoint );
            this.groupBoxOptions.Location = new System.Drawing.Point( 10, 63 );
            this.groupBoxOptions.Name = "groupBoxOptions";
            this.groupBoxOptions.Size = new System.Drawing.Size( 400, 50 );
            this.groupBoxOptions.TabIndex = 3;
            this.groupBoxOptions.TabStop = false;
            this.groupBoxOptions.Text = "Optionen";
            this.groupBoxOptions.TranslationKey = null;
            // 
            // checkBoxGoToAxisZeroPoint
            // 
            this.checkBoxGoToAxisZeroPoint.CheckedVarLink = null;
            this.checkBoxGoToAxisZeroPoint.Location = new System.Drawing.Point( 5, 19 );
            this.checkBoxGoToAxisZeroPoint.Name = "checkBoxGoToAxisZeroPoint";
            this.checkBoxGoToAxisZeroPoint.Size = new System.Drawing.Size( 389, 24 );
            this.checkBoxGoToAxisZeroPoint.TabIndex = 1;
            this.checkBoxGoToAxisZeroPoint.Text = "Fahrt auf Achsennullpunkt nach Referenzfahrt";
            this.checkBoxGoToAxisZeroPoint.UseVisualStyleBackColor = true;
            // 
            // groupBoxTimeoutMonitoring
            // 
            this.groupBoxTimeoutMonitoring.ComponentsEnabled = true;
            this.groupBoxTimeoutMonitoring.Controls.Add( this.valuePanelTimeout );
            this.groupBoxTimeoutMonitoring.Location = new System.Drawing.Point( 10, 119 );
            this.groupBoxTimeoutMonitoring.Name = "groupBoxTimeoutMonitoring";
            this.groupBoxTimeoutMonitoring.Size = new System.Drawing.Size( 400, 49 );
            this.groupBoxTimeoutMonitoring.TabIndex = 15;
            this.groupBoxTimeoutMonitoring.TabStop = false;
            this.groupBoxTimeoutMonitoring.Text = "Timeout-Überwachung";
            this.groupBoxTimeoutMonitoring.TranslationKey = null;
            // 
            // valuePanelTimeout
            // 
            this.valuePanelTimeout.Command = null;
            this.valuePanelTimeout.LabelText = "Timeout-Dauer:";
            this.valuePanelTimeout.LabelWidth = 144F;
            this.valuePanelTimeout.LinkedVar = null;
            this.valuePanelTimeout.Location = new System.Drawing.Point( 6, 19 );
            this.valuePanelTimeout.Name = "valuePanelTimeout";
            this.valuePanelTimeout.Size = new System.Drawing.Size( 264, 24 );
            this.valuePanelTimeout.TabIndex = 6;
            this.valuePanelTimeout.UnitText = "";
            this.valuePanelTimeout.UnitWidth = 56F;
            this.valuePanelTimeout.ValueText = "";
            // 
            // HomingSettingsPage
            // 
            this.Controls.Add( this.groupBoxTimeoutMonitoring );
            this.Controls.Add( this.groupBoxOptions );
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "HomingSettingsPage";
            this.Size = new System.Drawing.Size( 1500, 679 );
            this.Controls.SetChildIndex( this.groupBoxOptions, 0 );
            this.Controls.SetChildIndex( this.groupBoxTimeoutMonitoring, 0 );
            this.groupBoxOptions.ResumeLayout( false );
            this.groupBoxTimeoutMonitoring.ResumeLayout( false );
            this.ResumeLayout( false );
            this.PerformLayout();
    }

    #endregion

    private Zallevia.EditorSDK.Forms.GroupBox groupBoxOptions;
    private Zallevia.EditorSDK.Forms.CheckBox checkBoxGoToAxisZeroPoint;
    private Zallevia.EditorSDK.Forms.GroupBox groupBoxTimeoutMonitoring;
    private CmmoBaseValuePanel valuePanelTimeout;
  }
}
