/*
 * Shows a single help label that fills the CMXR main page, centered and word-wrapped, used as the
 * tab content when there is no option card to show. The designer code builds the label, and InitSP
 * then binds it to the no-cards translation key.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Panels
{
  using System.ComponentModel;
  using System.Windows.Forms;

  using Zallevia.EditorSDK.Forms;
  using Zallevia.TORNETOR.PlugInBase;

  /// <summary>
  /// This MainPage is used when no option cards exist.
  /// </summary>
  public partial class NoCardsPanel : CmxrMainPage
  {
    #region Constructor

    /// <summary>
    /// Constructor
    /// </summary>
    public NoCardsPanel()
    {
      this.InitializeComponent();
    }
    #endregion
    #region Virtuals

    /// <summary>
    /// Initializes the page.
    /// </summary>
    protected override void InitSP()
    {
      base.InitSP();
      // This runs after base.InitSP, binding the help label to the no-cards message key.
      this.labelHelpText.TranslationKey = Translations.OptionCardsNoCardsText.ID;
    }
    #endregion

    #region Dispose Methods

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // The designer components are released only on an explicit Dispose call, where disposing is
      // true. The base call must run in both cases.
      if (disposing)
      {
        if (this.components != null)
        {
          this.components.Dispose();
        }
      } // end if

      base.Dispose(disposing);
    }
    #endregion Dispose Methods
  }
}
#region Derived Code created by the Zallevia TORNETOR Designer. Can not be modified.
namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Panels
{
  partial class NoCardsPanel
  {
    #region Variables

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    #endregion

    #region Designer Methods

    /// <summary>
    /// The label is docked to fill the whole panel, so its centered, wrapped text stays in the
    /// middle at any panel size.
    /// </summary>
    private void InitializeComponent()
    {
      this.labelHelpText = new Zallevia.EditorSDK.Forms.Label();
      this.SuspendLayout();
      // 
      // labelHelpText
      // 
      this.labelHelpText.Dock = System.Windows.Forms.DockStyle.Fill;
      this.labelHelpText.Location = new System.Drawing.Point(0, 0);
      this.labelHelpText.Name = "labelHelpText";
      this.labelHelpText.Size = new System.Drawing.Size(1086, 604);
      this.labelHelpText.TabIndex = 0;
      this.labelHelpText.Text = "labelHelpText";
      this.labelHelpText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      this.labelHelpText.TextWrap = true;
      // 
      // NoCardsPanel
      // 
      this.Controls.Add(this.labelHelpText);
      this.HelpInfo.Bookmark = "";
      this.HelpInfo.HelpFile = null;
      this.Name = "NoCardsPanel";
      this.Size = new System.Drawing.Size(1086, 604);
      this.ResumeLayout(false);

    }

    #endregion

    private Zallevia.EditorSDK.Forms.Label labelHelpText;
  }
}
#endregion Derived Code created by the Zallevia TORNETOR Designer. Can not be modified.
