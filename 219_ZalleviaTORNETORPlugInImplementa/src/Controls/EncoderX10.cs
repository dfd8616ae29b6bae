/*
 * Provides an editing panel for a drive's encoder synchronisation settings: mode, increment count,
 * gear ratio, speed filter and four option flags. InitializeComponent builds the layout, and
 * InitSP later binds each control to its synchronisation parameter and sets its translation key.
 * InitSP also subscribes to changes of the mode parameter, and CleanupSP removes that
 * subscription. Each mode change re-runs UpdateCheckBoxes, which enables or locks the option
 * checkboxes. GetSynchronisationUnits exposes the bound controls to the synchronisation machinery,
 * and IsValid reports the validity of the synchronisation parameter block.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Zallevia.Common;
using Zallevia.Common.Attributes;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Config;
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess;
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.LangDatabase;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.SynchronisationUnits;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls
{
  /// <summary>
  /// Summary description for EncoderX10.
  /// </summary>
  public class EncoderX10 : CmmpAsUserControl,IEncoder
  {
    /// <summary>
    /// Child controls created by InitializeComponent; they carry no parameter binding until InitSP
    /// assigns their variable names.
    /// </summary>
    GearboxPanel                         gearBox;
    Zallevia.EditorSDK.Forms.GroupBox       groupBoxEncoderData;
    Zallevia.EditorSDK.Forms.GroupBox       groupBoxOptions;
    Zallevia.EditorSDK.Forms.ValuePanel     valuePanelNumberOfIncrements;
    Zallevia.EditorSDK.Forms.CheckBox       checkBoxDisableTraceAB;
    Zallevia.EditorSDK.Forms.CheckBox       checkBoxSupressZeroPulse;
    Zallevia.EditorSDK.Forms.ComboPanel     comboPanelMode;
    Zallevia.EditorSDK.Forms.CheckBox       checkBoxDeactiveCounterSignals;
    Zallevia.EditorSDK.Forms.ValuePanel     valuePanelSpeedFilter;
    Zallevia.EditorSDK.Forms.CheckBox       checkBoxReverseDirection;


    /// <summary>
    /// Constructor. Required by designer.
    /// </summary>
    public EncoderX10()
    {
      // This call is required by the Windows.Forms Designer.
      InitializeComponent();
    }


    // Components need to be outside of InitializeComponent and SuspendLayout/ResumeLayout
    // region in order to keep translation of designer text strings.
    System.ComponentModel.IContainer components;


    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    void InitializeComponent()
    {
      components = new System.ComponentModel.Container();
      this.gearBox = new Zallevia.TORNETOR.PlugInBase.Drives.Forms.GearboxPanel();
      this.groupBoxEncoderData = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
      this.checkBoxReverseDirection = new Zallevia.EditorSDK.Forms.CheckBox();
      this.valuePanelSpeedFilter = new Zallevia.EditorSDK.Forms.ValuePanel();
      this.valuePanelNumberOfIncrements = new Zallevia.EditorSDK.Forms.ValuePanel();
      this.comboPanelMode = new Zallevia.EditorSDK.Forms.ComboPanel();
      this.groupBoxOptions = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
      this.checkBoxDeactiveCounterSignals = new Zallevia.EditorSDK.Forms.CheckBox();
      this.checkBoxSupressZeroPulse = new Zallevia.EditorSDK.Forms.CheckBox();
      this.checkBoxDisableTraceAB = new Zallevia.EditorSDK.Forms.CheckBox();
      this.groupBoxEncoderData.SuspendLayout();
      this.groupBoxOptions.SuspendLayout();
      this.SuspendLayout();
      // 
      // gearBox
      // 
      this.gearBox.Command = null;
      this.gearBox.Deactivated = false;
      this.gearBox.LabelText = "gearBox";
      this.gearBox.LinkedVar = null;
      this.gearBox.Location = new System.Drawing.Point(8, 90);
      this.gearBox.Name = "gearBox";
      this.gearBox.ReadOnly = false;
      this.gearBox.Size = new System.Drawing.Size(269, 20);
      this.gearBox.TabIndex = 3;
      // 
      // groupBoxEncoderData
      // 
      this.groupBoxEncoderData.ComponentsEnabled = true;
      this.groupBoxEncoderData.Controls.Add(this.checkBoxReverseDirection);
      this.groupBoxEncoderData.Controls.Add(this.valuePanelSpeedFilter);
      this.groupBoxEncoderData.Controls.Add(this.valuePanelNumberOfIncrements);
      this.groupBoxEncoderData.Controls.Add(this.comboPanelMode);
      this.groupBoxEncoderData.Controls.Add(this.gearBox);
      this.groupBoxEncoderData.Location = new System.Drawing.Point(0, 0);
      this.groupBoxEncoderData.Name = "groupBoxEncoderData";
      this.groupBoxEncoderData.Size = new System.Drawing.Size(400, 143);
      this.groupBoxEncoderData.TabIndex = 0;
      this.groupBoxEncoderData.TabStop = false;
      this.groupBoxEncoderData.Text = "groupBoxEncoderData";
      this.groupBoxEncoderData.TranslationKey = null;
      // 
      // checkBoxReverseDirection
      // 
      this.checkBoxReverseDirection.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.checkBoxReverseDirection.CheckedVarLink = null;
      this.checkBoxReverseDirection.Location = new System.Drawing.Point(8, 66);
      this.checkBoxReverseDirection.Name = "checkBoxReverseDirection";
      this.checkBoxReverseDirection.Size = new System.Drawing.Size(158, 24);
      this.checkBoxReverseDirection.TabIndex = 2;
      this.checkBoxReverseDirection.Text = "checkBoxReverseDir";
      // 
      // valuePanelSpeedFilter
      // 
      this.valuePanelSpeedFilter.Command = null;
      this.valuePanelSpeedFilter.DisplayFormat.ReadOnly = false;
      this.valuePanelSpeedFilter.EditFormat.ReadOnly = false;
      this.valuePanelSpeedFilter.LabelText = "valuePanelSpeedFilter";
      this.valuePanelSpeedFilter.LabelWidth = 144;
      this.valuePanelSpeedFilter.LinkedVar = null;
      this.valuePanelSpeedFilter.Location = new System.Drawing.Point(8, 116);
      this.valuePanelSpeedFilter.MaxValue = 0;
      this.valuePanelSpeedFilter.MinValue = 0;
      this.valuePanelSpeedFilter.Name = "valuePanelSpeedFilter";
      this.valuePanelSpeedFilter.Size = new System.Drawing.Size(264, 24);
      this.valuePanelSpeedFilter.TabIndex = 4;
      this.valuePanelSpeedFilter.UnitWidth = 56;
      this.valuePanelSpeedFilter.ValueText = "";
      // 
      // valuePanelNumberOfIncrements
      // 
      this.valuePanelNumberOfIncrements.Command = null;
      this.valuePanelNumberOfIncrements.DisplayFormat.ReadOnly = false;
      this.valuePanelNumberOfIncrements.EditFormat.ReadOnly = false;
      this.valuePanelNumberOfIncrements.LabelText = "valuePanelNumberOfIncrements";
      this.valuePanelNumberOfIncrements.LabelWidth = 144;
      this.valuePanelNumberOfIncrements.LinkedVar = null;
      this.valuePanelNumberOfIncrements.Location = new System.Drawing.Point(8, 45);
      this.valuePanelNumberOfIncrements.MaxValue = 0;
      this.valuePanelNumberOfIncrements.MinValue = 0;
      this.valuePanelNumberOfIncrements.Name = "valuePanelNumberOfIncrements";
      this.valuePanelNumberOfIncrements.Size = new System.Drawing.Size(264, 24);
      this.valuePanelNumberOfIncrements.TabIndex = 1;
      this.valuePanelNumberOfIncrements.UnitWidth = 56;
      this.valuePanelNumberOfIncrements.ValueMaxLength = 9;
      this.valuePanelNumberOfIncrements.ValueText = "";
      // 
      // comboPanelMode
      // 
      this.comboPanelMode.ComboBoxFilter = null;
      this.comboPanelMode.Command = null;
      this.comboPanelMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboPanelMode.LabelText = "comboPanelMode";
      this.comboPanelMode.LabelWidth = 144;
      this.comboPanelMode.LinkedVar = null;
      this.comboPanelMode.Location = new System.Drawing.Point(8, 21);
      this.comboPanelMode.Name = "comboPanelMode";
      this.comboPanelMode.SelectedIndex = -1;
      this.comboPanelMode.SelectedItem = null;
      this.comboPanelMode.SelectedValue = null;
      this.comboPanelMode.Size = new System.Drawing.Size(384, 24);
      this.comboPanelMode.TabIndex = 0;
      // 
      // groupBoxOptions
      // 
      this.groupBoxOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right));
      this.groupBoxOptions.ComponentsEnabled = true;
      this.groupBoxOptions.Controls.Add(this.checkBoxDeactiveCounterSignals);
      this.groupBoxOptions.Controls.Add(this.checkBoxSupressZeroPulse);
      this.groupBoxOptions.Controls.Add(this.checkBoxDisableTraceAB);
      this.groupBoxOptions.Location = new System.Drawing.Point(0, 146);
      this.groupBoxOptions.Name = "groupBoxOptions";
      this.groupBoxOptions.Size = new System.Drawing.Size(400, 91);
      this.groupBoxOptions.TabIndex = 1;
      this.groupBoxOptions.TabStop = false;
      this.groupBoxOptions.Text = "groupBoxOptions";
      this.groupBoxOptions.TranslationKey = null;
      // 
      // checkBoxDeactiveCounterSignals
      // 
      this.checkBoxDeactiveCounterSignals.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.checkBoxDeactiveCounterSignals.CheckedVarLink = null;
      this.checkBoxDeactiveCounterSignals.Location = new System.Drawing.Point(8, 59);
      this.checkBoxDeactiveCounterSignals.Name = "checkBoxDeactiveCounterSignals";
      this.checkBoxDeactiveCounterSignals.Size = new System.Drawing.Size(160, 24);
      this.checkBoxDeactiveCounterSignals.TabIndex = 2;
      this.checkBoxDeactiveCounterSignals.Text = "checkBoxDeactiveCounterSignals";
      // 
      // checkBoxSupressZeroPulse
      // 
      this.checkBoxSupressZeroPulse.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.checkBoxSupressZeroPulse.CheckedVarLink = null;
      this.checkBoxSupressZeroPulse.Location = new System.Drawing.Point(8, 38);
      this.checkBoxSupressZeroPulse.Name = "checkBoxSupressZeroPulse";
      this.checkBoxSupressZeroPulse.Size = new System.Drawing.Size(160, 24);
      this.checkBoxSupressZeroPulse.TabIndex = 1;
      this.checkBoxSupressZeroPulse.Text = "checkBoxSupressZeroPulse";
      // 
      // checkBoxDisableTraceAB
      // 
      this.checkBoxDisableTraceAB.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.checkBoxDisableTraceAB.CheckedVarLink = null;
      this.checkBoxDisableTraceAB.Location = new System.Drawing.Point(8, 17);
      this.checkBoxDisableTraceAB.Name = "checkBoxDisableTraceAB";
      this.checkBoxDisableTraceAB.Size = new System.Drawing.Size(160, 24);
      this.checkBoxDisableTraceAB.TabIndex = 0;
      this.checkBoxDisableTraceAB.Text = "checkBoxDisableTraceAB";
      // 
      // EncoderX10
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.Controls.Add(this.groupBoxOptions);
      this.Controls.Add(this.groupBoxEncoderData);
      this.Name = "EncoderX10";
      this.Size = new System.Drawing.Size(400, 237);
      this.groupBoxEncoderData.ResumeLayout(false);
      this.groupBoxOptions.ResumeLayout(false);
      this.ResumeLayout(false);

    }


    #region IEncoder Members

    public SynchronisationUnit[] GetSynchronisationUnits()
    {
      // The order of the Add calls below is the order of the returned array.
      ArrayList synchronisationUnits = new ArrayList();
      synchronisationUnits.Add(new SynchronisationUnit(comboPanelMode));
      synchronisationUnits.Add(new SynchronisationUnit(valuePanelNumberOfIncrements));
      // The gear panel uses its own unit type because it is bound to two variables, a numerator
      // and a denominator. That type must be assignable to SynchronisationUnit, or the typed
      // ToArray below throws InvalidCastException.
      synchronisationUnits.Add(new SynchronisationUnitGearBox(gearBox));
      synchronisationUnits.Add(new SynchronisationUnit(valuePanelSpeedFilter));
      synchronisationUnits.Add(new SynchronisationUnit(checkBoxDisableTraceAB));
      synchronisationUnits.Add(new SynchronisationUnit(checkBoxSupressZeroPulse));
      synchronisationUnits.Add(new SynchronisationUnit(checkBoxDeactiveCounterSignals));
      synchronisationUnits.Add(new SynchronisationUnit(checkBoxReverseDirection));

      // ToArray(Type) copies the untyped ArrayList into a real SynchronisationUnit[] so callers
      // get a typed array.
      return (SynchronisationUnit[])synchronisationUnits.ToArray(typeof(SynchronisationUnit));
    }

    public bool IsValid()
    {
      // Validity is read from the synchronisation parameter itself, not from any of the controls,
      // so it does not depend on what is shown on screen.
      var varSynchronizationOut = Params.CmmpAs.Controller.Synchronization.GetVar();
      return varSynchronizationOut.Valid;
    }

    #endregion


    #region methods


    /// ******************************************************************
    /// Standard interface for SP user controls

    /// InitSP method.
    protected override void InitSP()
    {
      // Needed for HelpInfo.
      gearBox.HelpInfo.Bookmark = gearBox.LabelTranslationKey;
      // Each help bookmark is copied from the control's translation key as it stands at this
      // point, before the keys are reassigned below.
      checkBoxReverseDirection.HelpInfo.Bookmark = checkBoxReverseDirection.TranslationKey;
      valuePanelNumberOfIncrements.HelpInfo.Bookmark = valuePanelNumberOfIncrements.LabelTranslationKey;
      valuePanelNumberOfIncrements.HelpInfo.Bookmark = valuePanelNumberOfIncrements.LabelTranslationKey;
      checkBoxDisableTraceAB.HelpInfo.Bookmark = checkBoxDisableTraceAB.TranslationKey;
      checkBoxSupressZeroPulse.HelpInfo.Bookmark = checkBoxSupressZeroPulse.TranslationKey;
      comboPanelMode.HelpInfo.Bookmark = comboPanelMode.LabelTranslationKey;
      checkBoxDeactiveCounterSignals.HelpInfo.Bookmark = checkBoxDeactiveCounterSignals.TranslationKey;
      valuePanelSpeedFilter.HelpInfo.Bookmark = valuePanelSpeedFilter.LabelTranslationKey;

      // activates the base class for supporting parameter synchronisation
      base.InitSP();

      // language translation
      gearBox.LabelTranslationKey = Translations.SynchronizationGear.ID;
      // Check boxes and group boxes take TranslationKey, while labelled panels take
      // LabelTranslationKey.
      checkBoxReverseDirection.TranslationKey = Translations.SynchronizationReverseDirection.ID;
      groupBoxEncoderData.TranslationKey = Translations.SynchronizationEncoderData.ID;
      groupBoxOptions.TranslationKey = Translations.SynchronizationOptions.ID;
      valuePanelNumberOfIncrements.LabelTranslationKey = Translations.SynchronizationNumberOfIncrements.ID;
      checkBoxDisableTraceAB.TranslationKey = Translations.SynchronizationDisableTraceAB.ID;
      checkBoxSupressZeroPulse.TranslationKey = Translations.SynchronizationSuppressZeroPulse.ID;
      comboPanelMode.LabelTranslationKey = Translations.SynchronizationMode.ID;
      checkBoxDeactiveCounterSignals.TranslationKey = Translations.SynchronizationDeactiveCounterSignals.ID;
      valuePanelSpeedFilter.LabelTranslationKey = Translations.SynchronizationSpeedFilter.ID;
      
      // variables
      gearBox.NumeratorValueVar = Params.CmmpAs.Controller.Synchronization.Gear.Shaft.FullName;
      // The gear ratio shown is shaft over display motor, bound through the variables' full names.
      gearBox.DenominatorValueVar = Params.CmmpAs.Controller.Synchronization.DisplayMotor.FullName;
      checkBoxReverseDirection.CheckedVar = Params.CmmpAs.Controller.Synchronization.ReverseDirection.FullName;
      valuePanelNumberOfIncrements.ValueVar = Params.CmmpAs.Controller.Synchronization.LineCount.FullName;
      checkBoxDisableTraceAB.CheckedVar = Params.CmmpAs.Controller.Synchronization.DisableABTrace.FullName;
      checkBoxSupressZeroPulse.CheckedVar = Params.CmmpAs.Controller.Synchronization.SupressZeroPulse.FullName;
      comboPanelMode.ValueVar = Params.CmmpAs.Controller.Synchronization.Mode.FullName;
      checkBoxDeactiveCounterSignals.CheckedVar = Params.CmmpAs.Controller.Synchronization.DeactiveCounterSignals.FullName;
      valuePanelSpeedFilter.ValueVar = Params.CmmpAs.Controller.Synchronization.SpeedFilter.FullName;

      // Gives the speed filter its unit category, here a time in milliseconds.
      valuePanelSpeedFilter.UnitType = "TimeMilliSeconds";
      // The handler keeps the checkbox states in step with the mode whenever the mode parameter
      // changes. The call that follows applies the current mode once at start-up.
      Params.CmmpAs.Controller.Synchronization.Mode.ValueChanged +=new EventHandler(Mode_ValueChanged);
      UpdateCheckBoxes();
    }


    protected override void CleanupSP()
    {
      // Removing a newly created delegate works because delegate equality compares target and
      // method. Without this removal, the parameter would keep calling into this control after
      // cleanup.
      Params.CmmpAs.Controller.Synchronization.Mode.ValueChanged -= new EventHandler(Mode_ValueChanged);
      base.CleanupSP();
    }


    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // Managed components are released only on an explicit Dispose, not when called from a
      // finalizer.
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


    private void Mode_ValueChanged(object sender, EventArgs e)
    {
      // Re-evaluates which options may be edited for the new mode.
      UpdateCheckBoxes();
    }

    private void UpdateCheckBoxes()
    {
      // In any mode other than ABN, zero-pulse suppression is forced on in the parameter itself,
      // not just in the UI. The AB trace and zero-pulse boxes are then locked, and only the
      // counter-signal option stays editable. In ABN mode the enabled states are reversed, and the
      // stored zero-pulse value is left as it is.
      if (Params.CmmpAs.Controller.Synchronization.Mode.Value != CMMPASVarsT.SynchronizationModeEnum.ABN)
      {
        Params.CmmpAs.Controller.Synchronization.SupressZeroPulse.Value = true;
        this.checkBoxDisableTraceAB.Enabled = false;
        this.checkBoxSupressZeroPulse.Enabled = false;
        this.checkBoxDeactiveCounterSignals.Enabled = true;
      }
      else
      {
        this.checkBoxDisableTraceAB.Enabled = true;
        this.checkBoxSupressZeroPulse.Enabled = true;
        this.checkBoxDeactiveCounterSignals.Enabled = false;
      }
    }



  }

}
