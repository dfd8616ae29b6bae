/*
 * Shows and edits one axis's position-control settings on an editor tab page: InitSP binds five
 * numeric value panels and three check boxes to variables under
 * Params.CMAX.Axis[AxisIndex].ControllerData.PositionControl. That axis's ExpertMode flag, flipped
 * by the Edit button, decides through UpdateControls whether the controls can be changed and
 * whether the Default button, the warning and the page reset are offered. The same variables feed
 * the communication adapter used for upload and download, the copy/paste list and the validity
 * check, and PNUItems lists fixed parameter numbers for export. OnSelection/OnDeselection and
 * InitSP/CleanupSP each attach and later detach event handlers in matching pairs.
 */
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;

using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.Common.Units;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.PNU;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes;
using Zallevia.TORNETOR.PlugInBase.Drives.CopyPaste;
using System.Windows.Forms;
using System;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using System.Globalization;
using System.Collections;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.MainPages
{
  /// <summary>
  /// Axis page that also implements IPNUExportable; everything it reads or writes is indexed by the
  /// inherited AxisIndex, so all bindings target the axis that index names.
  /// </summary>
  public class ControllerDataPositionPage
    : AxisMainPage, IPNUExportable
  {
    /// <summary>
    /// Group box that holds all the value panels, check boxes and their labels.
    /// </summary>
    private Zallevia.EditorSDK.Forms.GroupBox gbxPositionControl;
    /// <summary>
    /// The five value panels get their variable links, unit types and label keys in InitSP, not in
    /// the designer code, where LinkedVar is null.
    /// </summary>
    private ValuePanel vpPositionControlGainFactor;
    private ValuePanel vpPositionControlDampingFactor;
    private ValuePanel vpPositionControlFilterFactor;
    private ValuePanel vpPositionControlAttentionTime;
    private ValuePanel vpPositionControlPositioningTimeOut;
    /// <summary>
    /// The check boxes are bound through CheckedVarLink in InitSP and are enabled only while
    /// ExpertMode is true.
    /// </summary>
    private Zallevia.EditorSDK.Forms.CheckBox cbxPositionControlIdentificationOnlyStatic;
    private Zallevia.EditorSDK.Forms.CheckBox cbxPositionControlAdaptionDisabled;
    /// <summary>
    /// Runs the same reset command as ResetPage, and is visible only in expert mode.
    /// </summary>
    private Zallevia.EditorSDK.Forms.Button buttonDefault;
    /// <summary>
    /// Its click handler flips ExpertMode, and UpdateControls switches its caption between the
    /// enable-editing and disable-editing keys.
    /// </summary>
    private Zallevia.EditorSDK.Forms.Button buttonEdit;
    /// <summary>
    /// Shown only in expert mode.
    /// </summary>
    private WarningControl warningControl;
    /// <summary>
    /// The labels beside the check boxes use the same translation keys as the check boxes they
    /// describe.
    /// </summary>
    private Zallevia.EditorSDK.Forms.Label labelPositionControlAdaptionDisabled;
    private Zallevia.EditorSDK.Forms.Label labelPositionControlIdentificationOnlyStatic;
    private Zallevia.EditorSDK.Forms.Label labelPositionControlDeactivateStandstillControl;
    /// <summary>
    /// Always bound and copied, but handed to the communication adapter only when the device
    /// reports DeactivateStandstillControl support.
    /// </summary>
    private Zallevia.EditorSDK.Forms.CheckBox cbxPositionControlDeactivateStandstillControl;

    public ControllerDataPositionPage()
    {
      // Must run first, because the help bookmarks below dereference the designer-created controls
      // and would hit null references otherwise.
      this.InitializeComponent();
      this.ContextMenu = MainContextMenu;
      // Reset is shown but starts disabled; UpdateControls enables it later only when ExpertMode
      // is true.
      this.ResetVisible = true;
      this.ResetEnabled = false;

      this.HelpInfo.HelpFile = "ControllerDataPage";
      this.HelpInfo.Bookmark = "ControllerDataPositionPage";
      this.vpPositionControlGainFactor.HelpInfo.Bookmark = "ControllerDataPositionControlGainFactor";
      this.vpPositionControlDampingFactor.HelpInfo.Bookmark = "ControllerDataPositionControlDampingFactor";
      this.vpPositionControlFilterFactor.HelpInfo.Bookmark = "ControllerDataPositionControlFilterFactor";
      this.vpPositionControlAttentionTime.HelpInfo.Bookmark = "ControllerDataPositionControlAttentionTime";
      this.vpPositionControlPositioningTimeOut.HelpInfo.Bookmark = "ControllerDataPositionControlPositioningTimeOut";
      this.cbxPositionControlAdaptionDisabled.HelpInfo.Bookmark = "ControllerDataPositionControlAdaptionDisabled";
      this.cbxPositionControlIdentificationOnlyStatic.HelpInfo.Bookmark = "ControllerDataPositionControlIdentificationOnlyStatic";
      this.cbxPositionControlDeactivateStandstillControl.HelpInfo.Bookmark = "ControllerDataPositionControlDeactivateStandstillControl";
    }

    /// <summary>
    /// Builds a new adapter on each get, so a change in device support counts the next time the
    /// property is read.
    /// </summary>
    public override Zallevia.TORNETOR.PlugInBase.Drives.Communication.CommunicationAdapter CommunicationAdapter
    {
      get
      {
        ArrayList synchronisationUnits = new ArrayList();
        string[] tabPagePath = new string[] { Translations.ControllerDataName.ID, Translations.ControllerDataPositionControlTabPage.ID };
        // The value panels are wrapped with the tab-page path (controller data, then
        // position-control tab), while the check boxes use a plain SynchronisationUnit without
        // one.
        synchronisationUnits.Add(new SyncUnitExtended(vpPositionControlGainFactor, tabPagePath));
        synchronisationUnits.Add(new SyncUnitExtended(vpPositionControlDampingFactor, tabPagePath));
        synchronisationUnits.Add(new SyncUnitExtended(vpPositionControlFilterFactor, tabPagePath));
        synchronisationUnits.Add(new SyncUnitExtended(vpPositionControlAttentionTime, tabPagePath));
        synchronisationUnits.Add(new SyncUnitExtended(vpPositionControlPositioningTimeOut, tabPagePath));
        synchronisationUnits.Add(new SynchronisationUnit(cbxPositionControlAdaptionDisabled));
        synchronisationUnits.Add(new SynchronisationUnit(cbxPositionControlIdentificationOnlyStatic));
        // With support false, the adapter gets seven units instead of eight.
        if ( Params.Runtime.DeviceSupports.DeactivateStandstillControl.Value )
        {
          synchronisationUnits.Add(new SynchronisationUnit(cbxPositionControlDeactivateStandstillControl));
        }

        // ArrayList.ToArray(typeof(SynchronisationUnit)) needs every element to be assignable to
        // SynchronisationUnit, or it throws InvalidCastException.
        return new TabPageCommunicationAdapter(Translations.ControllerDataName.ID, Translations.ControllerDataPositionControlTabPage.ID, new string[] { UploadMethod }, new string[] { DownloadMethod }, (SynchronisationUnit[])synchronisationUnits.ToArray(typeof(SynchronisationUnit)), true, false);
      }
    }

    /// <summary>
    /// Checks, if ALL variables within the actual tab are valid.
    /// </summary>
    public override bool IsValid()
    {      
      // Short-circuits: if the PositionControl group's variable is invalid, the base checks are
      // skipped and false is returned.
      if ( !Params.CMAX.Axis[this.AxisIndex].ControllerData.PositionControl.GetVar().Valid )
      {
        return false;
      }
      
      return base.IsValid();
    }

    /// <summary>
    /// Subscribes after the base selection logic, so Adaption changes raise the hint only while
    /// this page is selected.
    /// </summary>
    public override void OnSelection()
    {
      base.OnSelection();
      ((Variable)this.Params.CMAX.Axis[this.AxisIndex].ControllerData.PositionControl.Adaption).ValueChanged += new EventHandler(this.Adaption_ValueChanged);
    }

    /// <summary>
    /// Unsubscribes with a new delegate instance, which works because C# delegate removal compares
    /// target and method; removing a handler that was never added is a no-op.
    /// </summary>
    public override void OnDeselection()
    {
      ((Variable)this.Params.CMAX.Axis[this.AxisIndex].ControllerData.PositionControl.Adaption).ValueChanged -= new EventHandler(this.Adaption_ValueChanged);
      base.OnDeselection();
    }

    /// <summary>
    /// Reset the parameterdata of the actual page
    /// </summary>
    protected override void ResetPage()
    {
      // The same command object is given to buttonDefault in InitSP, so the Default button and the
      // page reset have the same effect.
      this.ServiceProvider.SendCommand(CommandsManager.GetResetPageControllerDataPositionCommand(this.AxisIndex), CommandEventArgs.Empty);
    }

    #region Copy Paste
    
    /// <summary>
    /// Reads all eight variables, including DeactivateStandstillControl whatever the device
    /// supports, and formats each value with the current culture.
    /// </summary>
    public override CopyPasteVariable[] GetCopyVariables()
    {
      ArrayList list = new ArrayList();
      list.Add(new CopyPasteVariable(Params.CMAX.Axis[this.AxisIndex].ControllerData.PositionControl.GainFactor.FullName, Params.CMAX.Axis[this.AxisIndex].ControllerData.PositionControl.GainFactor.Value.ToString(CultureInfo.CurrentCulture)));
      list.Add(new CopyPasteVariable(Params.CMAX.Axis[this.AxisIndex].ControllerData.PositionControl.DampingFactor.FullName, Params.CMAX.Axis[this.AxisIndex].ControllerData.PositionControl.DampingFactor.Value.ToString(CultureInfo.CurrentCulture)));
      list.Add(new CopyPasteVariable(Params.CMAX.Axis[this.AxisIndex].ControllerData.PositionControl.FilterFactor.FullName, Params.CMAX.Axis[this.AxisIndex].ControllerData.PositionControl.FilterFactor.Value.ToString(CultureInfo.CurrentCulture)));
      list.Add(new CopyPasteVariable(Params.CMAX.Axis[this.AxisIndex].ControllerData.PositionControl.AttentionTime.FullName, Params.CMAX.Axis[this.AxisIndex].ControllerData.PositionControl.AttentionTime.Value.ToString(CultureInfo.CurrentCulture)));
      list.Add(new CopyPasteVariable(Params.CMAX.Axis[this.AxisIndex].ControllerData.PositionControl.PositioningTimeOut.FullName, Params.CMAX.Axis[this.AxisIndex].ControllerData.PositionControl.PositioningTimeOut.Value.ToString(CultureInfo.CurrentCulture)));
      list.Add(new CopyPasteVariable(Params.CMAX.Axis[this.AxisIndex].ControllerData.PositionControl.Adaption.FullName, Params.CMAX.Axis[this.AxisIndex].ControllerData.PositionControl.Adaption.Value.ToString(CultureInfo.CurrentCulture)));
      list.Add(new CopyPasteVariable(Params.CMAX.Axis[this.AxisIndex].ControllerData.PositionControl.Identification.OnlyStatic.FullName, Params.CMAX.Axis[this.AxisIndex].ControllerData.PositionControl.Identification.OnlyStatic.Value.ToString(CultureInfo.CurrentCulture)));
      list.Add(new CopyPasteVariable(Params.CMAX.Axis[this.AxisIndex].ControllerData.PositionControl.DeactivateStandstillControl.FullName, Params.CMAX.Axis[this.AxisIndex].ControllerData.PositionControl.DeactivateStandstillControl.Value.ToString(CultureInfo.CurrentCulture)));

      
      return (CopyPasteVariable[])list.ToArray(typeof(CopyPasteVariable));
    }

    /// <summary>
    /// Each pasted entry is written by its full name into ServiceProvider.GlobalVariables, with no
    /// filter to this page's variables; an empty array changes nothing.
    /// </summary>
    public override void PasteVariables(CopyPasteVariable[] pastedVariables)
    {
      foreach (CopyPasteVariable variable in pastedVariables)
      {
        this.ServiceProvider.GlobalVariables[variable.VariableName].Value = variable.VariableValue;
      }
    }

    #endregion

    protected override void InitSP()
    {
      // The base setup runs first; then translation keys, unit types and variable links are set
      // for the axis AxisIndex names at this moment.
      base.InitSP();
      this.gbxPositionControl.TranslationKey = Translations.ControllerDataControllerSettingsGroupBox.ID;
      this.vpPositionControlGainFactor.LabelTranslationKey = Translations.ControllerDataGainFactorValuePanel.ID;
      this.vpPositionControlDampingFactor.LabelTranslationKey = Translations.ControllerDataDampingFactorValuePanel.ID;
      this.vpPositionControlFilterFactor.LabelTranslationKey = Translations.ControllerDataFilterFactorValuePanel.ID;
      this.vpPositionControlAttentionTime.LabelTranslationKey = Translations.ControllerDataAttentionTimeValuePanel.ID;
      this.vpPositionControlPositioningTimeOut.LabelTranslationKey = Translations.ControllerDataPositioningTimeOutValuePanel.ID;
      this.labelPositionControlAdaptionDisabled.TranslationKey = Translations.ControllerDataAdaptionDisabledCheckBox.ID;
      this.labelPositionControlIdentificationOnlyStatic.TranslationKey = Translations.ControllerDataIdentificationOnlyStaticCheckBox.ID;
      this.labelPositionControlDeactivateStandstillControl.TranslationKey = Translations.ControllerDataDeactivateStandstillControlCheckBox.ID;
      this.cbxPositionControlAdaptionDisabled.TranslationKey = Translations.ControllerDataAdaptionDisabledCheckBox.ID;
      this.cbxPositionControlIdentificationOnlyStatic.TranslationKey = Translations.ControllerDataIdentificationOnlyStaticCheckBox.ID;
      this.cbxPositionControlDeactivateStandstillControl.TranslationKey = Translations.ControllerDataDeactivateStandstillControlCheckBox.ID;
      // Gain, damping and filter factors use the "Amplification" unit type; attention time and
      // positioning timeout use "Time".
      this.vpPositionControlGainFactor.UnitType = "Amplification";
      this.vpPositionControlDampingFactor.UnitType = "Amplification";
      this.vpPositionControlFilterFactor.UnitType = "Amplification";
      this.vpPositionControlAttentionTime.UnitType = "Time";
      this.vpPositionControlPositioningTimeOut.UnitType = "Time";
      this.buttonDefault.TranslationKey = Translations.ControllerDataDefaultValues.ID;
      this.warningControl.DangerousNameTranslationKey = Translations.ControllerDataWarningTextControllerParameter.ID;
      // These casts to Variable attach each control to its axis parameter, replacing the null
      // links left by InitializeComponent.
      this.vpPositionControlGainFactor.ValueVarLink =(Variable)Params.CMAX.Axis[AxisIndex].ControllerData.PositionControl.GainFactor;
      this.vpPositionControlDampingFactor.ValueVarLink =(Variable)Params.CMAX.Axis[AxisIndex].ControllerData.PositionControl.DampingFactor;
      this.vpPositionControlFilterFactor.ValueVarLink =(Variable)Params.CMAX.Axis[AxisIndex].ControllerData.PositionControl.FilterFactor;
      this.vpPositionControlAttentionTime.ValueVarLink =(Variable)Params.CMAX.Axis[AxisIndex].ControllerData.PositionControl.AttentionTime;
      this.vpPositionControlPositioningTimeOut.ValueVarLink =(Variable)Params.CMAX.Axis[AxisIndex].ControllerData.PositionControl.PositioningTimeOut;
      this.cbxPositionControlAdaptionDisabled.CheckedVarLink =(Variable)Params.CMAX.Axis[AxisIndex].ControllerData.PositionControl.Adaption;
      this.cbxPositionControlIdentificationOnlyStatic.CheckedVarLink =(Variable)Params.CMAX.Axis[AxisIndex].ControllerData.PositionControl.Identification.OnlyStatic;
      this.cbxPositionControlDeactivateStandstillControl.CheckedVarLink =(Variable)Params.CMAX.Axis[AxisIndex].ControllerData.PositionControl.DeactivateStandstillControl;

      this.buttonDefault.HelpInfo.Bookmark = this.buttonDefault.TranslationKey;
      this.buttonEdit.HelpInfo.Bookmark = Translations.ControllerDataEnableEditing.ID;
      this.buttonDefault.Command = CommandsManager.GetResetPageControllerDataPositionCommand(this.AxisIndex);
      // Applies the current ExpertMode state once the controls are bound, replacing the
      // ResetEnabled default from the constructor.
      this.UpdateControls();

      // enable PNU tooltip
      this.vpPositionControlGainFactor.MouseEnter += new System.EventHandler(this.PnuMouseEnter);
      this.vpPositionControlDampingFactor.MouseEnter += new System.EventHandler(this.PnuMouseEnter);
      this.vpPositionControlFilterFactor.MouseEnter += new System.EventHandler(this.PnuMouseEnter);
      this.vpPositionControlAttentionTime.MouseEnter += new System.EventHandler(this.PnuMouseEnter);
      this.vpPositionControlPositioningTimeOut.MouseEnter += new System.EventHandler(this.PnuMouseEnter);
    }

    protected override void CleanupSP()
    {
      // Detaches the same five tooltip handlers InitSP attached, before the base cleanup runs.
      this.vpPositionControlGainFactor.MouseEnter -= new System.EventHandler(this.PnuMouseEnter);
      this.vpPositionControlDampingFactor.MouseEnter -= new System.EventHandler(this.PnuMouseEnter);
      this.vpPositionControlFilterFactor.MouseEnter -= new System.EventHandler(this.PnuMouseEnter);
      this.vpPositionControlAttentionTime.MouseEnter -= new System.EventHandler(this.PnuMouseEnter);
      this.vpPositionControlPositioningTimeOut.MouseEnter -= new System.EventHandler(this.PnuMouseEnter);

      base.CleanupSP();
    }

    /// <summary>
    /// Drives the whole editing state from one flag. Example: ExpertMode false makes the panels
    /// read-only, disables the three check boxes, hides the Default button and the warning, shows
    /// the enable-editing caption and disables reset; true reverses each of these.
    /// </summary>
    private void UpdateControls()
    {
      bool visible = Params.CMAX.Axis[AxisIndex].ControllerData.PositionControl.ExpertMode.Value;
      this.vpPositionControlGainFactor.Editable = visible;
      this.vpPositionControlDampingFactor.Editable = visible;
      this.vpPositionControlFilterFactor.Editable = visible;
      this.vpPositionControlAttentionTime.Editable = visible;
      this.vpPositionControlPositioningTimeOut.Editable = visible;

      this.cbxPositionControlAdaptionDisabled.Enabled = visible;
      this.cbxPositionControlIdentificationOnlyStatic.Enabled = visible;
      this.cbxPositionControlDeactivateStandstillControl.Enabled = visible;
      this.buttonDefault.Visible = visible;
      this.warningControl.Visible = visible;

      if ( visible )
      {
        this.buttonEdit.TranslationKey = Translations.ControllerDataDisableEditing.ID;
        this.ResetEnabled = true;
      }
      else
      {
        this.buttonEdit.TranslationKey = Translations.ControllerDataEnableEditing.ID;
        this.ResetEnabled = false;
      }
    }

    #region Event handling
    /// <summary>
    /// Raised for every change of Adaption while the page is selected; a change during up- or
    /// download shows nothing, and a manual change shows the hint only when the new value is true.
    /// </summary>
    private void Adaption_ValueChanged(object sender, EventArgs e)
    {
      // Show hint only manual change by user
      if ( !Params.Runtime.Mode.UpOrDownloading.Value )
      {
        if (Params.CMAX.Axis[this.AxisIndex].ControllerData.PositionControl.Adaption.Value == true)
        {
          MessageBoxCommandEventArgs commandEventArgs = new MessageBoxCommandEventArgs(Translations.ControllerDataAdaptionDisabledMessageBoxMessage.ID, Translations.ControllerDataAdaptionDisabledMessageBoxTitle.ID, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
          // Sent as an asynchronous message-box command, so the handler returns without waiting
          // for the user.
          this.ServiceProvider.SendCommand("ShowMessageBoxAsyncCommand", (CommandEventArgs)commandEventArgs);
        }
      }
    }

    /// <summary>
    /// ExpertMode is not bound to the controls, so UpdateControls must be called after the flip for
    /// the page to reflect it.
    /// </summary>
    private void buttonEdit_Click(object sender, EventArgs e)
    {
      bool exprt = Params.CMAX.Axis[AxisIndex].ControllerData.PositionControl.ExpertMode.Value;
      Params.CMAX.Axis[AxisIndex].ControllerData.PositionControl.ExpertMode.Value = !exprt;

      this.UpdateControls();
    }
    #endregion

    #region Export PNU

    /// <summary>
    /// Fixed key and node index that this page reports through IPNUExportable.
    /// </summary>
    public string PageTranslationKey
    {
      get { return "ControllerDataPositionPage"; }
    }

    public int ExportNodeIndex
    {
      get { return 0; }
    }

    /// <summary>
    /// Built lazily on the first get and cached in pnuItems, so later reads return the same
    /// collection; it holds nine items, all with second argument 1, in the order added.
    /// </summary>
    public override PNUItemCollection PNUItems
    {
      get
      {
        if ( this.pnuItems == null )
        {
          this.pnuItems = new PNUItemCollection();
          PNUItem item;
          item = new PNUItem(1150, 1);
          this.pnuItems.Add(item);
          item = new PNUItem(1151, 1);
          this.pnuItems.Add(item);
          item = new PNUItem(1152, 1);
          this.pnuItems.Add(item);
          item = new PNUItem(1153, 1);
          this.pnuItems.Add(item);
          item = new PNUItem(1154, 1);
          this.pnuItems.Add(item);
          item = new PNUItem(1155, 1);
          this.pnuItems.Add(item);
          item = new PNUItem(1170, 1);
          this.pnuItems.Add(item);
          item = new PNUItem(1171, 1);
          this.pnuItems.Add(item);
          item = new PNUItem(1175, 1);
          this.pnuItems.Add(item);
        }
        return this.pnuItems;
      }
    }

    #endregion

    #region WindowsForms-Designer-Code

    /// <summary>
    /// Only gbxPositionControl is created with this container, so disposing the container reaches
    /// it through that registration.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Disposes the container only when called with disposing true, then always defers to the base.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if ( disposing )
      {
        if ( this.components != null )
        {
          this.components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout: creates the controls, nests the value panels, check boxes and labels in the
    /// group box, and sets positions, tab order, English label texts and "CD2" formats; variable
    /// links and translation keys are filled in later by InitSP.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.gbxPositionControl = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
      this.labelPositionControlDeactivateStandstillControl = new Zallevia.EditorSDK.Forms.Label();
      this.cbxPositionControlDeactivateStandstillControl = new Zallevia.EditorSDK.Forms.CheckBox();
      this.labelPositionControlIdentificationOnlyStatic = new Zallevia.EditorSDK.Forms.Label();
      this.labelPositionControlAdaptionDisabled = new Zallevia.EditorSDK.Forms.Label();
      this.cbxPositionControlIdentificationOnlyStatic = new Zallevia.EditorSDK.Forms.CheckBox();
      this.cbxPositionControlAdaptionDisabled = new Zallevia.EditorSDK.Forms.CheckBox();
      this.vpPositionControlPositioningTimeOut = new ValuePanel();
      this.vpPositionControlAttentionTime = new ValuePanel();
      this.vpPositionControlFilterFactor = new ValuePanel();
      this.vpPositionControlDampingFactor = new ValuePanel();
      this.vpPositionControlGainFactor = new ValuePanel();
      this.buttonDefault = new Zallevia.EditorSDK.Forms.Button();
      this.buttonEdit = new Zallevia.EditorSDK.Forms.Button();
      this.warningControl = new WarningControl();
      this.gbxPositionControl.SuspendLayout();
      this.SuspendLayout();
      // 
      // gbxPositionControl
      // 
      this.gbxPositionControl.ComponentsEnabled = true;
      this.gbxPositionControl.Controls.Add(this.labelPositionControlDeactivateStandstillControl);
      this.gbxPositionControl.Controls.Add(this.cbxPositionControlDeactivateStandstillControl);
      this.gbxPositionControl.Controls.Add(this.labelPositionControlIdentificationOnlyStatic);
      this.gbxPositionControl.Controls.Add(this.labelPositionControlAdaptionDisabled);
      this.gbxPositionControl.Controls.Add(this.cbxPositionControlIdentificationOnlyStatic);
      this.gbxPositionControl.Controls.Add(this.cbxPositionControlAdaptionDisabled);
      this.gbxPositionControl.Controls.Add(this.vpPositionControlPositioningTimeOut);
      this.gbxPositionControl.Controls.Add(this.vpPositionControlAttentionTime);
      this.gbxPositionControl.Controls.Add(this.vpPositionControlFilterFactor);
      this.gbxPositionControl.Controls.Add(this.vpPositionControlDampingFactor);
      this.gbxPositionControl.Controls.Add(this.vpPositionControlGainFactor);
      this.gbxPositionControl.Location = new System.Drawing.Point(8, 8);
      this.gbxPositionControl.Name = "gbxPositionControl";
      this.gbxPositionControl.Size = new System.Drawing.Size(496, 228);
      this.gbxPositionControl.TabIndex = 0;
      this.gbxPositionControl.TabStop = false;
      this.gbxPositionControl.Text = "Controller settings";
      this.gbxPositionControl.TranslationKey = null;
      // 
      // labelPositionControlDeactivateStandstillControl
      // 
      this.labelPositionControlDeactivateStandstillControl.DisplayFormat.ReadOnly = false;
      this.labelPositionControlDeactivateStandstillControl.Location = new System.Drawing.Point(8, 193);
      this.labelPositionControlDeactivateStandstillControl.Name = "labelPositionControlDeactivateStandstillControl";
      this.labelPositionControlDeactivateStandstillControl.Size = new System.Drawing.Size(216, 23);
      this.labelPositionControlDeactivateStandstillControl.TabIndex = 10;
      this.labelPositionControlDeactivateStandstillControl.Text = "Deactivate standstill control:";
      this.labelPositionControlDeactivateStandstillControl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.labelPositionControlDeactivateStandstillControl.TextVarLink = null;
      // 
      // cbxPositionControlDeactivateStandstillControl
      // 
      this.cbxPositionControlDeactivateStandstillControl.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.cbxPositionControlDeactivateStandstillControl.CheckedVarLink = null;
      this.cbxPositionControlDeactivateStandstillControl.HelpInfo.Bookmark = "TORNETORControlCheckBox";
      this.cbxPositionControlDeactivateStandstillControl.Location = new System.Drawing.Point(8, 193);
      this.cbxPositionControlDeactivateStandstillControl.Name = "cbxPositionControlDeactivateStandstillControl";
      this.cbxPositionControlDeactivateStandstillControl.Size = new System.Drawing.Size(242, 24);
      this.cbxPositionControlDeactivateStandstillControl.TabIndex = 9;
      this.cbxPositionControlDeactivateStandstillControl.Text = "Identification only static:";
      // 
      // labelPositionControlIdentificationOnlyStatic
      // 
      this.labelPositionControlIdentificationOnlyStatic.DisplayFormat.ReadOnly = false;
      this.labelPositionControlIdentificationOnlyStatic.Location = new System.Drawing.Point(8, 166);
      this.labelPositionControlIdentificationOnlyStatic.Name = "labelPositionControlIdentificationOnlyStatic";
      this.labelPositionControlIdentificationOnlyStatic.Size = new System.Drawing.Size(216, 23);
      this.labelPositionControlIdentificationOnlyStatic.TabIndex = 8;
      this.labelPositionControlIdentificationOnlyStatic.Text = "Identification only static:";
      this.labelPositionControlIdentificationOnlyStatic.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.labelPositionControlIdentificationOnlyStatic.TextVarLink = null;
      // 
      // labelPositionControlAdaptionDisabled
      // 
      this.labelPositionControlAdaptionDisabled.DisplayFormat.ReadOnly = false;
      this.labelPositionControlAdaptionDisabled.Location = new System.Drawing.Point(8, 141);
      this.labelPositionControlAdaptionDisabled.Name = "labelPositionControlAdaptionDisabled";
      this.labelPositionControlAdaptionDisabled.Size = new System.Drawing.Size(216, 23);
      this.labelPositionControlAdaptionDisabled.TabIndex = 7;
      this.labelPositionControlAdaptionDisabled.Text = "Adaption disabled:";
      this.labelPositionControlAdaptionDisabled.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.labelPositionControlAdaptionDisabled.TextVarLink = null;
      // 
      // cbxPositionControlIdentificationOnlyStatic
      // 
      this.cbxPositionControlIdentificationOnlyStatic.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.cbxPositionControlIdentificationOnlyStatic.CheckedVarLink = null;
      this.cbxPositionControlIdentificationOnlyStatic.HelpInfo.Bookmark = "TORNETORControlCheckBox";
      this.cbxPositionControlIdentificationOnlyStatic.Location = new System.Drawing.Point(8, 166);
      this.cbxPositionControlIdentificationOnlyStatic.Name = "cbxPositionControlIdentificationOnlyStatic";
      this.cbxPositionControlIdentificationOnlyStatic.Size = new System.Drawing.Size(242, 24);
      this.cbxPositionControlIdentificationOnlyStatic.TabIndex = 6;
      this.cbxPositionControlIdentificationOnlyStatic.Text = "Identification only static:";
      // 
      // cbxPositionControlAdaptionDisabled
      // 
      this.cbxPositionControlAdaptionDisabled.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.cbxPositionControlAdaptionDisabled.CheckedVarLink = null;
      this.cbxPositionControlAdaptionDisabled.Location = new System.Drawing.Point(8, 141);
      this.cbxPositionControlAdaptionDisabled.Name = "cbxPositionControlAdaptionDisabled";
      this.cbxPositionControlAdaptionDisabled.Size = new System.Drawing.Size(242, 24);
      this.cbxPositionControlAdaptionDisabled.TabIndex = 5;
      this.cbxPositionControlAdaptionDisabled.Text = "Adaption disabled:";
      // 
      // vpPositionControlPositioningTimeOut
      // 
      this.vpPositionControlPositioningTimeOut.Command = null;
      this.vpPositionControlPositioningTimeOut.DisplayFormat.FormatString = "CD2";
      this.vpPositionControlPositioningTimeOut.DisplayFormat.ReadOnly = false;
      this.vpPositionControlPositioningTimeOut.EditFormat.FormatString = "CD2";
      this.vpPositionControlPositioningTimeOut.EditFormat.ReadOnly = false;
      this.vpPositionControlPositioningTimeOut.LabelText = "Positioning timeout:";
      this.vpPositionControlPositioningTimeOut.LabelWidth = 174;
      this.vpPositionControlPositioningTimeOut.LinkedVar = null;
      this.vpPositionControlPositioningTimeOut.Location = new System.Drawing.Point(8, 116);
      this.vpPositionControlPositioningTimeOut.MaxValue = 0;
      this.vpPositionControlPositioningTimeOut.MinValue = 0;
      this.vpPositionControlPositioningTimeOut.Name = "vpPositionControlPositioningTimeOut";
      this.vpPositionControlPositioningTimeOut.Size = new System.Drawing.Size(304, 24);
      this.vpPositionControlPositioningTimeOut.TabIndex = 4;
      this.vpPositionControlPositioningTimeOut.Tag = "";
      this.vpPositionControlPositioningTimeOut.UnitWidth = 60;
      this.vpPositionControlPositioningTimeOut.ValueText = "";
      // 
      // vpPositionControlAttentionTime
      // 
      this.vpPositionControlAttentionTime.Command = null;
      this.vpPositionControlAttentionTime.DisplayFormat.FormatString = "CD2";
      this.vpPositionControlAttentionTime.DisplayFormat.ReadOnly = false;
      this.vpPositionControlAttentionTime.EditFormat.FormatString = "CD2";
      this.vpPositionControlAttentionTime.EditFormat.ReadOnly = false;
      this.vpPositionControlAttentionTime.LabelText = "Attention time:";
      this.vpPositionControlAttentionTime.LabelWidth = 174;
      this.vpPositionControlAttentionTime.LinkedVar = null;
      this.vpPositionControlAttentionTime.Location = new System.Drawing.Point(8, 91);
      this.vpPositionControlAttentionTime.MaxValue = 0;
      this.vpPositionControlAttentionTime.MinValue = 0;
      this.vpPositionControlAttentionTime.Name = "vpPositionControlAttentionTime";
      this.vpPositionControlAttentionTime.Size = new System.Drawing.Size(304, 24);
      this.vpPositionControlAttentionTime.TabIndex = 3;
      this.vpPositionControlAttentionTime.Tag = "";
      this.vpPositionControlAttentionTime.UnitWidth = 60;
      this.vpPositionControlAttentionTime.ValueText = "";
      // 
      // vpPositionControlFilterFactor
      // 
      this.vpPositionControlFilterFactor.Command = null;
      this.vpPositionControlFilterFactor.DisplayFormat.FormatString = "CD2";
      this.vpPositionControlFilterFactor.DisplayFormat.ReadOnly = false;
      this.vpPositionControlFilterFactor.EditFormat.FormatString = "CD2";
      this.vpPositionControlFilterFactor.EditFormat.ReadOnly = false;
      this.vpPositionControlFilterFactor.LabelText = "Filter factor:";
      this.vpPositionControlFilterFactor.LabelWidth = 174;
      this.vpPositionControlFilterFactor.LinkedVar = null;
      this.vpPositionControlFilterFactor.Location = new System.Drawing.Point(8, 66);
      this.vpPositionControlFilterFactor.MaxValue = 0;
      this.vpPositionControlFilterFactor.MinValue = 0;
      this.vpPositionControlFilterFactor.Name = "vpPositionControlFilterFactor";
      this.vpPositionControlFilterFactor.Size = new System.Drawing.Size(304, 24);
      this.vpPositionControlFilterFactor.TabIndex = 2;
      this.vpPositionControlFilterFactor.Tag = "";
      this.vpPositionControlFilterFactor.UnitWidth = 60;
      this.vpPositionControlFilterFactor.ValueText = "";
      // 
      // vpPositionControlDampingFactor
      // 
      this.vpPositionControlDampingFactor.Command = null;
      this.vpPositionControlDampingFactor.DisplayFormat.FormatString = "CD2";
      this.vpPositionControlDampingFactor.DisplayFormat.ReadOnly = false;
      this.vpPositionControlDampingFactor.EditFormat.FormatString = "CD2";
      this.vpPositionControlDampingFactor.EditFormat.ReadOnly = false;
      this.vpPositionControlDampingFactor.LabelText = "Damping factor:";
      this.vpPositionControlDampingFactor.LabelWidth = 174;
      this.vpPositionControlDampingFactor.LinkedVar = null;
      this.vpPositionControlDampingFactor.Location = new System.Drawing.Point(8, 41);
      this.vpPositionControlDampingFactor.MaxValue = 0;
      this.vpPositionControlDampingFactor.MinValue = 0;
      this.vpPositionControlDampingFactor.Name = "vpPositionControlDampingFactor";
      this.vpPositionControlDampingFactor.Size = new System.Drawing.Size(304, 24);
      this.vpPositionControlDampingFactor.TabIndex = 1;
      this.vpPositionControlDampingFactor.Tag = "";
      this.vpPositionControlDampingFactor.UnitWidth = 60;
      this.vpPositionControlDampingFactor.ValueText = "";
      // 
      // vpPositionControlGainFactor
      // 
      this.vpPositionControlGainFactor.Command = null;
      this.vpPositionControlGainFactor.DisplayFormat.FormatString = "CD2";
      this.vpPositionControlGainFactor.DisplayFormat.ReadOnly = false;
      this.vpPositionControlGainFactor.EditFormat.FormatString = "CD2";
      this.vpPositionControlGainFactor.EditFormat.ReadOnly = false;
      this.vpPositionControlGainFactor.LabelText = "Gain factor:";
      this.vpPositionControlGainFactor.LabelWidth = 174;
      this.vpPositionControlGainFactor.LinkedVar = null;
      this.vpPositionControlGainFactor.Location = new System.Drawing.Point(8, 16);
      this.vpPositionControlGainFactor.MaxValue = 0;
      this.vpPositionControlGainFactor.MinValue = 0;
      this.vpPositionControlGainFactor.Name = "vpPositionControlGainFactor";
      this.vpPositionControlGainFactor.Size = new System.Drawing.Size(304, 24);
      this.vpPositionControlGainFactor.TabIndex = 0;
      this.vpPositionControlGainFactor.Tag = "";
      this.vpPositionControlGainFactor.UnitWidth = 60;
      this.vpPositionControlGainFactor.ValueText = "";
      // 
      // buttonDefault
      // 
      this.buttonDefault.Command = null;
      this.buttonDefault.Location = new System.Drawing.Point(8, 274);
      this.buttonDefault.MouseDownCommand = null;
      this.buttonDefault.MouseUpCommand = null;
      this.buttonDefault.Name = "buttonDefault";
      this.buttonDefault.Size = new System.Drawing.Size(152, 23);
      this.buttonDefault.TabIndex = 2;
      this.buttonDefault.Text = "Default";
      // 
      // buttonEdit
      // 
      this.buttonEdit.Command = null;
      this.buttonEdit.Location = new System.Drawing.Point(8, 242);
      this.buttonEdit.MouseDownCommand = null;
      this.buttonEdit.MouseUpCommand = null;
      this.buttonEdit.Name = "buttonEdit";
      this.buttonEdit.Size = new System.Drawing.Size(152, 23);
      this.buttonEdit.TabIndex = 1;
      this.buttonEdit.Text = "Edit";
      this.buttonEdit.Click += new System.EventHandler(this.buttonEdit_Click);
      // 
      // warningControl
      // 
      this.warningControl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.warningControl.DangerousNameTranslationKey = null;
      this.warningControl.Location = new System.Drawing.Point(168, 242);
      this.warningControl.Name = "warningControl";
      this.warningControl.Size = new System.Drawing.Size(336, 72);
      this.warningControl.TabIndex = 3;
      this.warningControl.WarningMode = Zallevia.TORNETOR.PlugInBase.Drives.Forms.WarningControl.WarningModeType.DangerousParameter | Zallevia.TORNETOR.PlugInBase.Drives.Forms.WarningControl.WarningModeType.ConnectedOnline;
      // 
      // ControllerDataPositionPage
      // 
      this.Controls.Add(this.buttonDefault);
      this.Controls.Add(this.buttonEdit);
      this.Controls.Add(this.warningControl);
      this.Controls.Add(this.gbxPositionControl);
      this.HelpInfo.Bookmark = "";
      this.HelpInfo.Events.GotFocusEvent = false;
      this.HelpInfo.Events.MouseDownEvent = true;
      this.HelpInfo.HelpFile = null;
      this.InfoLabelVisible = false;
      this.Name = "ControllerDataPositionPage";
      this.Size = new System.Drawing.Size(1299, 522);
      this.Controls.SetChildIndex(this.gbxPositionControl, 0);
      this.Controls.SetChildIndex(this.warningControl, 0);
      this.Controls.SetChildIndex(this.buttonEdit, 0);
      this.Controls.SetChildIndex(this.buttonDefault, 0);
      this.gbxPositionControl.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion
  }
}
