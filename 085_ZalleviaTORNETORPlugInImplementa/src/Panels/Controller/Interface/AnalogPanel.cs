/*
 * Builds the analog input/output settings page of one axis and keeps it in step with the drive
 * parameters it edits. InitSP binds each control to its parameter, and OnSelection subscribes to
 * the setpoint, analog-output-function and linear-axis parameters so that
 * UpdateAnalogInputControls and UpdateAnalogOutputScalingVariable can activate, relabel or re-bind
 * controls when those values change. Both update methods may be called from a non-UI thread and
 * marshal themselves onto the parent form. The CommunicationAdapter property and IsValid read the
 * same setpoint selection again, so upload, download and validation cover only the controls that
 * are active.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Panels.Controller.Interface
{
  #region Usings

  using System.Collections;
  using System.Windows.Forms;

  using Zallevia.Common;
  using Zallevia.Common.Translation;
  using Zallevia.EditorSDK.Data;
  using Zallevia.EditorSDK.Forms;
  using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
  using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers;

  #endregion

  /// <summary>
  /// Class which contains basic graphic elements regarding to the analog configuration page
  /// </summary>
  public partial class AnalogPanel : AxisPage
  {
    #region Construction

    /// <summary>
    /// Initializes a new instance of the <see cref="AnalogPanel"/> class
    /// </summary>
    public AnalogPanel()
    {
      // Sets up the controls only; translation keys and help bookmarks are assigned only by the
      // constructor that takes a configuration.
      this.InitializeComponent();
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="AnalogPanel"/> class.
    /// </summary>
    public AnalogPanel(AxisPageConfiguration configuration)
      : base(configuration)
    {
      // Controls must exist before the keys and bookmarks below are assigned to them.
      this.InitializeComponent();

      this.SetTranslationKeys();
      // Must follow SetTranslationKeys, because the bookmarks copy each panel's
      // LabelTranslationKey.
      this.SetBookmarks();
    }

    #endregion

    #region CommunicationAdapter

    /// <summary>
    /// Gets CommunicationAdapter of axis
    /// </summary>
    /// <value>Communication adapter of axis</value>
    public override CommunicationAdapter CommunicationAdapter
    {
      // A new adapter is built on every read, so the set of synchronised controls reflects the
      // setpoint selection at that moment rather than when the page was created.
      get
      {
        // Collects the SynchronisationUnit objects; it is converted to a typed array when the
        // adapter is constructed.
        ArrayList syncUnits = new ArrayList();

        // relevant variables for analog in configuration
        CMMXBaseVarsT.SetpointFunctionEnum speedSetpointFunction =
          Params.Cmmx.Axis.Controller.Interface.SetpointSelection.SpeedSetpoint.Value;
        CMMXBaseVarsT.SetpointFunctionEnum torqueSetpointFunction =
          Params.Cmmx.Axis.Controller.Interface.SetpointSelection.TorqueSetpoint.Value;

        bool analogSpeedFunction = speedSetpointFunction == CMMXBaseVarsT.SetpointFunctionEnum.AnalogIn;
        bool analogTorqueFunction = torqueSetpointFunction == CMMXBaseVarsT.SetpointFunctionEnum.AnalogIn;
        // The analog input offset and safe zone apply whenever at least one of the two setpoints
        // comes from the analog input.
        bool anySetpointViaAnalog = analogSpeedFunction || analogTorqueFunction;

        // relevant variables for analog out configuration
        syncUnits.Add(new SynchronisationUnit(this.comboPanelAnalogOutputFunction));
        // The four analog output controls are synchronised in every case, whatever the setpoint
        // selection.
        syncUnits.Add(new SynchronisationUnit(this.valuePanelAnalogOutputScaling));
        syncUnits.Add(new SynchronisationUnit(this.valuePanelAnalogOutputOffset));
        syncUnits.Add(new SynchronisationUnit(this.checkBoxNumericOverflowLimitation));

        // relevant variables for analog in configuration
        if (analogSpeedFunction)
        {
          syncUnits.Add(new SynchronisationUnit(this.valuePanelSpeedSetpoint));
        }

        if (analogTorqueFunction)
        {
          syncUnits.Add(new SynchronisationUnit(this.valuePanelTorqueSetpoint));
        }

        // Example: speed set to AnalogIn and torque not gives the four output units plus speed,
        // offset and safe zone, seven in total; with neither on AnalogIn only the four output
        // units remain, and with both there are eight.
        if (anySetpointViaAnalog)
        {
          syncUnits.Add(new SynchronisationUnit(this.valuePanelAnalogInOffset));
          syncUnits.Add(new SynchronisationUnit(this.valuePanelAnalogInSafeZero));
        }

        // Upload and download each use a single method for this axis' interface-analog page,
        // combined with the units gathered above.
        return new AxisCommunicationAdapter(
          this.AxisIndex,
          Translations.TreeViewInterface.ID,
          new[] { CommunicationMethodsManager.GetMethodUploadPageInterfaceAnalog(this.AxisIndex) },
          new[] { CommunicationMethodsManager.GetMethodDownloadPageInterfaceAnalog(this.AxisIndex) },
          (SynchronisationUnit[])syncUnits.ToArray(typeof(SynchronisationUnit)));
      }
    }

    #endregion

    #region Public Methods

    /// <summary>
    /// Gets the analogue output type according with to its function
    /// </summary>
    public static AnalogOutputType GetAnalogeOutputType(CMMXBaseVarsT.AnalogOutFunctionEnum function)
    {
      // Pure mapping from an analog output function to the physical quantity it carries; each
      // value not listed below falls through to Undefined.
      switch (function)
      {
        case CMMXBaseVarsT.AnalogOutFunctionEnum.SpeedSetpoint:
        case CMMXBaseVarsT.AnalogOutFunctionEnum.SpeedActualValueRaw:
        case CMMXBaseVarsT.AnalogOutFunctionEnum.SpeedActualValueFiltered:
          return AnalogOutputType.Velocity;

        case CMMXBaseVarsT.AnalogOutFunctionEnum.PositionActualValue:
        case CMMXBaseVarsT.AnalogOutFunctionEnum.PositionSetpoint:
        case CMMXBaseVarsT.AnalogOutFunctionEnum.FollowingError:
          return AnalogOutputType.Position;

        case CMMXBaseVarsT.AnalogOutFunctionEnum.PhaseCurrentU:
        case CMMXBaseVarsT.AnalogOutFunctionEnum.PhaseCurrentV:
        case CMMXBaseVarsT.AnalogOutFunctionEnum.ActiveCurrentActualValue:
        case CMMXBaseVarsT.AnalogOutFunctionEnum.ReactiveCurrentActualValue:
        case CMMXBaseVarsT.AnalogOutFunctionEnum.ActiveCurrentSetpoint:
        case CMMXBaseVarsT.AnalogOutFunctionEnum.ReactiveCurrentSetpoint:
          return AnalogOutputType.Current;

        case CMMXBaseVarsT.AnalogOutFunctionEnum.RotorPosition:
          return AnalogOutputType.Degree;

        case CMMXBaseVarsT.AnalogOutFunctionEnum.DCBusVoltage:
          return AnalogOutputType.Voltage;
      }

      // fall back
      return AnalogOutputType.Undefined;
    }

    /// <summary>
    /// Function is calls when the page is displayed
    /// </summary>
    public override void OnSelection()
    {
      // The base implementation runs first, then the handlers are attached; every subscription
      // here is removed again in OnDeselection, so the two calls must stay paired.
      base.OnSelection();

      // setup events
      Params.Cmmx.Axis.Controller.Interface.SetpointSelection.SpeedSetpoint.AsyncValueChanged += this.SpeedSetpointValueChanged;
      Params.Cmmx.Axis.Controller.Interface.SetpointSelection.TorqueSetpoint.AsyncValueChanged += this.TorqueSetpointValueChanged;
      Params.Cmmx.Axis.Controller.Interface.Analog.Output.Function.AsyncValueChanged += this.AnalogOutputFunctionValueChanged;
      // The linear-axis flag decides whether the torque panel is labelled as torque or force, so
      // its changes also refresh the input controls.
      Params.Cmmx.Axis.Configuration.Axis.IsLinear.AsyncValueChanged += this.AxisLinearValueChanged;

      // update unit depending on analogue function
      this.UpdateAnalogOutputScalingVariable();

      // update
      this.UpdateAnalogInputControls();
    }

    /// <summary>
    /// Function is calls when the page is hidden
    /// </summary>
    public override void OnDeselection()
    {
      base.OnDeselection();

      // deInit events
      Params.Cmmx.Axis.Controller.Interface.Analog.Output.Function.AsyncValueChanged -= this.AnalogOutputFunctionValueChanged;
      Params.Cmmx.Axis.Controller.Interface.SetpointSelection.SpeedSetpoint.AsyncValueChanged -= this.SpeedSetpointValueChanged;
      Params.Cmmx.Axis.Controller.Interface.SetpointSelection.TorqueSetpoint.AsyncValueChanged -= this.TorqueSetpointValueChanged;
      Params.Cmmx.Axis.Configuration.Axis.IsLinear.AsyncValueChanged -= this.AxisLinearValueChanged;
    }

    /// <summary>
    /// Update unit types of analog controls
    /// </summary>
    public void UpdateAnalogOutputScalingVariable()
    {
      // handle Invoke-calls
      if (this.ParentForm != null && this.ParentForm.InvokeRequired)
      {
        // The change events are asynchronous, so a call off the UI thread posts this same method
        // to the form's thread and returns at once without waiting for it to run.
        this.ParentForm.BeginInvoke((MethodInvoker)this.UpdateAnalogOutputScalingVariable);
      }
      else
      {
        // check variables trees
        if (this.ServiceProvider == null)
        {
          // Without a service provider the parameter tree is not available, so nothing is read and
          // the scaling panel keeps its previous link and unit.
          return;
        }

        // get scaling according to the currently configured function
        CMMXBaseVarsT.AnalogOutFunctionEnum function = Params.Cmmx.Axis.Controller.Interface.Analog.Output.Function.Value;

        // The scaling panel is re-bound to a different parameter per quantity, so the value shown
        // and edited always belongs to the currently selected output function.
        switch (AnalogOutput.GetAnalogeOutputType(function))
        {
          case AnalogOutputType.Velocity:
            // Every known quantity re-activates the panel, because an earlier call may have
            // reached the default branch and deactivated it.
            this.valuePanelAnalogOutputScaling.Deactivated = false;
            // update variable link
            this.valuePanelAnalogOutputScaling.ValueVarLink = Params.Cmmx.Axis.Controller.Interface.Analog.Output.Scaling.Velocity;
            // update unit
            this.valuePanelAnalogOutputScaling.UnitType = UnitTypeVelocity;
            break;
          case AnalogOutputType.Position:
            this.valuePanelAnalogOutputScaling.Deactivated = false;
            // update variable link
            this.valuePanelAnalogOutputScaling.ValueVarLink = Params.Cmmx.Axis.Controller.Interface.Analog.Output.Scaling.Position;
            // update unit
            this.valuePanelAnalogOutputScaling.UnitType = UnitTypePosition;
            break;
          case AnalogOutputType.Current:
            this.valuePanelAnalogOutputScaling.Deactivated = false;
            // update variable link
            this.valuePanelAnalogOutputScaling.ValueVarLink = Params.Cmmx.Axis.Controller.Interface.Analog.Output.Scaling.Current;
            // update unit
            this.valuePanelAnalogOutputScaling.UnitType = "Current";
            break;
          case AnalogOutputType.Degree:
            this.valuePanelAnalogOutputScaling.Deactivated = false;
            // update variable link
            this.valuePanelAnalogOutputScaling.ValueVarLink = Params.Cmmx.Axis.Controller.Interface.Analog.Output.Scaling.Degree;
            // update unit
            this.valuePanelAnalogOutputScaling.UnitType = "Degree";
            break;
          case AnalogOutputType.Voltage:
            this.valuePanelAnalogOutputScaling.Deactivated = false;
            // update variable link
            this.valuePanelAnalogOutputScaling.ValueVarLink = Params.Cmmx.Axis.Controller.Interface.Analog.Output.Scaling.Voltage;
            // update unit
            this.valuePanelAnalogOutputScaling.UnitType = "Voltage";
            break;
          // For any other type the panel is only cleared of its unit and deactivated; its
          // ValueVarLink stays at whatever it was bound to before, and IsValid then skips it.
          default:
            // update unit
            this.valuePanelAnalogOutputScaling.UnitType = string.Empty;
            this.valuePanelAnalogOutputScaling.Deactivated = true;
            break;
        }
      }
    }

    /// <summary>
    /// Checks if the input fields are valid
    /// </summary>
    /// <returns> value, whether input fields </returns>
    public override bool IsValid()
    {
      // Refreshes the Deactivated flags from the current parameters before they are checked; when
      // called off the UI thread both updates are only queued, so the checks below read the flags
      // as they stood before.
      this.UpdateAnalogInputControls();
      this.UpdateAnalogOutputScalingVariable();

      // Each input parameter counts only while its panel is active, so an invalid value on a
      // setpoint that is not taken from the analog input does not block the page.
      if (!this.valuePanelSpeedSetpoint.Deactivated && 
        !(Params.Cmmx.Axis.Controller.Interface.Analog.Input.SpeedSetpointScaling).Valid)
      {
        return false;
      }

      if (!this.valuePanelTorqueSetpoint.Deactivated && 
        !(Params.Cmmx.Axis.Controller.Interface.Analog.Input.TorqueSetpointScaling).Valid)
      {
        return false;
      }

      if (!this.valuePanelAnalogInOffset.Deactivated && 
        !(Params.Cmmx.Axis.Controller.Interface.Analog.Input.Offset).Valid)
      {
        return false;
      }

      if (!this.valuePanelAnalogInSafeZero.Deactivated && 
        !(Params.Cmmx.Axis.Controller.Interface.Analog.Input.SafeZone).Valid)
      {
        return false;
      }

      // The output offset is checked without regard to any panel state, since its panel is never
      // deactivated by this class.
      if (!(Params.Cmmx.Axis.Controller.Interface.Analog.Output.Offset).Valid)
      {
        return false;
      }

      // Checked last: the page's result is the validity of whatever parameter the scaling panel is
      // currently bound to, or true if the panel is deactivated.
      if (!this.valuePanelAnalogOutputScaling.Deactivated)
      {
        return this.valuePanelAnalogOutputScaling.ValueVarLink.Valid;
      }

      return true;
    }

    #endregion

    #region SpecialProperties

    /// <summary>
    /// Basic init function of all special properties
    /// </summary>
    protected override void InitSP()
    {
      // Base initialisation runs first; the links below bind each control to its parameter for
      // reading, editing and synchronisation.
      base.InitSP();

      // link variables
      this.valuePanelTorqueSetpoint.ValueVarLink = Params.Cmmx.Axis.Controller.Interface.Analog.Input.TorqueSetpointScaling;
      this.valuePanelSpeedSetpoint.ValueVarLink = Params.Cmmx.Axis.Controller.Interface.Analog.Input.SpeedSetpointScaling;
      this.valuePanelAnalogInSafeZero.ValueVarLink = Params.Cmmx.Axis.Controller.Interface.Analog.Input.SafeZone;
      this.valuePanelAnalogInOffset.ValueVarLink = Params.Cmmx.Axis.Controller.Interface.Analog.Input.Offset;
      this.valuePanelAnalogOutputOffset.ValueVarLink = Params.Cmmx.Axis.Controller.Interface.Analog.Output.Offset;
      // Only an initial binding; UpdateAnalogOutputScalingVariable replaces it with the parameter
      // that matches the configured output function.
      this.valuePanelAnalogOutputScaling.ValueVarLink = Params.Cmmx.Axis.Controller.Interface.Analog.Output.Scaling.Current;
      this.comboPanelAnalogOutputFunction.ValueVarLink = Params.Cmmx.Axis.Controller.Interface.Analog.Output.Function;
      this.checkBoxNumericOverflowLimitation.CheckedVarLink = Params.Cmmx.Axis.Controller.Interface.Analog.Output.NumericOverflowLimitation;

      // set unit type
      this.valuePanelTorqueSetpoint.UnitType = "Torque";
      // The speed unit depends on the axis, so it is taken from UnitTypeManager for this axis
      // index instead of a fixed string.
      this.valuePanelSpeedSetpoint.UnitType = UnitTypeManager.GetVelocityUnitType(this.AxisIndex);
      this.valuePanelAnalogInSafeZero.UnitType = "Voltage";
      this.valuePanelAnalogInOffset.UnitType = "Voltage";
      this.valuePanelAnalogOutputOffset.UnitType = "Voltage";
    }

    /// <summary>
    /// Set translation keys for ui components.
    /// </summary>
    protected void SetTranslationKeys()
    {
      this.groupBoxAnalogInput.TranslationKey = Translations.InterfaceAnalogInputGroup.ID;
      this.groupBoxAnalogOutput.TranslationKey = Translations.InterfaceAnalogOutputGroup.ID;
      this.labelDescription.TranslationKey = Translations.InterfaceAnalogInputScaleDescription.ID;
      // This key is overwritten by UpdateAnalogInputControls with the force key when the axis is
      // linear.
      this.valuePanelTorqueSetpoint.LabelTranslationKey = Translations.InterfaceAnalogInputTorqueSetpointScaling.ID;
      this.valuePanelSpeedSetpoint.LabelTranslationKey = Translations.InterfaceAnalogInputSpeedSetpointScaling.ID;
      this.valuePanelAnalogInSafeZero.LabelTranslationKey = Translations.InterfaceAnalogInputSafeZero.ID;
      this.valuePanelAnalogInOffset.LabelTranslationKey = Translations.InterfaceAnalogInputOffset.ID;
      this.valuePanelAnalogOutputOffset.LabelTranslationKey = Translations.InterfaceAnalogOutputOffset.ID;
      this.valuePanelAnalogOutputScaling.LabelTranslationKey = Translations.InterfaceAnalogOutputScaling.ID;
      this.comboPanelAnalogOutputFunction.LabelTranslationKey = Translations.InterfaceAnalogOutputFunction.ID;
      this.checkBoxNumericOverflowLimitation.TranslationKey = Translations.InterfaceAnalogOutputNumericOverflowLimitation.ID;
    }

    /// <summary>
    /// Set help infos for all ui components.
    /// </summary>
    protected void SetBookmarks()
    {
      // set base info
      this.HelpInfo.HelpFile = this.GetType().Name;

      // analog In
      this.valuePanelTorqueSetpoint.HelpInfo.Bookmark = this.valuePanelTorqueSetpoint.LabelTranslationKey;
      // Bookmarks are copies of the label keys at construction time; a later relabel of the torque
      // panel to force does not change its bookmark.
      this.valuePanelSpeedSetpoint.HelpInfo.Bookmark = this.valuePanelSpeedSetpoint.LabelTranslationKey;
      this.valuePanelAnalogInSafeZero.HelpInfo.Bookmark = this.valuePanelAnalogInSafeZero.LabelTranslationKey;
      this.valuePanelAnalogInOffset.HelpInfo.Bookmark = this.valuePanelAnalogInOffset.LabelTranslationKey;

      // analog out
      this.valuePanelAnalogOutputOffset.HelpInfo.Bookmark = this.valuePanelAnalogOutputOffset.LabelTranslationKey;
      this.valuePanelAnalogOutputScaling.HelpInfo.Bookmark = this.valuePanelAnalogOutputScaling.LabelTranslationKey;
      this.comboPanelAnalogOutputFunction.HelpInfo.Bookmark = this.comboPanelAnalogOutputFunction.LabelTranslationKey;
      // The check box has no LabelTranslationKey, so the translation ID is used directly, matching
      // the key set in SetTranslationKeys.
      this.checkBoxNumericOverflowLimitation.HelpInfo.Bookmark = Translations.InterfaceAnalogOutputNumericOverflowLimitation.ID;
    }

    #endregion

    #region Private Methods

    /// <summary>
    /// Called when [torque setpoint value changed].
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
    private void TorqueSetpointValueChanged(object sender, System.EventArgs e)
    {
      // Switching the torque setpoint source changes which analog input panels are active.
      this.UpdateAnalogInputControls();
    }

    /// <summary>
    /// Called when [speed setpoint value changed].
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
    private void SpeedSetpointValueChanged(object sender, System.EventArgs e)
    {
      this.UpdateAnalogInputControls();
    }

    /// <summary>
    /// Handler for value changes of CMMX_ANALOG_OUT_FUNCTION
    /// </summary>
    /// <param name="sender">Sender variable object</param>
    /// <param name="e">Arguments</param>
    private void AnalogOutputFunctionValueChanged(object sender, System.EventArgs e)
    {
      // A new output function may need a different scaling parameter and unit.
      this.UpdateAnalogOutputScalingVariable();
    }

    /// <summary>
    /// Handler for value changes of CMMXLINEARAXISP
    /// </summary>
    /// <param name="sender">Sender variable object</param>
    /// <param name="e">Arguments</param>
    private void AxisLinearValueChanged(object sender, System.EventArgs e)
    {
      this.UpdateAnalogInputControls();
    }

    /// <summary>
    /// Update update analog input controls
    /// </summary>
    private void UpdateAnalogInputControls()
    {
      // handle Invoke-calls
      if (this.ParentForm != null && this.ParentForm.InvokeRequired)
      {
        // Posted to the form's thread for the same reason as in UpdateAnalogOutputScalingVariable,
        // because it is also reached from asynchronous value-change events.
        this.ParentForm.BeginInvoke((MethodInvoker)this.UpdateAnalogInputControls);
      }
      else
      {
        // check variables trees
        if (this.ServiceProvider == null)
        {
          // Returns before any parameter is read, so the panels keep their current state until the
          // tree is available.
          return;
        }

        // update 
        this.valuePanelTorqueSetpoint.LabelTranslationKey = Params.Cmmx.Axis.Configuration.Axis.IsLinear.Value ?
          Translations.InterfaceAnalogInputForceSetpointScaling.ID : Translations.InterfaceAnalogInputTorqueSetpointScaling.ID;

        // relevant variables for analog in configuration
        CMMXBaseVarsT.SetpointFunctionEnum speedSetpointFunction =
          Params.Cmmx.Axis.Controller.Interface.SetpointSelection.SpeedSetpoint.Value;
        CMMXBaseVarsT.SetpointFunctionEnum torqueSetpointFunction =
          Params.Cmmx.Axis.Controller.Interface.SetpointSelection.TorqueSetpoint.Value;
        // Only the AnalogIn value counts as analog; every other setpoint function deactivates the
        // corresponding panel.
        bool analogSpeedFunction = speedSetpointFunction == CMMXBaseVarsT.SetpointFunctionEnum.AnalogIn;
        bool analogTorqueFunction = torqueSetpointFunction == CMMXBaseVarsT.SetpointFunctionEnum.AnalogIn;
        bool anySetpointViaAnalog = analogSpeedFunction || analogTorqueFunction;

        // enable/disable analog inset values
        this.valuePanelSpeedSetpoint.Deactivated = !analogSpeedFunction;
        this.valuePanelTorqueSetpoint.Deactivated = !analogTorqueFunction;
        // Example: speed on AnalogIn and torque not leaves the speed, offset and safe-zone panels
        // active and the torque panel deactivated; with neither on AnalogIn all four are
        // deactivated.
        this.valuePanelAnalogInOffset.Deactivated = !anySetpointViaAnalog;
        this.valuePanelAnalogInSafeZero.Deactivated = !anySetpointViaAnalog;
      }
    }

    #endregion
  }
}
