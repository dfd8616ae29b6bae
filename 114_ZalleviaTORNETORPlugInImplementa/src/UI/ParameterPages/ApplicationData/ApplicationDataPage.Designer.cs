namespace Zallevia.TORNETOR.PlugInImplementation.Emca.UI.ParameterPages.ApplicationData
{
  partial class ApplicationDataPage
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
      // ApplicationDataPage
      //
      this.HelpInfo.Bookmark = "";
      this.HelpInfo.HelpFile = null;
      this.Name = "ApplicationDataPage";
      this.Size = new System.Drawing.Size(1500, 640);
      this.ResumeLayout(false);
    }

    #endregion
  }
}
