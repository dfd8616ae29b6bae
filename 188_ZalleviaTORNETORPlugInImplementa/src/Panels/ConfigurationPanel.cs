/*
 * Shows the controller and twelve option-card slots as pictures with address boxes, driven by the
 * configuration's option card collection. InitSP binds the controls to configuration variables,
 * sets translation keys and help bookmarks, subscribes to the collection's InitFinished and the
 * controller interface's ValueChanged, then calls UpdateCards once; CleanupSP removes both
 * subscriptions. UpdateCards rebuilds each slot's image, mouse handlers and address binding, then
 * clamps the selection and refreshes the arrow and buttons. Hovering a card shows cardInfo next to
 * the mouse, and clicking a non-default card selects it for removal, which is sent as the
 * "RemoveOptionCard" command after confirmation.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;

using Zallevia.Common;
using Zallevia.EditorSDK.Collections;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Controllers;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.CopyPaste;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Controls;

using TextBox = Zallevia.EditorSDK.Forms.TextBox;
using Dialog = Zallevia.TORNETOR.PlugInBase.Drives.Dialog;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Panels
{
  public partial class ConfigurationPanel : CmxrMainPage
  {
    /// <summary>
    /// Upper bound for every slot loop and for the add button; the two slot lists below hold
    /// exactly this many controls, indexed by card position in the collection, so the collection
    /// must not grow past it.
    /// </summary>
    private const Int32 MaximumCardCount = 12;
    /// <summary>
    /// Slot picture boxes in slot order; a box's index in this list equals its card's index in the
    /// collection, which is how click and hover handlers find the card via IndexOf.
    /// </summary>
    private readonly ArrayList optionCards;
    /// <summary>
    /// Address text boxes, parallel to optionCards so the same index addresses the same slot.
    /// </summary>
    private readonly ArrayList cardAddresses;
    /// <summary>
    /// Index of the selected card slot, or -1 for none; it controls the arrow and whether the
    /// remove button is enabled.
    /// </summary>
    private Int32 selectedCardIndex = -1;
    /// <summary>
    /// One image per card type, owned by the panel and disposed in Dispose; UpdateCards looks up
    /// every card's type here, so a type without an entry cannot be shown.
    /// </summary>
    private readonly Dictionary<CMXRC2VarsT.OptionCardTypeEnum, Image> cardImages = new Dictionary<CMXRC2VarsT.OptionCardTypeEnum, Image> (16);

    public ConfigurationPanel ()
    {
      InitializeComponent ();
      HelpInfo.HelpFile = GetType ().Name;
      comboPanelOptionCardSelection.ComboBoxFilter = new OptionModuleComboBoxFilter ();
      // Adding goes through the "AddOptionCard" command bound to the button, while removal uses
      // the Click handler wired in the designer, because it must confirm first and pass the
      // selected index.
      buttonAddCard.Command = "AddOptionCard";
      // Resource names must match the embedded manifest names exactly, including namespace prefix
      // and file extension.
      controllerPictureBox.Image = LoadImageResource ( "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Controller.png");
      arrowPictureBox.Image = LoadImageResource ("Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Arrow.png");

      cardImages.Add ( CMXRC2VarsT.OptionCardTypeEnum.None, 
        LoadImageResource ("Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Cards.Small.Empty.png"));
      cardImages.Add ( CMXRC2VarsT.OptionCardTypeEnum.D16E, 
        LoadImageResource ("Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Cards.Small.CECX-D-16E.png"));
      cardImages.Add ( CMXRC2VarsT.OptionCardTypeEnum.D14A2, 
        LoadImageResource ("Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Cards.Small.CECX-D-14A-2.png"));
      cardImages.Add ( CMXRC2VarsT.OptionCardTypeEnum.D8E8ANP2, 
        LoadImageResource ("Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Cards.Small.CECX-D-8E8A-NP-2.png"));
      cardImages.Add ( CMXRC2VarsT.OptionCardTypeEnum.D6E8APN2, 
        LoadImageResource ("Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Cards.Small.CECX-D-6E8A-PN-2.png"));
      cardImages.Add ( CMXRC2VarsT.OptionCardTypeEnum.A4E4AA, 
        LoadImageResource ("Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Cards.Small.CECX-A-4E4A-A.png"));
      cardImages.Add ( CMXRC2VarsT.OptionCardTypeEnum.A4E4AV, 
        LoadImageResource ("Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Cards.Small.CECX-A-4E4A-V.png"));
      cardImages.Add ( CMXRC2VarsT.OptionCardTypeEnum.FPBSV0, 
        LoadImageResource ("Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Cards.Small.CECX-F-PB-S-V0.png"));
      cardImages.Add ( CMXRC2VarsT.OptionCardTypeEnum.C2G2, 
        LoadImageResource ("Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Cards.Small.CECX-C-2G2.png"));
      cardImages.Add ( CMXRC2VarsT.OptionCardTypeEnum.C2G1, 
        LoadImageResource ("Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Cards.Small.CECX-C-2G1.png"));
      cardImages.Add ( CMXRC2VarsT.OptionCardTypeEnum.E4ETP1, 
        LoadImageResource ("Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Cards.Small.CECX-E-4E-T-P1.png"));
      cardImages.Add ( CMXRC2VarsT.OptionCardTypeEnum.E6ETP2, 
        LoadImageResource ("Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Cards.Small.CECX-E-6E-T-P2.png"));
      cardImages.Add ( CMXRC2VarsT.OptionCardTypeEnum.FPBV0, 
        LoadImageResource ("Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Cards.Small.CECX-F-PB-V1.png"));
      cardImages.Add ( CMXRC2VarsT.OptionCardTypeEnum.A4EV, 
        LoadImageResource ("Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Cards.Small.CECX-A-4E-V.jpg"));
      cardImages.Add ( CMXRC2VarsT.OptionCardTypeEnum.A4AV, 
        LoadImageResource ("Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Cards.Small.CECX-A-4A-V.jpg"));

      optionCards = new ArrayList (MaximumCardCount)
        {
          card1PictureBox, card2PictureBox, card3PictureBox, card4PictureBox, card5PictureBox, card6PictureBox, 
          card7PictureBox, card8PictureBox, card9PictureBox, card10PictureBox, card11PictureBox, card12PictureBox
        };
      // Every slot shares one help bookmark, whatever card it holds.
      foreach (IndexedPictureBox cardPictureBox in optionCards)
      {
        cardPictureBox.HelpInfo.Bookmark = "Configuration_OptionCard";
      }

      cardAddresses = new ArrayList (MaximumCardCount)
        {
          textBoxCard1Address, textBoxCard2Address, textBoxCard3Address, textBoxCard4Address, textBoxCard5Address, textBoxCard6Address, 
          textBoxCard7Address, textBoxCard8Address, textBoxCard9Address, textBoxCard10Address, textBoxCard11Address, textBoxCard12Address
        };
      comboPanelControlInterface.ComboBoxFilter = new ControlInterfaceComboBoxFilter();
    }

    /// <summary>
    /// Reads the named manifest resource from this assembly and decodes it into an Image.
    /// </summary>
    private static Image LoadImageResource ( string embeddedResourceIdentifier )
    {
      var stream = Assembly.GetExecutingAssembly ().GetManifestResourceStream ( embeddedResourceIdentifier );
      return (Image.FromStream ( stream ));
    }

    /// <summary>
    /// Bindings and translation keys are set before the event subscriptions and the first
    /// UpdateCards, so the initial display reflects the current configuration values.
    /// </summary>
    protected override void InitSP()
    {
      base.InitSP();
      comboPanelOptionCardSelection.ValueVarLink = Params.Runtime.Gui.OptionCardSelection;      

      comboPanelControlInterface.ValueVarLink = Params.Cmxr.Configuration.ControllerInterface;

      checkBoxCodesys.CheckedVarLink = Params.Cmxr.Configuration.EnableCodesys;
      checkBoxCodesys.TranslationKey = Translations.ConfigurationControlInterfaceEnableCodesys.ID;

      groupBoxControllerOptions.TranslationKey = Translations.ConfigurationControllerOptions.ID;

      buttonAddCard.TranslationKey = Translations.ConfigurationAddCard.ID;
      buttonRemoveCard.TranslationKey = Translations.ConfigurationRemoveCard.ID;
      comboPanelOptionCardSelection.LabelTranslationKey = Translations.ConfigurationOptionCardSelection.ID;
      comboPanelControlInterface.LabelTranslationKey = Translations.ConfigurationControlInterface.ID;
      labelAddresses.TranslationKey = Translations.ConfigurationCardAddressings.ID;
      foreach (TextBox cardAddress in cardAddresses)
      {
        cardAddress.HelpInfo.Bookmark = Translations.ConfigurationCardAddressings.ID;        
      }
      controllerPictureBox.HelpInfo.Bookmark = "Configuration_Device";
      buttonAddCard.HelpInfo.Bookmark = Translations.ConfigurationAddCard.ID;
      buttonRemoveCard.HelpInfo.Bookmark = Translations.ConfigurationRemoveCard.ID;
      comboPanelOptionCardSelection.HelpInfo.Bookmark = Translations.ConfigurationOptionCardSelection.ID;
      comboPanelControlInterface.HelpInfo.Bookmark = Translations.ConfigurationControlInterface.ID;
      
      // Subscribes to the collection as a whole, so any re-initialisation rebuilds all slots at
      // once rather than tracking single cards.
      Params.Cmxr.Configuration.OptionCards.GetVar().InitFinished +=  OptionCards_InitFinished;
      Params.Cmxr.Configuration.ControllerInterface.ValueChanged += ControllerInterface_ValueChanged;
      UpdateCards();
      UpdateCodesysCheckbox ();
    }

    protected override void CleanupSP()
    {
      // Removes the same two handlers added in InitSP, so configuration changes no longer reach
      // this panel after cleanup.
      Params.Cmxr.Configuration.OptionCards.GetVar().InitFinished -=  OptionCards_InitFinished;
      Params.Cmxr.Configuration.ControllerInterface.ValueChanged -= ControllerInterface_ValueChanged;      
      base.CleanupSP();      
    }

    /// <summary>
    /// If the info popup is open its card index may now point at a different or changed card, so
    /// its bindings are refreshed along with the slots.
    /// </summary>
    private void OptionCards_InitFinished ( Object sender, EventArgs e )
    {
      UpdateCards ();
      if( cardInfo.Visible ) 
      {
        this.cardInfo.UpdateBindings (); 
      }
    }

    /// <summary>
    /// Card i of the collection goes to slot i; slots past the card count keep the empty image and
    /// lose their address binding.
    /// </summary>
    private void UpdateCards ()
    {
      var optionCards = Params.Cmxr.Configuration.OptionCards;

      // Detach picture box handlers
      Int32 i = 0;
      IndexedPictureBox cardPictureBox;
      // Detaching every handler first keeps repeated calls from stacking duplicate subscriptions,
      // because the loop below adds them again for occupied slots.
      for (; i < MaximumCardCount; i++ )
      {
        cardPictureBox = (IndexedPictureBox)this.optionCards[i];
        cardPictureBox.Click -= CardPictureBox_Click;
        cardPictureBox.MouseHover -= CardPictureBox_MouseEnter;
        cardPictureBox.MouseMove -= CardPictureBox_MouseMove;
        cardPictureBox.MouseLeave -= CardPictureBox_MouseLeave;
        cardPictureBox.Cursor = Cursors.Default;        
      }

      // With three cards, slots 3 to 11 (the fourth to the twelfth) get hidden address boxes and
      // the empty image.
      i = optionCards.GetCount();
      // Hide additional addresses (textbox, picturebox)
      for (; i < MaximumCardCount; i++)
      {
        ((TextBox) cardAddresses[i]).Visible = false;
        ((TextBox) cardAddresses[i]).ValueVar = null;
        cardPictureBox = (IndexedPictureBox) this.optionCards[i];
        cardPictureBox.Image = cardImages [CMXRC2VarsT.OptionCardTypeEnum.None];
      }

      Int32 cardIndex = 0;
      CMXRC2VarsT.OptionCardTypeEnum cardType;
      foreach (CMXRC2VarsT.ITypeCardT optionCard in optionCards)
      {
        cardType = optionCard.Type.Value;
        cardPictureBox = (IndexedPictureBox) this.optionCards[cardIndex];
        Image cardImage = cardImages[cardType];
        // Assigns the image only when the instance differs, leaving slots whose card type has not
        // changed untouched.
        if( cardPictureBox.Image != cardImage ) 
        {
          cardPictureBox.Image = cardImage;
        }
        cardPictureBox.MouseHover += CardPictureBox_MouseEnter;
        cardPictureBox.MouseMove += CardPictureBox_MouseMove;
        cardPictureBox.MouseLeave += CardPictureBox_MouseLeave;
        // Default cards still show hover info but get no click handler or hand cursor, so they can
        // never be selected and removed.
        if( ! optionCard.IsDefaultCard.Value ) 
        {
          cardPictureBox.Click += CardPictureBox_Click;
          cardPictureBox.Cursor = Cursors.Hand;          
        }                
        cardPictureBox.Visible = true;
        ((TextBox)cardAddresses[cardIndex]).ValueVarLink = optionCard.Address;
        // FPBS V0 and FPB V0 card have no address.
        ((TextBox)cardAddresses[cardIndex]).Visible = cardType != CMXRC2VarsT.OptionCardTypeEnum.FPBSV0 && cardType != CMXRC2VarsT.OptionCardTypeEnum.FPBV0;
        cardIndex++;
      }

      // Drops a selection that no longer points at a card: with selection 4 and a count of 4, 4 <
      // 5 resets it to -1, while a count of 5 keeps it.
      if (optionCards.GetCount() < selectedCardIndex + 1)
      {
        selectedCardIndex = -1;
      }

      UpdateCardSelection();
      UpdateButtons();
    }

    private void UpdateButtons()
    {
      CMXRC2VarsT.CmxrT.ConfigurationT.IOptionCardsT cardCollection = Params.Cmxr.Configuration.OptionCards;
      // Adding stays possible while fewer than twelve cards exist.
      buttonAddCard.Enabled = cardCollection.GetCount() < MaximumCardCount;
      buttonRemoveCard.Enabled = ( selectedCardIndex != -1 );
    }

    private void CardPictureBox_Click ( Object sender, EventArgs e )
    {
      // Only non-default cards have this handler, so the resulting index always refers to a
      // removable card.
      selectedCardIndex = optionCards.IndexOf((sender as IndexedPictureBox)); 
      UpdateCardSelection ();
      UpdateButtons ();
    }

    /// <summary>
    /// Fails on the first card whose address variable is not valid; an empty collection counts as
    /// valid.
    /// </summary>
    public override Boolean IsValid()
    {
      Boolean result = true;
      foreach ( CMXRC2VarsT.ITypeCardT optionCard in Params.Cmxr.Configuration.OptionCards )
      {
        if( ! optionCard.Address.Valid )
        {          
          result = false;
          break;
        } 
      }
      return result;
    }

    private void UpdateCardSelection ()
    {
      // With no selection the arrow is hidden and its old position is left as it was.
      if (selectedCardIndex < 0)
      {
        arrowPictureBox.Visible = false;
        return;
      }
      // Moves the arrow only horizontally, to the left edge of the selected slot, keeping its
      // designer Y below the cards.
      arrowPictureBox.Location = new Point(((Control)optionCards[selectedCardIndex]).Location.X, arrowPictureBox.Location.Y);
      arrowPictureBox.Visible = true;
    }

    /// <summary>
    /// Sends the current selectedCardIndex, which is never -1 here because the button is only
    /// enabled with a selection; the selection is rechecked when the collection's InitFinished
    /// triggers UpdateCards.
    /// </summary>
    private void removeCardButton_Click(object sender, EventArgs e)
    {
      DialogResult result = Dialog.MessageBox.Show(
        this, ServiceProvider, Translations.ConfigurationRemoveOptionCardWarningText.ID,
        Translations.ConfigurationRemoveOptionCardWarningTitle.ID, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning
      );
      if (result == DialogResult.OK)
      {
        ServiceProvider.SendCommand ("RemoveOptionCard", new CommandEventArgs (selectedCardIndex));
      }
    }

    /// <summary>
    /// A changed controller interface clears the selection and re-evaluates the buttons and the
    /// Codesys checkbox.
    /// </summary>
    private void ControllerInterface_ValueChanged ( Object sender, EventArgs e )
    {
      selectedCardIndex = -1;
      UpdateCardSelection ();
      UpdateButtons ();      
      UpdateCodesysCheckbox ();
    }


    private void UpdateCodesysCheckbox ()
    {
      // The checkbox is disabled while the controller interface itself is Codesys.
      checkBoxCodesys.Enabled = ! ( Params.Cmxr.Configuration.ControllerInterface.Value == 
        CMXRC2VarsT.ControllerInterfaceEnum.Codesys ); 
    }

    /// <summary>
    /// Places cardInfo above and beside the cursor: with a client width of 1225, a width of 312 and
    /// mouse X of 1000, 1000 + 312 + 1 exceeds 1225, so X becomes 1000 - 312 - 1 = 687, and Y is
    /// the mouse Y minus 81 minus 1.
    /// </summary>
    private void SetCardInfoLocation ()
    {
      Point mouseLocation = PointToClient ( Control.MousePosition );      
      Boolean fitRight = mouseLocation.X + cardInfo.Width + 1 <= this.ClientSize.Width;
      var infoLocation = 
        new Point
        {
          X = fitRight ? mouseLocation.X + 1 : mouseLocation.X - cardInfo.Width - 1,
          Y = mouseLocation.Y - cardInfo.Height - 1
        };
      cardInfo.Location = infoLocation;
    }

    /// <summary>
    /// Attached to MouseHover, so the popup appears only after the pointer rests on a card; it is
    /// positioned first, then pointed at the hovered card's index.
    /// </summary>
    private void CardPictureBox_MouseEnter ( Object sender, EventArgs e )
    {
      SetCardInfoLocation ();
      cardInfo.CardArrayIndex = optionCards.IndexOf ( sender );
      cardInfo.Visible = true;
    }

    /// <summary>
    /// Hides the popup as soon as the pointer leaves any card slot.
    /// </summary>
    private void CardPictureBox_MouseLeave ( Object sender, EventArgs e )
    {
      cardInfo.Visible = false;
    }

    private void CardPictureBox_MouseMove ( Object sender, MouseEventArgs e )
    {
      // Follows the mouse only while the popup is shown, that is, after the hover fired.
      if( cardInfo.Visible ) 
      {
        SetCardInfoLocation ();
      }
    }

    public override CopyPasteVariable[] GetCopyVariables()
    {
      // Returns null, so this page offers nothing to copy.
      return null; 
    }

    public override void PasteVariables(CopyPasteVariable[] pastedVariables)
    {
      // Nothing to do here
    }


    /// <summary>
    /// Besides the designer container, disposes every image in the card image dictionary and
    /// empties it.
    /// </summary>
    protected override void Dispose ( Boolean disposing )
    {
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose ();
        }
        foreach (Image cardImage in cardImages.Values) 
        {
          cardImage.Dispose ();
        }
        cardImages.Clear ();
      }
      base.Dispose ( disposing );
    }
  }
}
