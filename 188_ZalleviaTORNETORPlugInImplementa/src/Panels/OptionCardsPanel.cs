/*
 * Builds one tab per configured option card on a tabbed CMXR main page. Each tab's page type is
 * chosen from the card's type value, and each page gets an OptionCardConfiguration that wraps that
 * card's variable. InitSP subscribes to the option cards' InitFinished event and to language
 * changes, then calls UpdateCards. After that, each InitFinished rebuilds all tabs and each
 * language change retitles the card tabs. CleanupSP removes both handlers, so the two methods must
 * stay paired. When the card list is empty, a single NoCardsPanel tab is shown instead.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Panels
{
  using System;
  using System.ComponentModel;
  using System.Drawing;
  using System.Windows.Forms;
  
  using Cards;

  using Zallevia.TORNETOR.PlugInBase;
  using Zallevia.TORNETOR.PlugInBase.Drives.CopyPaste;
  using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
  using Zallevia.TORNETOR.PlugInImplementation.CMXR;
  using Zallevia.EditorSDK.Data;

  /// <summary>
  /// This mainpage shows a tabbed editor for each automatically detected option card.
  /// </summary>
  public class OptionCardsPanel : TabableCmxrMainPage
  {
    #region Constructor

    /// <summary>
    /// Constructor
    /// </summary>
    public OptionCardsPanel()
    {
      this.InitializeComponent();
    }
    #endregion

    #region Virtual Methods

    /// <summary>
    /// Initialize the page.
    /// </summary>
    protected override void InitSP()
    {
      base.InitSP();

      // Track card initialization state and translation change.
      this.AddTabPage(Translations.OptionCardsNoCardsTitle.ID, typeof(NoCardsPanel));
      // Both subscriptions are undone in CleanupSP. Adding one here without removing it there
      // would keep the page reachable from the event source and let its handler run after cleanup.
      Params.Cmxr.Configuration.OptionCards.GetVar().InitFinished += OptionCards_InitFinished;
      this.ServiceProvider.TransTable.LanguageChanged += this.TransTable_LanguageChanged;

      // Builds the tabs for the cards known now; later changes arrive through
      // OptionCards_InitFinished.
      this.UpdateCards();
    }

    /// <summary>
    /// Clean up page.
    /// </summary>
    protected override void CleanupSP()
    {
      Params.Cmxr.Configuration.OptionCards.GetVar().InitFinished -= OptionCards_InitFinished;
      this.ServiceProvider.TransTable.LanguageChanged -= this.TransTable_LanguageChanged;

      base.CleanupSP();
    }
    /// <summary>
    /// Called when deselecting this <see cref="CmxrMainPage"/>.
    /// </summary>
    public override void OnDeselection()
    {
      PlugInServiceProvider PIServiceProvider = this.ServiceProvider as PlugInServiceProvider;
      if ((PIServiceProvider != null) && (PIServiceProvider.VariableValueChanged == true))
      {
      } // end if
        
      base.OnDeselection();
    }
    #endregion

    #region Livecycle

    /// <summary>
    /// Init cards after card property initialization change.
    /// </summary>
    private void OptionCards_InitFinished(object sender, EventArgs e)
    {
      // Card initialization may change the number or types of cards, so the whole tab set is
      // rebuilt rather than patched.
      this.UpdateCards();
    }

    /// <summary>
    /// Updated translations after current language change.
    /// </summary>
    private void TransTable_LanguageChanged(object sender, EventArgs e)
    {
      // Only the titles depend on language, so the tab pages themselves are kept.
      this.UpdateTranslations();
    }

    #endregion

    #region Overrides

    /// <summary>
    /// Get the copyable variables.
    /// </summary>
    /// <returns>All copyable variables.</returns>
    public override Zallevia.TORNETOR.PlugInBase.Drives.CopyPaste.CopyPasteVariable[] GetCopyVariables()
    {
      // This page offers no variables for copying and returns null rather than an empty array.
      return null;
    }

    /// <summary>
    /// Paste variables.
    /// </summary>
    /// <param name="pastedVariables">Variables to be pasted.</param>
    public override void PasteVariables(Zallevia.TORNETOR.PlugInBase.Drives.CopyPaste.CopyPasteVariable[] pastedVariables)
    {
    }
    #endregion

    #region Dispose Methods

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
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

    #region Functions

    /// <summary>
    /// Update the cards.
    /// </summary>
    private void UpdateCards()
    {
      // Starting from an empty tab set means repeated calls never duplicate tabs.
      this.RemoveAllTabPages();

      // The translated prefix is read once and reused for every tab title.
      string i_TabPageTitlePrefix = Translations.OptionCardsCardIdentifier.TranslatedMsg;

      // Repopulate card tabs
      CMXRC2VarsT.CmxrT.ConfigurationT.IOptionCardsT i_OptionCards = Params.Cmxr.Configuration.OptionCards;
      
      for (int i=0; i< i_OptionCards.GetCount(); ++i)
      {
        // Each tab gets its own configuration wrapping the card variable at the same index, and
        // AddTabPage hands it to the created page.
        OptionCardConfiguration i_Configuration = new OptionCardConfiguration(i_OptionCards[i]);
        // The if chain below maps the card type to a page type. The four digital I/O types share
        // IoCard, and A4E4AV and A4EV share AnalogVoltageCard. Each other listed type has its own
        // page, and any unlisted type falls back to BaseCard, so every card still gets a tab.
        Type i_PageType;
        // Factory
        if ((CMXRC2VarsT.OptionCardTypeEnum.D8E8ANP2 == i_OptionCards[i].Type.Value) ||
            (CMXRC2VarsT.OptionCardTypeEnum.D16E == i_OptionCards[i].Type.Value) ||
            (CMXRC2VarsT.OptionCardTypeEnum.D14A2 == i_OptionCards[i].Type.Value) ||
            (CMXRC2VarsT.OptionCardTypeEnum.D6E8APN2 == i_OptionCards[i].Type.Value))
        {
          i_PageType = typeof(IoCard);
        }
        else if (CMXRC2VarsT.OptionCardTypeEnum.FPBSV0 == i_OptionCards[i].Type.Value)
        {
          i_PageType = typeof(ProfibusCard);
        }
        else if ((CMXRC2VarsT.OptionCardTypeEnum.A4E4AV == i_OptionCards[i].Type.Value) ||
                 (CMXRC2VarsT.OptionCardTypeEnum.A4EV == i_OptionCards[i].Type.Value))
        {
          i_PageType = typeof(AnalogVoltageCard);
        }
        else if (CMXRC2VarsT.OptionCardTypeEnum.A4AV == i_OptionCards[i].Type.Value)
        {
          i_PageType = typeof(AnalogVoltageA4AV);
        }
        else if (CMXRC2VarsT.OptionCardTypeEnum.A4E4AA == i_OptionCards[i].Type.Value)
        {
          i_PageType = typeof(AnalogCurrentCard);
        }
        else if (CMXRC2VarsT.OptionCardTypeEnum.C2G2 == i_OptionCards[i].Type.Value)
        {
          i_PageType = typeof(EncoderCard);
        }
        else if (CMXRC2VarsT.OptionCardTypeEnum.E4ETP1 == i_OptionCards[i].Type.Value)
        {
          i_PageType = typeof(TemperatureCardP1);
        }
        else if (CMXRC2VarsT.OptionCardTypeEnum.E6ETP2 == i_OptionCards[i].Type.Value)
        {
          i_PageType = typeof(TemperatureCardP2);
        }
        else if (CMXRC2VarsT.OptionCardTypeEnum.FPBV0 == i_OptionCards[i].Type.Value)
        {
          i_PageType = typeof(ProfibusMasterCard);
        }
        else
        {
          i_PageType = typeof(BaseCard);
        }

        // Titles are numbered from 1. If the prefix translates to Card, index 0 becomes Card 1 and
        // index 2 becomes Card 3.
        this.AddTabPage(i_TabPageTitlePrefix + " " + (i + 1), i_PageType, i_Configuration);
      } // end for

      // With no cards the loop adds nothing, so one untitled NoCardsPanel tab keeps the page from
      // being empty.
      if (i_OptionCards.GetCount() == 0)
      {
        this.AddTabPage(String.Empty, typeof(NoCardsPanel));
      }
    }

    /// <summary>
    /// Update tab page title translation.
    /// </summary>
    private void UpdateTranslations()
    {
      // The prefix is looked up again because the language has just changed.
      string i_TabPageTitlePrefix = this.ServiceProvider.TransTable.Translate(Translations.OptionCardsCardIdentifier.ID);

      CMXRC2VarsT.CmxrT.ConfigurationT.IOptionCardsT i_OptionCards = Params.Cmxr.Configuration.OptionCards;

      // This relies on tab i holding card i, as UpdateCards added them. With no cards the loop
      // does nothing, and the NoCardsPanel tab keeps its empty title.
      for (int i = 0; i < i_OptionCards.GetCount(); ++i)
      {
        this.SetTitleTranslationKey(i, i_TabPageTitlePrefix + " " + (i + 1));
      }
    }

    #endregion

    #region Designer Methods

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Only the panel's name and size are set here; all tabs are added at runtime by InitSP and
    /// UpdateCards.
    /// </summary>
    private void InitializeComponent()
    {
      this.SuspendLayout();
      // 
      // OptionCardsPanel
      // 
      this.HelpInfo.Bookmark = "";
      this.HelpInfo.HelpFile = null;
      this.Name = "OptionCardsPanel";
      this.Size = new System.Drawing.Size(1202, 763);
      this.ResumeLayout(false);

    }

    #endregion
  }
}
namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Panels
{
  using System;
  using System.ComponentModel;

  using Zallevia.TORNETOR.PlugInBase;
  using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
  using Zallevia.EditorSDK.Data;

  /// <summary>
  /// Specific configuration class holding card variables for a single tab.
  /// </summary>
  public class OptionCardConfiguration: DrivesMainPageConfiguration
  {
    /// <summary>
    /// The setter is private, so this is set only through the constructor.
    /// </summary>
    private CMXRC2VarsT.ITypeCardT m_CardVariable;

    /// <summary>
    /// The MainPage card.
    /// </summary>
    public CMXRC2VarsT.ITypeCardT CardVariable
    {
      get {return this.m_CardVariable;}
      private set
      {
        this.m_CardVariable = value;
      }
    }

    /// <summary>
    /// Wraps one card's variable so the tab page created for that card receives it.
    /// </summary>
    public OptionCardConfiguration(CMXRC2VarsT.ITypeCardT cardVariable)
    {
      this.CardVariable = cardVariable;
    }
  }
}
