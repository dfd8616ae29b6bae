namespace Zallevia.TORNETOR.PlugInImplementation.Emca.UI.ParameterPages.Axis
{
  partial class AxisPage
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
      this.SuspendLayout();
      //
      // AxisPage
      //
      this.HelpInfo.Bookmark = "";
      this.HelpInfo.HelpFile = null;
      this.Name = "AxisPage";
      this.Size = new System.Drawing.Size(1500, 480);
      this.ResumeLayout(false);

    }
    #endregion
  }
}
