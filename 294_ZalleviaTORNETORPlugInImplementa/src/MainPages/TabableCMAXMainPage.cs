/*
 * A main page that hosts one InternalTabablePage filling its area and hands selection, validation,
 * error display, copy/paste and tab navigation calls on to it. Pages added through AddTabPage are
 * created by the inner control and also recorded here, so the communication adapter and the PNU
 * item collection can be built from all of them. A tree node assigned to this page is passed on to
 * the inner control. The constructor runs InitializeComponent first, so the inner control exists
 * before any member uses it.
 */
#region U S I N G S

using Zallevia.TORNETOR.PlugInBase.Drives.CopyPaste;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes;

#endregion

#region N A M E S P A C E

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.MainPages
{
  #region T A B A B L E   C M A X   M A I N   P A G E

  /// <summary>
  ///   Draws a tab page containing multiple CMAX main pages.
  /// </summary>
  public class TabableCMAXMainPage : CMAXMainPage, IPageTabable
  {
    #region P R I V A T E   D A T A

    private System.ComponentModel.IContainer components = null;
    /// <summary>
    /// Holds each TabablePage returned by AddTabPage, in the order added; only CommunicationAdapter
    /// and TabPagesPNUItems read it.
    /// </summary>
    private ArrayList tabPages;
    private InternalTabablePage internalTabablePage;

    #endregion

    #region C O N S T R U C T

    public TabableCMAXMainPage()
    {
      InitializeComponent();
      tabPages = new ArrayList();
    }

    #endregion

    #region I M P L E M E N T A T I O N   O F   I P A G E   T A B A B L E

    public DrivesMainPage CurrentPage
    {
      get
      {
        // Returns whichever page the inner control currently has selected.
        return internalTabablePage.CurrentPage;
      }
    }

    #region O V E R R I D E S   O F   M A I N   P A G E

    public override void OnSelection()
    {
      internalTabablePage.OnSelection();
    }

    public override void OnDeselection()
    {
      internalTabablePage.OnDeselection();
    }

    protected override DrivesTreeNode TreeNode
    {
      get
      {
        return base.TreeNode;
      }
      // The value is stored on the base page and then given to the inner control as its external
      // node; the getter reads only the base value.
      set
      {
        // setting the treenode to the main page
        base.TreeNode = value;

        // setting the treenode to the contained page
        internalTabablePage.ExternalTreeNode = value;
      }
    }

    public override CommunicationAdapter CommunicationAdapter
    {
      get
      {
        // Translation key, transfer methods, synchronisation units and the invisibility flag all
        // come from the inner page's adapter, not from the tab pages.
        CommunicationAdapter adapter = internalTabablePage.CommunicationAdapter;

        // False when no tab pages were added or none has a CMAX adapter with the commissioning
        // flag set.
        bool commissioningBit = false;
        foreach (TabableDrivesMainPage.TabablePage tabPage in this.tabPages)
        {
          if ((tabPage.Page.CommunicationAdapter) is CMAXCommunicationAdapter)
          {
            commissioningBit = ((CMAXCommunicationAdapter)(tabPage.Page.CommunicationAdapter)).IsCommissioningParameter;
          }

          // Stops at the first page whose flag is true; for pages A (other adapter), B (CMAX,
          // false), C (CMAX, true) the result is true at C.
          if (commissioningBit)
          {
            break;
          }
        }

        // A new adapter is constructed on every read, combining the inner settings with the
        // commissioning flag found above.
        CommunicationAdapter commA = new CMAXCommunicationAdapter(
          adapter.TranslationKey, adapter.GetUploadMethods(), adapter.GetDownloadMethods(),
          adapter.GetSynchronisationUnits(), adapter.DisableWhenTabPageInvisible,
          commissioningBit);

        return commA;
      }
    }

    public override bool IsValid()
    {
      return internalTabablePage.IsValid();
    }

    public override CopyPasteVariable[] GetCopyVariables()
    {
      return internalTabablePage.GetCopyVariables();
    }

    public override bool IsPastePossible(CopyPasteVariable[] pastedVariables)
    {
      return internalTabablePage.IsPastePossible(pastedVariables);
    }

    public override void OnShowError()
    {
      internalTabablePage.OnShowError();
    }

    public override bool IsCopyPossible()
    {
      return internalTabablePage.IsCopyPossible();
    }

    public override void PasteVariables(CopyPasteVariable[] pastedVariables)
    {
      internalTabablePage.PasteVariables(pastedVariables);
    }

    #endregion
    #endregion

    #region P R O T E C T E D   D A T A

    /// <summary>
    /// Only pages added through this method are tracked in tabPages and so count for the adapter
    /// and PNU items.
    /// </summary>
    protected TabableDrivesMainPage.TabablePage AddTabPage(string titleTranslationKey, Type mainPageType)
    {
      TabableDrivesMainPage.TabablePage newPage = internalTabablePage.AddTabPage(titleTranslationKey, mainPageType);
      tabPages.Add(newPage);
      return newPage;
    }

    protected Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.PNU.PNUItemCollection TabPagesPNUItems
    {
      get
      {
        // A fresh collection is built on each read; pages not implementing IPNUExportable are
        // skipped and items are appended in tab order.
        Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.PNU.PNUItemCollection _PNUItems = new Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.PNU.PNUItemCollection();
        foreach (TabableDrivesMainPage.TabablePage _tabPage in this.tabPages)
        {
          if (_tabPage.Page is Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.PNU.IPNUExportable)
          {
            Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.PNU.IPNUExportable readPage = (Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.PNU.IPNUExportable)_tabPage.Page;
            _PNUItems.AddRange(readPage.PNUItems);
          }
        }
        return _PNUItems;
      }
    }

    #endregion

    #region E V E N T   M E T H O D S

    /// <summary>
    /// The navigation methods below move or query the selection of the inner control only.
    /// </summary>
    public void PreviousTab()
    {
      internalTabablePage.PreviousTab();
    }

    public void SelectLastTab()
    {
      internalTabablePage.SelectLastTab();
    }

    public bool IsLastTab()
    {
      return internalTabablePage.IsLastTab();
    }

    public bool IsFirstTab()
    {
      return internalTabablePage.IsFirstTab();
    }

    public void NextTab()
    {
      internalTabablePage.NextTab();
    }

    public void SelectFirstTab()
    {
      internalTabablePage.SelectFirstTab();
    }

    #endregion

    #region C L E A N   U P

    /// <summary>
    /// Only the components container is disposed here; the inner control is a child in Controls and
    /// is disposed with the base control.
    /// </summary>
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

    #endregion

    #region I N I T I A L I Z E   C O M P O N E N T

    /// <summary>
    ///   This method initializes all controls used by the main page.
    /// </summary>
    private void InitializeComponent()
    {
      //------------------------------------------------------------------------
      // set up the tabulator control

      internalTabablePage = new InternalTabablePage();

      this.SuspendLayout();
      //
      // internalTabablePage
      //
      internalTabablePage.AutoScroll = true;
      internalTabablePage.Command = null;
      internalTabablePage.Dock = System.Windows.Forms.DockStyle.Fill;
      internalTabablePage.HelpInfo.Bookmark = "";
      internalTabablePage.HelpInfo.HelpFile = null;
      internalTabablePage.LinkedVar = null;
      internalTabablePage.Location = new System.Drawing.Point(0, 22);
      internalTabablePage.Name = "internalTabablePage";
      internalTabablePage.Size = new System.Drawing.Size(997, 729);
      internalTabablePage.TabIndex = 34;
      //
      // TabableCMAXMainPage
      //
      this.Controls.Add(this.internalTabablePage);
      this.HelpInfo.Bookmark = "";
      this.HelpInfo.HelpFile = null;
      this.Name = "TabableCMAXMainPage";
      this.Size = new System.Drawing.Size(997, 751);
      this.Controls.SetChildIndex(this.internalTabablePage, 0);
      this.ResumeLayout(false);
    }

    #endregion
  }

  #endregion
}

#endregion
