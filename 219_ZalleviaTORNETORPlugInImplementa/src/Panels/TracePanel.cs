/*
 * Shows trace recordings from the drive in an embedded trace control, and saves and reloads them
 * across sessions. InitSP registers handlers for the trace-received and trace-save commands,
 * points the control's trace manager at the configured path parameters and unit settings, and then
 * loads persisted data. CleanupSP reverses this: it removes the handlers, saves the data and then
 * runs the base cleanup. A received trace arrives as a raw integer matrix and is passed to the
 * form's thread. There it is split into up to four channels of 256 samples each. For every
 * channel, GetPhysicalValue picks a physical type and colour from the configured signal,
 * DeliverTraceChannel picks the unit and source tag, and ConvertValue scales each raw sample
 * before all containers go to the trace manager in one call.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

using Zallevia.Common.Translation;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Forms.Trace;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Communication;
using Zallevia.TORNETOR.PlugInBase.Drives;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels
{
    #region CmmpAsTracePanel

    /// <summary>
    /// Type of panel: Normal.
    /// Part of IPlugInAutomationInterface: no.
    /// Active during parameterization: yes.
    /// Active during automation: yes.
    /// </summary>
    public class TracePanel : CmmpAsMainPage
    {
        /// <summary>
        /// Designer container. Dispose releases it only when it has been set.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Created by InitializeComponent, which the constructor calls. After construction,
        /// TraceManager, InitSP and every trace method can use it without a null check.
        /// </summary>
        private TraceControl traceControl = null;

        /// <summary>
        /// Gets the TraceManager of TraceControl.
        /// </summary>
        public ITraceManager TraceManager
        {
            // Forwards to the embedded control. The panel keeps no trace manager of its own, so
            // every caller shares the same instance as DeliverTrace.
            get { return traceControl.TraceManager; }
        }

        /// <summary>
        /// Initializes a new CmmpAsTracePanel.
        /// </summary>
        public TracePanel()
        {
            // Must run before anything else, because it creates traceControl, which the rest of
            // the class uses.
            InitializeComponent();
            // Note: Trace does not depend on the drive configuration.
            DependsOnConfiguration = false;
        }

        /// <summary>
        /// Initialises services and variables.
        /// May change ControlState.
        /// </summary>
        protected override void InitSP()
        {
            // The base initialisation runs first. Everything below reads ServiceProvider and
            // Params.
            base.InitSP();

            // ATTENTION: Do not forget to unregister in CleanupSP!
            ServiceProvider.RegCommandHandler(Commands.TraceReceived, new CommandEventHandler(TraceReceivedCommand));
            // Both handlers registered here are removed again in CleanupSP. A handler left
            // registered would keep calling into this panel after cleanup.
            ServiceProvider.RegCommandHandler(Commands.TraceSave, new CommandEventHandler(TraceSaveCommand));

            // The "as" cast gives null when the service is missing or has another type. The next
            // line then dereferences it, so the service must be available at this point.
            IPlugInBaseData plugInBaseData = ((IServiceProvider)ServiceProvider).GetService(typeof(IPlugInBaseData)) as IPlugInBaseData;

            traceControl.DeviceFamilyShortName = plugInBaseData.DeviceFamilyShortName;
            // The open-trace button is hidden. Traces only reach this panel through the
            // TraceReceived command and the persisted data.
            traceControl.ShowButtonOpenTrace(false);
            traceControl.ServiceProvider = ServiceProvider;
            // The manager is given the full names of the configuration parameters rather than
            // their current values, so it resolves the folders through those parameters.
            traceControl.TraceManager.TracePersistencePathVariableName = Params.CmmpAs.TraceConfiguration.PersistencePath.FullName;
            traceControl.TraceManager.TraceDataPathVariableName = Params.CmmpAs.TraceConfiguration.DataPath.FullName;
            traceControl.TraceManager.ExportPathVariableName = Params.CmmpAs.TraceConfiguration.ExportPath.FullName;

            // On every InitSP call, the data and export folders are overwritten with the user's
            // Personal (documents) folder, whatever value they held before.
            Params.CmmpAs.TraceConfiguration.DataPath.Value = Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
            Params.CmmpAs.TraceConfiguration.ExportPath.Value = Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);

            // These unit settings change the control's shared PhysicalSet. DeliverTraceChannel
            // later chooses its Y units from this same set, so they must be in place before any
            // trace is delivered.
            traceControl.PhysicalSet.TypeSet.Position.AddPhysicalUnit(traceControl.PhysicalSet.UnitSet.Micrometer);
            traceControl.PhysicalSet.TypeSet.Angle.DefaultPhysicalUnitSI = traceControl.PhysicalSet.UnitSet.Revolution;
            traceControl.PhysicalSet.TypeSet.AngularVelocity.DefaultPhysicalUnitSI = traceControl.PhysicalSet.UnitSet.RevolutionsPerMinute;

            // Loading runs last, after the path parameter names and units are configured.
            traceControl.OpenPersistentTraceData();
        }

        /// <summary>
        /// Cleans up services and variables.
        /// May change ControlState.
        /// </summary>
        protected override void CleanupSP()
        {
            // unregistering
            ServiceProvider.UnregCommandHandler(Commands.TraceReceived, new CommandEventHandler(TraceReceivedCommand));
            // Both handlers are removed before the final save. Once cleanup has begun, no further
            // delivery or save is triggered through them.
            ServiceProvider.UnregCommandHandler(Commands.TraceSave, new CommandEventHandler(TraceSaveCommand));

            // Same call as TraceSaveCommand. The current trace data is written out once more
            // before the base cleanup runs.
            traceControl.SavePersistentTraceData();

            // The base cleanup runs last, after the panel's own handlers and data have been
            // handled.
            base.CleanupSP();
        }

        /// <summary>
        /// Sets up help.
        /// </summary>
        protected override void SetupHelp()
        {
            // The help file name is the runtime type name of the embedded control, not a fixed
            // string.
            HelpInfo.HelpFile = traceControl.GetType().Name;
        }

        /// <summary>
        /// Stores the current trace data in the PersistentTraceFile.
        /// </summary>
        /// <param name="command">command name</param>
        /// <param name="e">additional command arguments</param>
        private void TraceSaveCommand(string command, CommandEventArgs e)
        {
            // Both arguments are ignored. Any TraceSave command saves the whole current trace
            // state.
            traceControl.SavePersistentTraceData();
        }

        /// <summary>
        /// Receive trace.
        /// </summary>
        /// <param name="command">command name</param>
        /// <param name="e">additional command arguments</param>
        private void TraceReceivedCommand(string command, CommandEventArgs e)
        {
            // Direct cast: arguments of any other type throw InvalidCastException instead of being
            // skipped.
            TraceDeliverCommandEventArgs ee = (TraceDeliverCommandEventArgs)e;

            // Control.Invoke runs DeliverTrace synchronously on the thread that owns the form's
            // handle. The trace control is therefore only touched on that thread, and this handler
            // blocks until delivery has finished.
            ee.TornetorForm.Invoke(new DeliverTraceEventHandler(DeliverTrace), new object[] { ee.TraceData });
        }
        /// <summary>
        /// Signature matching DeliverTrace, so it can be wrapped for Control.Invoke with the matrix
        /// as its single argument.
        /// </summary>
        private delegate void DeliverTraceEventHandler(int[,] traceData);

        /// <summary>
        /// Builds one container per configured channel, picks the view mode from the display
        /// settings, and hands everything to the trace manager in one call.
        /// </summary>
        private void DeliverTrace(int[,] traceData)
        {
            // Read once and used as the X start of every channel, so all channels share the same
            // time offset.
            double delay = Params.CmmpAs.TraceConfiguration.Time.Delay.TimeValue.Value;

            // Channels for which GetPhysicalValue returns null are never added. The list can
            // therefore hold anywhere from zero to four containers.
            ArrayList traceContainer = new ArrayList();

            // The channel count is fixed at four. Every channel that is delivered needs a matching
            // row in traceData.
            for (int channel = 0; channel < 4; channel++)
            {
                DeliverTraceChannel(traceContainer, traceData, channel, delay);
            }

            Zallevia.EditorSDK.Forms.Trace.TraceParameters.ViewMode viewMode;
            // Target and override mode together decide the view mode. The override mode only
            // matters when the target is not NewPage.
            CMMPASVarsT.TraceTargetEnum traceTarget = Params.CmmpAs.TraceConfiguration.DisplayMode.Target.Value;
            CMMPASVarsT.TraceOverrideModeEnum traceOverrideMode = Params.CmmpAs.TraceConfiguration.DisplayMode.OverrideMode.Value;
            // For example, target NewPage with override Replace still gives NewPage. Any other
            // target gives Replace when the override mode is Replace, and Add for every other
            // override mode.
            if (traceTarget == CMMPASVarsT.TraceTargetEnum.NewPage)
            {
                viewMode = Zallevia.EditorSDK.Forms.Trace.TraceParameters.ViewMode.NewPage;
            }
            else
            {
                if (traceOverrideMode == CMMPASVarsT.TraceOverrideModeEnum.Replace)
                {
                    viewMode = Zallevia.EditorSDK.Forms.Trace.TraceParameters.ViewMode.Replace;
                }
                else
                {
                    viewMode = Zallevia.EditorSDK.Forms.Trace.TraceParameters.ViewMode.Add;
                }
            }

            // Uses the current local time, the device name without trailing whitespace, and the
            // fixed title "Trace".
            TraceParameters traceParameters = new TraceParameters(DateTime.Now, ((IDrivesVarsT)Params).Drives.Device.Data.DeviceName.Value.TrimEnd(), "Trace", viewMode);
            // Both fields are set to empty strings explicitly rather than left unset.
            traceParameters.AdditionalInformation = "";
            traceParameters.ControllerDetails = "";

            // ToArray with the element type produces a typed TraceContainer array. An empty list
            // yields an empty array, which is still delivered.
            traceControl.TraceManager.DeliverTrace((TraceContainer[])traceContainer.ToArray(typeof(TraceContainer)), traceParameters);
        }

        /// <summary>
        /// Appends one converted container for the given channel to the list, or nothing when the
        /// channel's signal maps to no physical value.
        /// </summary>
        private void DeliverTraceChannel(ArrayList traceContainer, int[,] traceData, int channel, double delay)
        {
            PhysicalValue physicalValue = GetPhysicalValue(channel);
            // When the value is null, the channel is skipped before any sample of its row is read.
            if (physicalValue != null)
            {
                TraceContainer traceCont = new TraceContainer();
                // Given Duration is in 0.1 ms
                double duration = (double)Params.CmmpAs.TraceConfiguration.Time.Duration.Value/10000;
                traceCont.SampleInterval = duration/ (256);

                // The sample count is fixed at 256, matching the divisor of the sample interval
                // and the conversion loop below.
                double[] channelData = new double[256];

                // The display name comes from whichever signal is active for this channel, and is
                // translated through the service provider's table. This choice matches the branch
                // GetPhysicalValue took.
                if (Params.CmmpAs.TraceConfiguration.Channels[channel].SignalType.Value == CMMPASVarsT.TraceSignalTypeEnum.Digital)
                {
                    traceCont.Name = ((TranslationTable)ServiceProvider.TransTable).Translate(Params.CmmpAs.TraceConfiguration.Channels[channel].DigitalSignal.TextValue);
                }
                else
                {
                    traceCont.Name = ((TranslationTable)ServiceProvider.TransTable).Translate(Params.CmmpAs.TraceConfiguration.Channels[channel].NumericSignal.TextValue);
                }

                // The type's default SI unit and an empty source are kept for any type that none
                // of the branches below matches, for example Numeric_Stepped.
                PhysicalUnit physicalUnitY = physicalValue.PhysicalType.DefaultPhysicalUnitSI;
                string source = "";

                // Types are compared with Equals in a chain, so only the first matching branch
                // sets the unit and source.
                if (physicalValue.PhysicalType.Equals(traceControl.PhysicalSet.TypeSet.Angle))
                {
                    physicalUnitY = traceControl.PhysicalSet.UnitSet.Revolution;
                    // Following distance gets its own source tag. Every other angle signal shares
                    // the tag "1".
                    if ((CMMPASVarsT.TraceSignalNumericEnum.NumericFollowingDistance == Params.CmmpAs.TraceConfiguration.Channels[channel].NumericSignal.Value))
                    {   // Following Distance = Always PositionType Actual Value
                        source = "FollowingDistance";
                    }
                    else
                    {
                        source = "1";
                    }
                }
                else if (physicalValue.PhysicalType.Equals(traceControl.PhysicalSet.TypeSet.Position))
                {
                    physicalUnitY = traceControl.PhysicalSet.UnitSet.Millimeter;
                    // Same split as for angles: following distance has its own tag, and other
                    // position signals use "1".
                    if ((CMMPASVarsT.TraceSignalNumericEnum.NumericFollowingDistance == Params.CmmpAs.TraceConfiguration.Channels[channel].NumericSignal.Value))
                    {   // Following Distance = Always PositionType Actual Value
                        source = "FollowingDistance";
                    }
                    else
                    {
                        source = "1";
                    }
                }
                else if (physicalValue.PhysicalType.Equals(traceControl.PhysicalSet.TypeSet.Velocity))
                {
                    // Linear and angular velocity share the tag "2" but use different units.
                    physicalUnitY = traceControl.PhysicalSet.UnitSet.MillimetersPerSecond;
                    source = "2";
                }
                else if (physicalValue.PhysicalType.Equals(traceControl.PhysicalSet.TypeSet.AngularVelocity))
                {
                    physicalUnitY = traceControl.PhysicalSet.UnitSet.RevolutionsPerMinute;
                    source = "2";
                }
                else if (physicalValue.PhysicalType.Equals(traceControl.PhysicalSet.TypeSet.Current))
                {
                    physicalUnitY = traceControl.PhysicalSet.UnitSet.Ampere;
                    // All current signals share the tag "3" and are shown in amperes.
                    source = "3";
                }
                else if (physicalValue.PhysicalType.Equals(traceControl.PhysicalSet.TypeSet.Voltage))
                {
                    physicalUnitY = traceControl.PhysicalSet.UnitSet.Volt;
                    // The DC bus voltage has its own tag. Every other voltage signal, such as the
                    // analog inputs and outputs, uses "4".
                    if ((CMMPASVarsT.TraceSignalNumericEnum.NumericDCBusVoltage == Params.CmmpAs.TraceConfiguration.Channels[channel].NumericSignal.Value))
                    {   // DC Voltage
                        source = "DCBusVoltage";
                    }
                    else
                    {
                        source = "4";
                    }
                }
                else if (physicalValue.PhysicalType.Equals(traceControl.PhysicalSet.TypeSet.Digital))
                {
                    physicalUnitY = traceControl.PhysicalSet.UnitSet.Digital;
                    // Digital signals build the tag from the translated name plus the channel
                    // index. For example, name "A" on channel 2 gives "A2", so the same signal on
                    // two channels gets two tags.
                    source = traceCont.Name + channel;
                }

                // The X axis is always time in milliseconds. The Y axis uses the unit chosen
                // above.
                traceCont.SetPhysicalBasis(physicalValue, physicalUnitY, traceControl.PhysicalSet.TypeSet.Time, traceControl.PhysicalSet.UnitSet.Millisecond, source);
                // The start of the X axis is the configured delay read in DeliverTrace.
                traceCont.XMin = delay;

                // Reads row "channel", columns 0 to 255. A matrix with fewer columns throws
                // IndexOutOfRangeException here.
                for (int i = 0; i < 256; i++)
                {
                    channelData[i] = ConvertValue(traceData[channel, i], physicalValue);
                }

                // All 256 converted samples are stored in the container in one call.
                traceCont.SetValues(channelData);

                // Containers are appended in channel order, 0 to 3.
                traceContainer.Add(traceCont);
            }
        }

        /// <summary>
        /// Get physical value.
        /// </summary>
        /// <param name="channel">channel</param>
        /// <returns>physical value</returns>
        private PhysicalValue GetPhysicalValue(int channel)
        {
            // The numeric default colour applies only to channel numbers outside 0 to 3. The
            // switch replaces it for every channel DeliverTrace sends.
            Color defaultColor = traceControl.PhysicalSet.TypeSet.Numeric.DefaultColor;

            switch (channel)
            {
                case 0:
                    // Channels 0 and 1 share colour pair 0, and channels 2 and 3 share pair 1. The
                    // second channel of each pair gets the complement colour, so paired channels
                    // stay distinct.
                    defaultColor = ColorPair.DefaultColors[0].DefaultColor;
                    break;
                case 1:
                    defaultColor = ColorPair.DefaultColors[0].ComplementColor;
                    break;
                case 2:
                    defaultColor = ColorPair.DefaultColors[1].DefaultColor;
                    break;
                case 3:
                    defaultColor = ColorPair.DefaultColors[1].ComplementColor;
                    break;
            }

            // check state of dialog-items to code the correct value
            CMMPASVarsT.TraceSignalTypeEnum check0 = Params.CmmpAs.TraceConfiguration.Channels[channel].SignalType.Value;
            // Every signal type other than Numeric is handled by the digital switch in the else
            // branch.
            if (check0 == CMMPASVarsT.TraceSignalTypeEnum.Numeric)
            {
                // Read once. For position, setpoint, following distance and speed, it decides
                // between linear types (Position, Velocity) and rotary types (Angle,
                // AngularVelocity).
                bool isLinear = Params.CmmpAs.Configuration.Axis.IsLinear.Value;

                // A numeric value with no case here leaves the switch and reaches the final return
                // null, so the channel is skipped.
                switch (Params.CmmpAs.TraceConfiguration.Channels[channel].NumericSignal.Value)
                {
                    case CMMPASVarsT.TraceSignalNumericEnum.NumericDCBusVoltage:
                        return new PhysicalValue(Translations.TraceSignalNumericDCBusVoltage.ID, traceControl.PhysicalSet.TypeSet.Voltage, defaultColor);
                    case CMMPASVarsT.TraceSignalNumericEnum.NumericAnalogInput0:
                        return new PhysicalValue(Translations.TraceSignalNumericAnalogInput0.ID, traceControl.PhysicalSet.TypeSet.Voltage, defaultColor);
                    case CMMPASVarsT.TraceSignalNumericEnum.NumericAnalogInput1:
                        return new PhysicalValue(Translations.TraceSignalNumericAnalogInput1.ID, traceControl.PhysicalSet.TypeSet.Voltage, defaultColor);
                    case CMMPASVarsT.TraceSignalNumericEnum.NumericAnalogInput2:
                        return new PhysicalValue(Translations.TraceSignalNumericAnalogInput2.ID, traceControl.PhysicalSet.TypeSet.Voltage, defaultColor);
                    case CMMPASVarsT.TraceSignalNumericEnum.NumericAnalogOutput0:
                        return new PhysicalValue(Translations.TraceSignalNumericAnalogOutput0.ID, traceControl.PhysicalSet.TypeSet.Voltage, defaultColor);
                    case CMMPASVarsT.TraceSignalNumericEnum.NumericAnalogOutput1:
                        return new PhysicalValue(Translations.TraceSignalNumericAnalogOutput1.ID, traceControl.PhysicalSet.TypeSet.Voltage, defaultColor);
                    case CMMPASVarsT.TraceSignalNumericEnum.NumericPhaseCurrent:
                        return new PhysicalValue(Translations.TraceSignalNumericPhaseCurrent.ID, traceControl.PhysicalSet.TypeSet.Current, defaultColor);
                    case CMMPASVarsT.TraceSignalNumericEnum.NumericPositionActualValue:
                        if (isLinear)
                        {
                            return new PhysicalValue(Translations.TraceSignalNumericPositionActualValue.ID, traceControl.PhysicalSet.TypeSet.Position, defaultColor);
                        }
                        else
                        {
                            return new PhysicalValue(Translations.TraceSignalNumericPositionActualValue.ID, traceControl.PhysicalSet.TypeSet.Angle, defaultColor);
                        }
                    case CMMPASVarsT.TraceSignalNumericEnum.NumericPositionSetpoint:
                        if (isLinear)
                        {
                            return new PhysicalValue(Translations.TraceSignalNumericPositionSetpoint.ID, traceControl.PhysicalSet.TypeSet.Position, defaultColor);
                        }
                        else
                        {
                            return new PhysicalValue(Translations.TraceSignalNumericPositionSetpoint.ID, traceControl.PhysicalSet.TypeSet.Angle, defaultColor);
                        }
                    case CMMPASVarsT.TraceSignalNumericEnum.NumericFollowingDistance:
                        if (isLinear)
                        {
                            return new PhysicalValue(Translations.TraceSignalNumericFollowingDistance.ID, traceControl.PhysicalSet.TypeSet.Position, defaultColor);
                        }
                        else
                        {
                            return new PhysicalValue(Translations.TraceSignalNumericFollowingDistance.ID, traceControl.PhysicalSet.TypeSet.Angle, defaultColor);
                        }
                    case CMMPASVarsT.TraceSignalNumericEnum.NumericRotorPosition:
                        return new PhysicalValue(Translations.TraceSignalNumericRotorPosition.ID, traceControl.PhysicalSet.TypeSet.Angle, defaultColor);
                    case CMMPASVarsT.TraceSignalNumericEnum.NumericRealCurrentActualValue:
                        return new PhysicalValue(Translations.TraceSignalNumericRealCurrentActualValue.ID, traceControl.PhysicalSet.TypeSet.Current, defaultColor);
                    case CMMPASVarsT.TraceSignalNumericEnum.NumericRealCurrentSetpoint:
                        return new PhysicalValue(Translations.TraceSignalNumericRealCurrentSetpoint.ID, traceControl.PhysicalSet.TypeSet.Current, defaultColor);
                    case CMMPASVarsT.TraceSignalNumericEnum.NumericReactiveCurrentActualValue:
                        return new PhysicalValue(Translations.TraceSignalNumericReactiveCurrentActualValue.ID, traceControl.PhysicalSet.TypeSet.Current, defaultColor);
                    case CMMPASVarsT.TraceSignalNumericEnum.NumericReactiveCurrentSetpoint:
                        return new PhysicalValue(Translations.TraceSignalNumericReactiveCurrentSetpoint.ID, traceControl.PhysicalSet.TypeSet.Current, defaultColor);
                    case CMMPASVarsT.TraceSignalNumericEnum.NumericSpeedActualValue:
                        if (isLinear)
                        {
                            return new PhysicalValue(Translations.TraceSignalNumericSpeedActualValue.ID, traceControl.PhysicalSet.TypeSet.Velocity, defaultColor);
                        }
                        else
                        {
                            return new PhysicalValue(Translations.TraceSignalNumericSpeedActualValue.ID, traceControl.PhysicalSet.TypeSet.AngularVelocity, defaultColor);
                        }
                    case CMMPASVarsT.TraceSignalNumericEnum.NumericSpeedActualValueFiltered:
                        if (isLinear)
                        {
                            return new PhysicalValue(Translations.TraceSignalNumericSpeedActualValueFiltered.ID, traceControl.PhysicalSet.TypeSet.Velocity, defaultColor);
                        }
                        else
                        {
                            return new PhysicalValue(Translations.TraceSignalNumericSpeedActualValueFiltered.ID, traceControl.PhysicalSet.TypeSet.AngularVelocity, defaultColor);
                        }
                    case CMMPASVarsT.TraceSignalNumericEnum.NumericSpeedSetpoint:
                        if (isLinear)
                        {
                            return new PhysicalValue(Translations.TraceSignalNumericSpeedSetpoint.ID, traceControl.PhysicalSet.TypeSet.Velocity, defaultColor);
                        }
                        else
                        {
                            return new PhysicalValue(Translations.TraceSignalNumericSpeedSetpoint.ID, traceControl.PhysicalSet.TypeSet.AngularVelocity, defaultColor);
                        }
                    case CMMPASVarsT.TraceSignalNumericEnum.NumericOperatingMode:
                        return new PhysicalValue(Translations.TraceSignalNumericOperatingMode.ID, traceControl.PhysicalSet.TypeSet.Numeric_Stepped, defaultColor);
                    case CMMPASVarsT.TraceSignalNumericEnum.NumericStatusDigitalInput:
                        return new PhysicalValue(Translations.TraceSignalNumericStatusDigitalInput.ID, traceControl.PhysicalSet.TypeSet.Numeric_Stepped, defaultColor);
                    case CMMPASVarsT.TraceSignalNumericEnum.NumericStatusDigitalOutput:
                        return new PhysicalValue(Translations.TraceSignalNumericStatusDigitalOutput.ID, traceControl.PhysicalSet.TypeSet.Numeric_Stepped, defaultColor);
                    case CMMPASVarsT.TraceSignalNumericEnum.NumericFreelySelectableCommunicationObject:
                        string channelname = Translations.TraceSignalNumericFreelySelectableCommunicationObject.ID;
                        int communicationObject = Params.CmmpAs.TraceConfiguration.Channels[channel].CommandObject.Value;
                        int filter = Params.CmmpAs.TraceConfiguration.Channels[channel].Filter.Value;
                        // The channel-specific name is only used when the communication object or
                        // the filter is non-zero. When both are zero, the generic name is kept.
                        // Channels 0 to 3 map to names 1 to 4.
                        if (communicationObject != 0 || filter != 0)
                        {
                            switch (channel)
                            {
                                case 0:
                                    channelname = Translations.TraceFreeCommunicationObject1.ID;
                                    break;
                                case 1:
                                    channelname = Translations.TraceFreeCommunicationObject2.ID;
                                    break;
                                case 2:
                                    channelname = Translations.TraceFreeCommunicationObject3.ID;
                                    break;
                                case 3:
                                    channelname = Translations.TraceFreeCommunicationObject4.ID;
                                    break;
                            }
                        }
                        // Free objects always use the stepped numeric type, so ConvertValue passes
                        // their raw values through unscaled.
                        return new PhysicalValue(channelname, traceControl.PhysicalSet.TypeSet.Numeric_Stepped, defaultColor);
                }
            }
            else
            {
                // Digital channels ignore the colour chosen above and use the Digital type's
                // default colour.
                switch (Params.CmmpAs.TraceConfiguration.Channels[channel].DigitalSignal.Value)
                {
                    case CMMPASVarsT.TraceSignalDigitalEnum.DigitalInputLimitSwitch0:
                        return new PhysicalValue(Translations.TraceSignalDigitalInputLimitSwitch0.ID, traceControl.PhysicalSet.TypeSet.Digital, traceControl.PhysicalSet.TypeSet.Digital.DefaultColor);
                    case CMMPASVarsT.TraceSignalDigitalEnum.DigitalInputLimitSwitch1:
                        return new PhysicalValue(Translations.TraceSignalDigitalInputLimitSwitch1.ID, traceControl.PhysicalSet.TypeSet.Digital, traceControl.PhysicalSet.TypeSet.Digital.DefaultColor);
                    case CMMPASVarsT.TraceSignalDigitalEnum.DigitalFollowingError:
                        return new PhysicalValue(Translations.TraceSignalDigitalFollowingError.ID, traceControl.PhysicalSet.TypeSet.Digital, traceControl.PhysicalSet.TypeSet.Digital.DefaultColor);
                    case CMMPASVarsT.TraceSignalDigitalEnum.DigitalHomingRunActive:
                        return new PhysicalValue(Translations.TraceSignalDigitalHomingRunActive.ID, traceControl.PhysicalSet.TypeSet.Digital, traceControl.PhysicalSet.TypeSet.Digital.DefaultColor);
                    case CMMPASVarsT.TraceSignalDigitalEnum.DigitalPowerStageActive:
                        return new PhysicalValue(Translations.TraceSignalDigitalPowerStageActive.ID, traceControl.PhysicalSet.TypeSet.Digital, traceControl.PhysicalSet.TypeSet.Digital.DefaultColor);
                    case CMMPASVarsT.TraceSignalDigitalEnum.DigitalPositioningStarted:
                        return new PhysicalValue(Translations.TraceSignalDigitalPositioningStarted.ID, traceControl.PhysicalSet.TypeSet.Digital, traceControl.PhysicalSet.TypeSet.Digital.DefaultColor);
                    case CMMPASVarsT.TraceSignalDigitalEnum.DigitalTargetReached:
                        return new PhysicalValue(Translations.TraceSignalDigitalTargetReached.ID, traceControl.PhysicalSet.TypeSet.Digital, traceControl.PhysicalSet.TypeSet.Digital.DefaultColor);
                    case CMMPASVarsT.TraceSignalDigitalEnum.DigitalAlternativeTargetReached:
                        return new PhysicalValue(Translations.TraceSignalDigitalAlternativeTargetReached.ID, traceControl.PhysicalSet.TypeSet.Digital, traceControl.PhysicalSet.TypeSet.Digital.DefaultColor);
                    case CMMPASVarsT.TraceSignalDigitalEnum.DigitalIntermediateCircuitLoaded:
                        return new PhysicalValue(Translations.TraceSignalDigitalIntermediateCircuitLoaded.ID, traceControl.PhysicalSet.TypeSet.Digital, traceControl.PhysicalSet.TypeSet.Digital.DefaultColor);
                    case CMMPASVarsT.TraceSignalDigitalEnum.DigitalComparableSpeedReached:
                        return new PhysicalValue(Translations.TraceSignalDigitalComparableSpeedReached.ID, traceControl.PhysicalSet.TypeSet.Digital, traceControl.PhysicalSet.TypeSet.Digital.DefaultColor);
                    case CMMPASVarsT.TraceSignalDigitalEnum.DigitalI2TMotor:
                        return new PhysicalValue(Translations.TraceSignalDigitalI2TMotor.ID, traceControl.PhysicalSet.TypeSet.Digital, traceControl.PhysicalSet.TypeSet.Digital.DefaultColor);
                    case CMMPASVarsT.TraceSignalDigitalEnum.DigitalI2TBreakResistor:
                        return new PhysicalValue(Translations.TraceSignalDigitalI2TBreakResistor.ID, traceControl.PhysicalSet.TypeSet.Digital, traceControl.PhysicalSet.TypeSet.Digital.DefaultColor);
                    case CMMPASVarsT.TraceSignalDigitalEnum.DigitalI2TPFC:
                        return new PhysicalValue(Translations.TraceSignalDigitalI2TPFC.ID, traceControl.PhysicalSet.TypeSet.Digital, traceControl.PhysicalSet.TypeSet.Digital.DefaultColor);
                    case CMMPASVarsT.TraceSignalDigitalEnum.DigitalControllerEnable:
                        return new PhysicalValue(Translations.TraceSignalDigitalControllerEnable.ID, traceControl.PhysicalSet.TypeSet.Digital, traceControl.PhysicalSet.TypeSet.Digital.DefaultColor);
                    case CMMPASVarsT.TraceSignalDigitalEnum.DigitalComparableTorqueReached:
                        return new PhysicalValue(Translations.TraceSignalDigitalComparableTorqueReached.ID, traceControl.PhysicalSet.TypeSet.Digital, traceControl.PhysicalSet.TypeSet.Digital.DefaultColor);
                    case CMMPASVarsT.TraceSignalDigitalEnum.DigitalCommutationPositionFound:
                        return new PhysicalValue(Translations.TraceSignalDigitalCommutationPositionFound.ID, traceControl.PhysicalSet.TypeSet.Digital, traceControl.PhysicalSet.TypeSet.Digital.DefaultColor);
                    case CMMPASVarsT.TraceSignalDigitalEnum.DigitalErrorGeneral:
                        // Returns the shared Error value from the control's value set instead of
                        // building a new one. Its name, type and colour come from that set.
                        return traceControl.PhysicalSet.ValueSet.Error;
                }
            }

            // Reached for any unmatched numeric or digital signal. DeliverTraceChannel treats null
            // as a channel not to show.
            return null;
        }

        /// <summary>
        /// Convert value.
        /// </summary>
        /// <param name="sourceValue">value</param>
        /// <param name="physicalValue">physical value</param>
        /// <returns>converted value</returns>
        private double ConvertValue(int sourceValue, PhysicalValue physicalValue)
        {
            if (physicalValue.PhysicalType.IsDigital)
            {
                // For example, a raw value of 5 gives 1, while 0 and any negative value give 0.
                if (sourceValue > 0) return 1; else return 0;
            }
            else
            {
                double factor;
                double unitFactor;
                double quot;

                if (physicalValue.PhysicalType == this.traceControl.PhysicalSet.TypeSet.Position)
                {
                    // For example, a factor of 1 and a unit factor of 1 give a divisor of 65536,
                    // so a raw 131072 becomes 2.0.
                    factor = Params.FactorGroup.Position.Value * 65536d; // Position * Bitrange Trace
                    unitFactor = Params.UnitFactorGroup.Position.Value;
                    quot = factor * unitFactor;
                    // If either factor is zero, the divisor becomes 1 and the raw value is
                    // returned unchanged instead of dividing by zero.
                    if (quot == 0)
                        quot = 1;

                    // The int is promoted to double, so the division keeps its fraction.
                    return sourceValue / quot;
                }
                if (physicalValue.PhysicalType == this.traceControl.PhysicalSet.TypeSet.Velocity)
                {
                    factor = Params.FactorGroup.Velocity.Value;
                    unitFactor = Params.UnitFactorGroup.Velocity.Value;
                    // For example, a factor of 10 and a unit factor of 1 turn a raw 250 into 25.0.
                    // A zero product again falls back to the raw value.
                    quot = factor * unitFactor; // mm/s
                    if (quot == 0)
                        quot = 1;

                    return sourceValue / quot;
                }
                else if (physicalValue.PhysicalType == this.traceControl.PhysicalSet.TypeSet.Current)
                {
                    // Fixed divisor with no configuration input. A raw 92406 gives just over 1.0.
                    return sourceValue / 92405.76; // A
                }
                else if (physicalValue.PhysicalType == this.traceControl.PhysicalSet.TypeSet.Voltage)
                {
                    // Fixed divisor: a raw 65535 gives exactly 1.0, and a raw 32768 gives about
                    // 0.5.
                    return sourceValue / 65535d; // V
                }
                else if (physicalValue.PhysicalType == this.traceControl.PhysicalSet.TypeSet.Angle)
                {
                    // For example, a TriggerRatio of 2 makes the divisor 131072, so a raw 65536
                    // becomes 0.5.
                    return sourceValue / (65536d * Params.FactorGroup.TriggerRatio.Value); // rev
                }
                else if (physicalValue.PhysicalType == this.traceControl.PhysicalSet.TypeSet.AngularVelocity)
                {
                    // For example, a TriggerRatio of 1 makes the divisor 4096, so a raw 8192
                    // becomes 2.0.
                    return sourceValue / (4096d * Params.FactorGroup.TriggerRatio.Value);// rev/min
                }

                // Reached by stepped numeric types and any other type not matched above, so the
                // sample is returned unscaled.
                return sourceValue;
            }
        }

        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit Dispose, not from a finalizer
            // call.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // Always called, so the base control releases its own resources, including child
            // controls such as traceControl.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.traceControl = new Zallevia.EditorSDK.Forms.Trace.TraceControl();
            this.SuspendLayout();
            // 
            // traceControl
            // 
            this.traceControl.AutoScroll = true;
            this.traceControl.Command = null;
            this.traceControl.DefaultMeasurementSystem = default(Zallevia.EditorSDK.Forms.Trace.TraceControl.MeasurementSystem);
            this.traceControl.DeviceFamilyShortName = null;
            this.traceControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.traceControl.HelpInfo.Bookmark = "TraceControl";
            this.traceControl.HelpInfo.HelpFile = "TraceControl";
            this.traceControl.HelpInfoConfigDialogHelpFile = "TraceConfigDialog";
            this.traceControl.HelpInfoGeneralHelpFile = "TraceControl";
            this.traceControl.HelpInfoMemoDialogHelpFile = "TraceMemoDialog";
            this.traceControl.LinkedVar = null;
            this.traceControl.Location = new System.Drawing.Point(0, 0);
            this.traceControl.Name = "traceControl";
            this.traceControl.Size = new System.Drawing.Size(1248, 875);
            this.traceControl.TabIndex = 0;
            this.traceControl.UploadTraceCommand = null;
            // 
            // CmmpAsTracePanel
            // 
            this.Controls.Add(this.traceControl);
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "TracePanel";
            this.Size = new System.Drawing.Size(1248, 875);
            this.ResumeLayout(false);

        }
        #endregion
    }
    #endregion
}
