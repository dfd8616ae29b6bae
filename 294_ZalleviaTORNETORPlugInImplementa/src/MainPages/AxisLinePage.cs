/*
 * A WinForms page for one axis that shows the axis name in a value panel, the system of units in a
 * combo panel, and a reset button. InitSP sets the translation keys and binds each control to the
 * parameters of the axis chosen by AxisIndex. CommunicationAdapter synchronises only the name
 * panel, using the inherited upload and download method names. IsValid checks the axis name's
 * Valid flag before running the base checks.
 */
#region Using Directives
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zallevia.Common;
using Zallevia.TORNETOR.LinkedVariables;
using Zallevia.TORNETOR.LinkedVariables.UI;
using Zallevia.TORNETOR.PlugInBase.DCOM.CommunicationProtocoll;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase.Diagnostics;
using Zallevia.TORNETOR.PlugInBase.Generic.Communication;
using Zallevia.TORNETOR.PlugInBase.Threading;
using Zallevia.TORNETOR.PlugInBase.DataSerialization;
using Zallevia.TORNETOR.PlugInBase.Communication;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Filters;
using Zallevia.Common.Helpers;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.PNU;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.UI;
#endregion
namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.MainPages
{
  public class AxisLinePage : AxisMainPage, IPNUExportable
  {
    #region Fields
    #region WinForms Designer Controls
    private Zallevia.EditorSDK.Forms.ValuePanel vpName;
    private Zallevia.EditorSDK.Forms.GroupBox gbxAxisLine;
    private Zallevia.EditorSDK.Forms.GroupBox gbxMeasurements;
    private Zallevia.EditorSDK.Forms.ComboPanel cpSystemOfUnits;
    private Zallevia.EditorSDK.Forms.Button btnResetAxisData;
    private System.ComponentModel.IContainer components = null;
    #endregion
    #endregion

    #region Constructors
    public AxisLinePage()
    {
      // required for Windows Form Designer
      InitializeComponent();
      // propagate CMAX MainContextMenu
      this.ContextMenu = MainContextMenu;
      ResetVisible = false;
      HelpInfo.HelpFile = "AxisLinePage";
      HelpInfo.Bookmark = "AxisLinePage";
      vpName.HelpInfo.Bookmark = "AxisLinePageName";
      btnResetAxisData.HelpInfo.Bookmark = "AxisLinePageResetAxisData";
      cpSystemOfUnits.HelpInfo.Bookmark = "AxisLinePageSystemOfUnits";
    }
    #endregion

    #region Properties
    #region CommunicationAdapter
    public override CommunicationAdapter CommunicationAdapter
    {
      // A new adapter and synchronisation unit list are built on every read, so no adapter state
      // is kept between calls.
      get
      {
        // The list holds one unit, for vpName, so the system of units and the button are not
        // synchronised through this adapter.
        System.Collections.ArrayList lLintSynchronisationUnit = new System.Collections.ArrayList();
        lLintSynchronisationUnit.Add(new SynchronisationUnit(vpName));
        // ToArray(typeof(SynchronisationUnit)) yields a typed array, so the cast to
        // SynchronisationUnit[] succeeds.
        return new CommunicationAdapter(Translations.AxisLineNameX.ID, 
          new string[] { UploadMethod}, new string[] { DownloadMethod}, 
          (SynchronisationUnit[])lLintSynchronisationUnit.ToArray(typeof(SynchronisationUnit)));
      }
    }
    #endregion

    #endregion

    #region Methods
    #region InitSP
    protected override void InitSP()
    {
      // The base initialisation runs first, and the page's own keys and bindings are set after it.
      base.InitSP();
      InfoLabelTranslationKey = Translations.AxisLineInfoTitle.ID;
      gbxAxisLine.TranslationKey = Translations.AxisLineGroupBox.ID;
      vpName.LabelTranslationKey = Translations.AxisLineNameValuePanel.ID;
      btnResetAxisData.TranslationKey = Translations.AxisLineResetAxisDataButton.ID;
      gbxMeasurements.TranslationKey = Translations.AxisLineMeasurementsGroupBox.ID;
      cpSystemOfUnits.LabelTranslationKey = Translations.AxisLineSystemOfUnitsComboPanel.ID;

      // Both bindings read AxisIndex, so the derived page's AxisIndex must already return a valid
      // index when InitSP runs.
      vpName.ValueVarLink = 
        (Variable)Params.CMAX.Axis[AxisIndex].Name;
      cpSystemOfUnits.ValueVarLink = 
        (SimpleVar)Params.CMAX.Axis[AxisIndex].SystemOfMeasurement.SystemOfUnits;
      cpSystemOfUnits.ComboBoxFilter = new SystemOfUnitsFilter();
      // The combo's enabled state follows the device Offline status variable, while the button's
      // enabled state follows the plugin WriteAccess variable.
      cpSystemOfUnits.EnabledVarLink = Params.Drives.Device.Status.Offline;
      btnResetAxisData.Command = "ResetAxisDataCommand";
      btnResetAxisData.EnabledVarLink = Params.Drives.Plugin.Status.WriteAccess;
    }
    #endregion

    #region IsValid
    public override bool IsValid()
    {
      // This check short-circuits: an invalid name returns false without calling base.IsValid.
      if (Params.CMAX.Axis[AxisIndex].Name.Valid)
      {
        return base.IsValid();
      }
      return false;
    }

	#endregion

    #region IPNUConfigurable Members

    public virtual string PageTranslationKey
    {
      get { return "AxisLinePage"; }
    }

    /// <summary>
    /// This is a fixed value of 0 and does not depend on AxisIndex.
    /// </summary>
    public virtual int ExportNodeIndex
    {
      get { return 0; }
    }
    #endregion

    #region IPNUExportable Members

    public override PNUItemCollection PNUItems
    {
      // This returns null rather than an empty collection, so callers must handle null.
      get { return null; }
    }

    #endregion


    #region Dispose
    // Clean up any resources being used.
    protected override void Dispose(bool disposing)
    {
      // Owned components are disposed only on an explicit dispose, while base.Dispose is called in
      // both cases.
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
    #region InitializeComponent
    // Required method for Designer support - do not modify
    // the contents of this method with the code editor.
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.gbxAxisLine = new Zallevia.EditorSDK.Forms.GroupBox( this.components );
      this.btnResetAxisData = new Zallevia.EditorSDK.Forms.Button();
      this.vpName = new Zallevia.EditorSDK.Forms.ValuePanel();
      this.gbxMeasurements = new Zallevia.EditorSDK.Forms.GroupBox( this.components );
      this.cpSystemOfUnits = new Zallevia.EditorSDK.Forms.ComboPanel();
      this.gbxAxisLine.SuspendLayout();
      this.gbxMeasurements.SuspendLayout();
      this.SuspendLayout();
      // 
      // gbxAxisLine
      // 
      this.gbxAxisLine.ComponentsEnabled = true;
      this.gbxAxisLine.Controls.Add( this.btnResetAxisData );
      this.gbxAxisLine.Controls.Add( this.vpName );
      this.gbxAxisLine.Location = new System.Drawing.Point( 8, 32 );
      this.gbxAxisLine.Name = "gbxAxisLine";
      this.gbxAxisLine.Size = new System.Drawing.Size( 400, 80 );
      this.gbxAxisLine.TabIndex = 0;
      this.gbxAxisLine.TabStop = false;
      this.gbxAxisLine.TranslationKey = "";
      // 
      // btnResetAxisData
      // 
      this.btnResetAxisData.Command = null;
      this.btnResetAxisData.Location = new System.Drawing.Point( 208, 48 );
      this.btnResetAxisData.MouseDownCommand = null;
      this.btnResetAxisData.MouseUpCommand = null;
      this.btnResetAxisData.Name = "btnResetAxisData";
      this.btnResetAxisData.Size = new System.Drawing.Size( 168, 23 );
      this.btnResetAxisData.TabIndex = 2;
      this.btnResetAxisData.Text = "ResetAxisData";
      // 
      // vpName
      // 
      this.vpName.CausesValidation = false;
      this.vpName.Command = null;
      this.vpName.LabelText = "AxisLineName";
      this.vpName.LabelTranslationKey = "AxisLineName";
      this.vpName.LabelWidth = 168;
      this.vpName.LinkedVar = null;
      this.vpName.Location = new System.Drawing.Point( 8, 16 );
      this.vpName.MaxValue = 0;
      this.vpName.MinValue = 0;
      this.vpName.Name = "vpName";
      this.vpName.Size = new System.Drawing.Size( 382, 24 );
      this.vpName.TabIndex = 0;
      this.vpName.UnitWidth = 10;
      this.vpName.ValueText = "";
      this.vpName.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
      this.vpName.ValueTranslate = false;
      // 
      // gbxMeasurements
      // 
      this.gbxMeasurements.ComponentsEnabled = true;
      this.gbxMeasurements.Controls.Add( this.cpSystemOfUnits );
      this.gbxMeasurements.Location = new System.Drawing.Point( 8, 120 );
      this.gbxMeasurements.Name = "gbxMeasurements";
      this.gbxMeasurements.Size = new System.Drawing.Size( 400, 48 );
      this.gbxMeasurements.TabIndex = 1;
      this.gbxMeasurements.TabStop = false;
      this.gbxMeasurements.Text = "Measurements";
      this.gbxMeasurements.TranslationKey = null;
      // 
      // cpSystemOfUnits
      // 
      this.cpSystemOfUnits.ComboBoxFilter = null;
      this.cpSystemOfUnits.Command = null;
      this.cpSystemOfUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cpSystemOfUnits.LabelText = "System of Units:";
      this.cpSystemOfUnits.LabelWidth = 144;
      this.cpSystemOfUnits.LinkedVar = null;
      this.cpSystemOfUnits.Location = new System.Drawing.Point( 8, 16 );
      this.cpSystemOfUnits.Name = "cpSystemOfUnits";
      this.cpSystemOfUnits.SelectedIndex = -1;
      this.cpSystemOfUnits.SelectedItem = null;
      this.cpSystemOfUnits.SelectedValue = null;
      this.cpSystemOfUnits.Size = new System.Drawing.Size( 384, 24 );
      this.cpSystemOfUnits.TabIndex = 0;
      // 
      // AxisLinePage
      // 
      this.Controls.Add( this.gbxMeasurements );
      this.Controls.Add( this.gbxAxisLine );
      this.HelpInfo.Bookmark = "";
      this.HelpInfo.HelpFile = null;
      this.Name = "AxisLinePage";
      this.Size = new System.Drawing.Size( 998, 462 );
      this.Controls.SetChildIndex( this.gbxAxisLine, 0 );
      this.Controls.SetChildIndex( this.gbxMeasurements, 0 );
      this.gbxAxisLine.ResumeLayout( false );
      this.gbxMeasurements.ResumeLayout( false );
      this.ResumeLayout( false );
    } 
    #endregion
    #endregion
  }
}
