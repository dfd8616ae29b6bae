/*
 * Builds the common screen for one option card: three labelled value panels (card type, name and
 * address) inside a box, plus a picture of the card underneath. The configuration constructor
 * binds each panel to the parameters of the option card at the given index and keeps that index,
 * which derived cards read through CardIndex and which IsValid uses to validate that card. Derived
 * cards set PictureResource to show an embedded bitmap and can lock the name panel or switch off
 * the address panel. The parameterless constructor only builds the controls and binds nothing.
 */
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Panels.Cards
{
  public class BaseCard : DrivesMainPage
  {
    /// <summary>
    /// Owns the components created with it (here cardPicture) and is disposed together with the
    /// control in Dispose.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private ValuePanel valuePanelCardType;
    private ValuePanel valuePanelCardName;
    private ValuePanel valuePanelCardAddress;
    protected IndexedPictureBox cardPicture;
    /// <summary>
    /// Holds the last resource name given to PictureResource; it stays null until a derived card
    /// assigns one.
    /// </summary>
    private string pictureResource;
    /// <summary>
    /// Set only by the configuration constructor, so it stays 0 when the parameterless constructor
    /// is used.
    /// </summary>
    private int cardIndex;
    protected GhostBox ghostBoxDefaultInfo;

    protected int CardIndex
    {
      get { return cardIndex; }
    }

    protected string PictureResource
    {
      get { return pictureResource; }
      // The name must match an embedded resource of the assembly holding this code exactly,
      // because GetManifestResourceStream returns null for a name it does not know.
      set
      {
        pictureResource = value;
        cardPicture.Image = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream(value));
      }
    }

    /// <summary>
    /// Only the name panel is editable after InitializeComponent, because the type and address
    /// panels are created with Editable false; this property toggles the name panel alone.
    /// </summary>
    protected bool CardNameEditable
    {
      get { return this.valuePanelCardName.Editable; }
      set { this.valuePanelCardName.Editable = value; }
    }

    /// <summary>
    /// Builds the controls only; no parameter is bound and the card index is left at 0.
    /// </summary>
    public BaseCard() { InitializeComponent(); }

    /// <summary>
    /// Runs the parameterless constructor first so the panels exist before their keys and bindings
    /// are set.
    /// </summary>
    public BaseCard(OptionCardConfiguration cardConfiguration)
      : this()
    {
      // The same key serves as both the label translation key and the help bookmark of each panel.
      this.valuePanelCardType.LabelTranslationKey = "OptionCards_CardType";
      this.valuePanelCardName.LabelTranslationKey = "OptionCards_CardName";
      this.valuePanelCardAddress.LabelTranslationKey = "OptionCards_CardAddress";
      this.valuePanelCardType.HelpInfo.Bookmark = "OptionCards_CardType";
      this.valuePanelCardName.HelpInfo.Bookmark = "OptionCards_CardName";
      this.valuePanelCardAddress.HelpInfo.Bookmark = "OptionCards_CardAddress";
      cardPicture.HelpInfo.Bookmark = cardPicture.Name;

      // Each panel is bound by the full name of the parameter, so an index outside the OptionCards
      // range fails here, before cardIndex is stored.
      this.valuePanelCardType.ValueVar = Constants.Params.Cmxr.Configuration.OptionCards[cardConfiguration.CardIndex].Type.Fullname;
      this.valuePanelCardName.ValueVar = Constants.Params.Cmxr.Configuration.OptionCards[cardConfiguration.CardIndex].Name.Fullname;
      this.valuePanelCardAddress.ValueVar = Constants.Params.Cmxr.Configuration.OptionCards[cardConfiguration.CardIndex].Address.Fullname;

      cardIndex = cardConfiguration.CardIndex;
    }

    /// <summary>
    /// The null check covers a control whose InitializeComponent never ran.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
        components.Dispose();
      base.Dispose(disposing);
    }

    #region Additional
    /// <summary>
    /// Removes the binding first, then blanks the text, so the panel no longer shows or writes the
    /// address parameter and cannot be used.
    /// </summary>
    protected void DisableCardAddress()
    {
      valuePanelCardAddress.ValueVar = null;
      valuePanelCardAddress.ValueText = string.Empty;
      valuePanelCardAddress.Enabled = false;
    }

    #endregion

    #region MainPage
    public override bool IsValid()
    {
      // Delegates to the configuration's own validation of the card at cardIndex, so a card built
      // with the parameterless constructor validates option card 0.
      return Constants.Params.Cmxr.Configuration.OptionCards[this.cardIndex].IsValid(ServiceProvider);
    }
    #endregion

    #region Designer
    private void InitializeComponent ( )
    {
            this.components = new System.ComponentModel.Container();
            this.valuePanelCardType = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.ghostBoxDefaultInfo = new Zallevia.EditorSDK.Forms.GhostBox();
            this.valuePanelCardAddress = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelCardName = new Zallevia.EditorSDK.Forms.ValuePanel();
            // Created with the components container, so disposing that container also disposes the
            // picture.
            this.cardPicture = new Zallevia.EditorSDK.Forms.IndexedPictureBox(this.components);
            this.ghostBoxDefaultInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // valuePanelCardType
            // 
            this.valuePanelCardType.Editable = false;
            this.valuePanelCardType.EnumBinding = true;
            this.valuePanelCardType.LabelText = "valuePanelCardType";
            this.valuePanelCardType.LabelWidth = 144;
            this.valuePanelCardType.LinkedVar = null;
            this.valuePanelCardType.Location = new System.Drawing.Point(8, 16);
            this.valuePanelCardType.MaxValue = 0;
            this.valuePanelCardType.MinValue = 0;
            this.valuePanelCardType.Name = "valuePanelCardType";
            this.valuePanelCardType.ShowUnit = false;
            this.valuePanelCardType.Size = new System.Drawing.Size(384, 24);
            this.valuePanelCardType.TabIndex = 0;
            this.valuePanelCardType.TabStop = false;
            this.valuePanelCardType.UnitWidth = 40;
            this.valuePanelCardType.ValueText = "";
            this.valuePanelCardType.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // ghostBoxDefaultInfo
            // 
            this.ghostBoxDefaultInfo.ComponentsEnabled = true;
            // The three panels are children of the box, so their locations are relative to it:
            // type at y 16, name at y 40, address at y 64.
            this.ghostBoxDefaultInfo.Controls.Add(this.valuePanelCardAddress);
            this.ghostBoxDefaultInfo.Controls.Add(this.valuePanelCardName);
            this.ghostBoxDefaultInfo.Controls.Add(this.valuePanelCardType);
            this.ghostBoxDefaultInfo.Location = new System.Drawing.Point(8, 0);
            this.ghostBoxDefaultInfo.Name = "ghostBoxDefaultInfo";
            this.ghostBoxDefaultInfo.Size = new System.Drawing.Size(408, 96);
            this.ghostBoxDefaultInfo.TabIndex = 0;
            this.ghostBoxDefaultInfo.TabStop = false;
            this.ghostBoxDefaultInfo.Text = "GhostBox TM";
            this.ghostBoxDefaultInfo.TransKey = null;
            // 
            // valuePanelCardAddress
            // 
            this.valuePanelCardAddress.Editable = false;
            this.valuePanelCardAddress.LabelText = "valuePanelCardAddress";
            this.valuePanelCardAddress.LabelWidth = 144;
            this.valuePanelCardAddress.LinkedVar = null;
            this.valuePanelCardAddress.Location = new System.Drawing.Point(8, 64);
            this.valuePanelCardAddress.MaxValue = 0;
            this.valuePanelCardAddress.MinValue = 0;
            this.valuePanelCardAddress.Name = "valuePanelCardAddress";
            this.valuePanelCardAddress.ShowUnit = false;
            // The address panel is narrower (204 against 384 and 398) than the other two panels.
            this.valuePanelCardAddress.Size = new System.Drawing.Size(204, 24);
            this.valuePanelCardAddress.TabIndex = 2;
            this.valuePanelCardAddress.TabStop = false;
            this.valuePanelCardAddress.UnitWidth = 40;
            this.valuePanelCardAddress.ValueText = "";
            // 
            // valuePanelCardName
            // 
            this.valuePanelCardName.LabelText = "valuePanelCardName";
            this.valuePanelCardName.LabelWidth = 144;
            this.valuePanelCardName.LinkedVar = null;
            // No Editable assignment here, so the name panel keeps the panel's own default, unlike
            // the type and address panels.
            this.valuePanelCardName.Location = new System.Drawing.Point(8, 40);
            this.valuePanelCardName.MaxValue = 0;
            this.valuePanelCardName.MinValue = 0;
            this.valuePanelCardName.Name = "valuePanelCardName";
            this.valuePanelCardName.Size = new System.Drawing.Size(398, 24);
            this.valuePanelCardName.TabIndex = 1;
            this.valuePanelCardName.UnitWidth = 10;
            this.valuePanelCardName.ValueText = "";
            this.valuePanelCardName.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.valuePanelCardName.ValueTranslate = false;
            // 
            // cardPicture
            // 
            this.cardPicture.BackColor = System.Drawing.Color.White;
            this.cardPicture.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cardPicture.HelpInfo.Events.MouseDownEvent = true;
            // Sits just below the 96-pixel-high info box; derived cards place their own content
            // beside it, starting at the same y of 100.
            this.cardPicture.Location = new System.Drawing.Point(8, 100);
            this.cardPicture.Name = "cardPicture";
            this.cardPicture.Size = new System.Drawing.Size(54, 225);
            this.cardPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.cardPicture.TabIndex = 3;
            this.cardPicture.TabStop = false;
            // 
            // BaseCard
            // 
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.cardPicture);
            this.Controls.Add(this.ghostBoxDefaultInfo);
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "BaseCard";
            // The designer size; the shown layout code does not use it, and derived cards size
            // themselves from their actual client area.
            this.Size = new System.Drawing.Size(1085, 569);
            this.ghostBoxDefaultInfo.ResumeLayout(false);
            this.ResumeLayout(false);

    }
    #endregion
  }
}
