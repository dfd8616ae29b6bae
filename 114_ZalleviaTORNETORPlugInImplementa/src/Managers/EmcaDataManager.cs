/*
 * Manages the parameter data of one drive plug-in. It decodes the motor description string into
 * identification fields and builds the error-group list from those fields. It also writes a chosen
 * configuration into the parameter tree, runs a closed-loop simulation to derive controller gains,
 * and unpacks raw monitor bytes into per-object values. The lifecycle overrides wire this up:
 * AfterOpen subscribes value-change handlers and registers command handlers, BeforeClose removes
 * the same ones, and AfterInit sizes the record table for new projects. Most results travel
 * through the shared Params tree and through SendCommand messages that refresh views or start
 * further work, rather than through return values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing.Design;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Zallevia.ClosedLoopSimulation;
using Zallevia.ClosedLoopSimulation.Contracts;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Unit;
using Zallevia.TORNETOR.Interfaces.PlugInInterface;
using static Zallevia.TORNETOR.Interfaces.PlugInInterface.COutputWindowMessage;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.FHPPPlusEditor.Classes;
using Zallevia.TORNETOR.PlugInBase.Drives.ConfigurationWizard.Data;
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess;
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain;
using static Zallevia.TORNETOR.PlugInBase.Drives.DrivesVarsT;
using Zallevia.TORNETOR.PlugInBase.Drives.FHPPPlusEditor.Interfaces;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase;
using static Zallevia.TORNETOR.PlugInImplementation.CmmoBase.CMMOBaseVarsT;
using static Zallevia.TORNETOR.PlugInImplementation.CmmoBase.CMMOBaseVarsT.CmmoBaseT.DataT;
using static Zallevia.TORNETOR.PlugInImplementation.CmmoBase.CMMOBaseVarsT.CmmoBaseT.DataT.ConfigurationT;
using static Zallevia.TORNETOR.PlugInImplementation.CmmoBase.CMMOBaseVarsT.CmmoBaseT.DataT.ControllerT;
using static Zallevia.TORNETOR.PlugInImplementation.CmmoBase.CMMOBaseVarsT.CmmoBaseT.RuntimeT;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Managers;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util;
using Zallevia.TORNETOR.PlugInImplementation.Emca.DocumentManagement;
using Zallevia.TORNETOR.PlugInImplementation.Emca.ExtensionMethods;
using ClutchExtensionMethods = Zallevia.TORNETOR.PlugInImplementation.Emca.ExtensionMethods.ClutchExtensionMethods;
using OperatingMode = Zallevia.ClosedLoopSimulation.OperatingMode;
using AxisSetup = Zallevia.ClosedLoopSimulation.Contracts.AxisSetup;
using RecordTableT = Zallevia.TORNETOR.PlugInImplementation.CmmoBase.CMMOBaseVarsT.CmmoBaseT.DataT.ControllerT.RecordTableT;
using Zallevia.TORNETOR.PlugInBase.Drives.Limits;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util.SystemOfMeasurements;

namespace Zallevia.TORNETOR.PlugInImplementation.Emca.Managers
{
    public class EmcaDataManager : CmmoBaseDataManager
    {
        #region Fields

        /// <summary>
        /// Holds the records cut from the end of the record table by ResetRecordTableMinimize.
        /// ResetRecordTableEnlarge takes them back from the end of this list, so the last record
        /// removed is the first one restored.
        /// </summary>
        private readonly List<CMMOBaseVarsT.RecordT> _recordTableOpenRecords = new List<CMMOBaseVarsT.RecordT>();

        #endregion

        #region Constructors

        /// <summary>
        /// Registers every concrete FunctionCalc subclass found in this assembly with
        /// CalculatorFactory under its simple type name, so calculators can later be looked up by
        /// that name without a hand-kept list.
        /// </summary>
        public EmcaDataManager()
        {
            // GetTypes scans only the executing assembly, so calculator types defined elsewhere
            // are not registered by this loop.
            foreach (Type type in Assembly.GetExecutingAssembly().GetTypes())
            {
                // Abstract bases are skipped because they cannot be instantiated, and IsSubclassOf
                // also excludes FunctionCalc itself.
                if (type.IsSubclassOf(typeof(FunctionCalc)) && !type.IsAbstract)
                {
                    // The key is the type's simple name without namespace, so two calculators with
                    // the same class name in different namespaces would share one key.
                    CalculatorFactory.AddFunction(type.Name, type);
                }
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Loads the fhpp object list.
        /// </summary>
        /// <returns></returns>
        public override IFHPPObjectList LoadFhppObjectList()
        {
            IFHPPObjectList fhppObjectList = null;
            // The object list is looked up by a fixed file name inside the device family folder.
            string path = Path.Combine(Plugin.DeviceFamilyPath, "Zallevia.TORNETOR.PlugInImplementation.EMCA.FHPPObjectList.xml");
            // When the file is missing the method shows an error box and returns null, so callers
            // of LoadFhppObjectList must cope with a null list.
            if (File.Exists(path))
            {
                fhppObjectList = new FHPPObjectList();
                ((FHPPObjectList)fhppObjectList).LoadFromXml(path);
            }
            else
            {
                MessageBox.Show("FHPP+ messages could not be loaded! Check, if 'Zallevia.TORNETOR.PlugInImplementation.EMCA.FHPPObjectList.xml' is linked correctly!", @"FHPPObjectList.xml not found", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return fhppObjectList;
        }

        /// <summary>
        /// Determine Error Group Collection for selected Device
        /// </summary>
        public override void InitializeErrorGroups()
        {
            // Identification is refreshed first because the bus protocol read below is derived
            // from it. Without this call the groups would be filtered against a stale protocol.
            UpdatePlugInIdentification();
            // The group collection in the parameter tree is reused and not replaced.
            ErrorManagementT.ErrorGroupsT errorGroups = Params.CmmoBase.Data.Controller.ErrorManagement.ErrorGroups.GetVar();
            // The list is rebuilt from scratch on each call, so repeated calls do not duplicate
            // entries.
            errorGroups.Clear();

            // protocol ID split between sequential error numbers in array
            int busProtocolId = (int)Params.CmmoBase.Data.Identification.BusProtocol.Value;

            // Counts only the groups actually added, and this count becomes the stored error-group
            // count.
            int resultIndex = 0;

            foreach (CmmoBaseErrorGroup errorGroup in ErrorGroupMapping)
            {
                // Groups that are not configurable are left out of the list entirely.
                if (errorGroup.Configurable)
                {
                    // Starts false and is set true by a matching or absent fieldbus dependency,
                    // then ANDed with the firmware-version check below.
                    bool fieldbusError = false;

                    // multiple fieldbus protocol IDs possible (comma separated list)
                    string[] fieldbusProtocolIds = errorGroup.FieldbusDependency.Split(',');
                    // check fieldbus
                    if (!string.IsNullOrEmpty(fieldbusProtocolIds[0]))
                    {
                        // An empty dependency splits into a single empty string, which is the
                        // no-dependency case below. Otherwise the group is kept if any listed id
                        // equals the current protocol, e.g. "3,5" matches a protocol value of 5. A
                        // non-numeric entry makes int.Parse throw.
                        foreach (string fieldbusProtocolId in fieldbusProtocolIds)
                        {
                            // The protocol enum is compared through its integer value, so the ids
                            // in the mapping must use the same numbering as BusProtocolsEnum.
                            if (busProtocolId == int.Parse(fieldbusProtocolId, CultureInfo.InvariantCulture))
                            {
                                fieldbusError = true;
                                break;
                            }
                        }
                    }
                    else
                    {
                        // no fieldbus dependency (e.g. DIO)
                        fieldbusError = true;
                    }

                    // minimum fw version
                    string[] minFirmwareVersion = errorGroup.MinEmcaVersion.Split(new[] { '.' }, 2);
                    // Only a version containing a dot yields two parts. "1.4" gives Major 1 and
                    // Minor 4, while "1" yields a single part and drops the group even when the
                    // fieldbus matched. Splitting into at most two parts turns "1.4.2" into "1"
                    // and "4.2", and "4.2" then fails int.Parse.
                    fieldbusError = (minFirmwareVersion.Length == 2) && fieldbusError;

                    if (fieldbusError)
                    {
                        ErrorManagementT.ErrorGroupsT.IItemT errorGroupItem = (ErrorManagementT.ErrorGroupsT.IItemT)errorGroups.AddNew();

                        // The message field stores the translation key, not translated text.
                        errorGroupItem.FaultNumber.Value = errorGroup.Number;
                        errorGroupItem.FaultMessage.Value = errorGroup.DescriptionTranslationKey;
                        errorGroupItem.MinFirmwareVersion.Major.Value = int.Parse(minFirmwareVersion[0], CultureInfo.InvariantCulture);
                        errorGroupItem.MinFirmwareVersion.Minor.Value = int.Parse(minFirmwareVersion[1], CultureInfo.InvariantCulture);

                        errorGroupItem.ErrorType.Value = errorGroup.ErrorType;
                        errorGroupItem.DiagnosisSave.Value = errorGroup.InitializationDiagnosisSave;

                        // allowed actions
                        errorGroupItem.ErrorAllowed.Value = (errorGroup.MaximumErrorType == ErrorTypesEnum.Error);
                        // Error is allowed when the maximum type is Error. Warning is refused only
                        // when the group is fixed to a single type other than Warning:
                        // Max=Min=Error gives false, Max=Min=Warning gives true, and Max=Error
                        // with Min=Notification gives true.
                        errorGroupItem.WarningAllowed.Value = !(errorGroup.MaximumErrorType == errorGroup.MinimumErrorType && errorGroup.MaximumErrorType != ErrorTypesEnum.Warning)
                            || (errorGroup.MinimumErrorType == ErrorTypesEnum.Warning);
                        // Ignoring is offered only when Notification is the least severe permitted
                        // type.
                        errorGroupItem.IgnoreAllowed.Value = (errorGroup.MinimumErrorType == ErrorTypesEnum.Notification);
                        errorGroupItem.DiagnosisSaveAllowed.Value = errorGroup.AdjustabilityDiagnosisSave;

                        errorGroupItem.ErrorReactionSum.Value = errorGroup.AvailableErrorReactionsSum;

                        // motion end and reaction
                        switch ((int)errorGroup.ErrorReaction)
                        {
                            // Each reaction that has an output-stage variant maps to the same
                            // motion end as its plain form. The variants differ only in the
                            // OutputStage flag set by the next switch.
                            case ((int)ErrorReactionsEnum.StopInClosedLoop):
                                errorGroupItem.MotionEnd.Value = MotionEndOptionsEnum.StopInClosedLoop;
                                errorGroupItem.DefaultMotionEnd.Value = (int)MotionEndOptionsEnum.StopInClosedLoop;
                                break;
                            case ((int)ErrorReactionsEnum.StopInOpenLoop):
                            case ((int)ErrorReactionsEnum.StopInOpenLoopAndOutputStage):
                                errorGroupItem.MotionEnd.Value = MotionEndOptionsEnum.StopInOpenLoop;
                                errorGroupItem.DefaultMotionEnd.Value = (int)MotionEndOptionsEnum.StopInOpenLoop;
                                break;
                            case ((int)ErrorReactionsEnum.PowerOffImmediately):
                            case ((int)ErrorReactionsEnum.PowerOffImmediatelyAndOutputStage):
                                errorGroupItem.MotionEnd.Value = MotionEndOptionsEnum.PowerOffImmediately;
                                errorGroupItem.DefaultMotionEnd.Value = (int)MotionEndOptionsEnum.PowerOffImmediately;
                                break;
                            case ((int)ErrorReactionsEnum.PowerOffBrakeEngage):
                            case ((int)ErrorReactionsEnum.PowerOffBrakeEngageAndOutputStage):
                                errorGroupItem.MotionEnd.Value = MotionEndOptionsEnum.PowerOffBrakeEngage;
                                errorGroupItem.DefaultMotionEnd.Value = (int)MotionEndOptionsEnum.PowerOffBrakeEngage;
                                break;
                            // Unknown reactions get Undefined as both the current and the default
                            // motion end.
                            default:
                                // non standard
                                errorGroupItem.MotionEnd.Value = MotionEndOptionsEnum.Undefined;
                                errorGroupItem.DefaultMotionEnd.Value = (int)MotionEndOptionsEnum.Undefined;
                                break;
                        }

                        // default output stage
                        switch ((int)errorGroup.ErrorReaction)
                        {
                            // This switch has no default, so for a reaction outside these seven,
                            // OutputStage keeps whatever value AddNew gave the item.
                            case ((int)ErrorReactionsEnum.StopInClosedLoop):
                            case ((int)ErrorReactionsEnum.StopInOpenLoop):
                            case ((int)ErrorReactionsEnum.PowerOffImmediately):
                            case ((int)ErrorReactionsEnum.PowerOffBrakeEngage):
                                errorGroupItem.OutputStage.Value = false;
                                break;
                            case ((int)ErrorReactionsEnum.StopInOpenLoopAndOutputStage):
                            case ((int)ErrorReactionsEnum.PowerOffImmediatelyAndOutputStage):
                            case ((int)ErrorReactionsEnum.PowerOffBrakeEngageAndOutputStage):
                                errorGroupItem.OutputStage.Value = true;
                                break;
                        }

                        // Incremented only after an item is fully filled, so the count matches the
                        // number of entries in the list.
                        resultIndex++;
                    }
                }
            }

            // store count in variable tree
            Params.CmmoBase.Data.Controller.ErrorManagement.Count.Value = resultIndex;

            // update UI
            SendCommand("UpdateErrorManagementViews");
        }

        /// <summary>
        /// Get the controller's maximum velocity
        /// </summary>
        /// <returns></returns>
        protected override double GetMaximumVelocity()
        {
            // The limit is taken for positioning-list operation with the current controller and
            // motor.
            return VelocityLimits.GetMaximumVelocity(Controller, ControllerOperationMode.PositioningList, Motor);
        }

        /// <summary>
        /// Executes the simulation and updates the gain parameters
        /// </summary>
        /// <param name="percent">The percentage (time weighting between motor speed and load speed). The values of the nominal point are used if the value is -1.</param>
        protected override SimulationResult ExecuteSimulation(int percent)
        {
            // Starts as Ok and is changed by a missing clutch, invalid simulation data, certain
            // axis types or an exception.
            SimulationResult simulationResult = SimulationResult.Ok;
            SimulationManager simulationManager = new SimulationManager();

            // get the value of working stroke in mm
            double stroke = Params.CmmoBase.Data.Configuration.Axis.WorkingStroke.Value * SystemOfUnitsConverter.InternationalPositionFactor;

            // get the gear ratio
            double gearRatio = Params.CmmoBase.Data.Configuration.Motor.GearRatio.Numerator.Value / (double)Params.CmmoBase.Data.Configuration.Motor.GearRatio.Denominator.Value;

            // get the external gear ratio
            double externalGearRatio = Params.CmmoBase.Data.Configuration.Axis.ExternalGearRatio.Numerator.Value / (double)Params.CmmoBase.Data.Configuration.Axis.ExternalGearRatio.Denominator.Value;

            // get the load factor
            double loadFactor = Params.CmmoBase.Data.ApplicationData.Settings.Load.Value;

            // get the low pass time constant in seconds
            double timeConstantSpeedFilter = (0.8 + Params.CmmoBase.Data.Controller.ClosedLoop.VelocityControl.ActualVelocityFilter.Value) / 1000.0;

            // The clutch comes from the mounting kit whose id is stored in the configuration.
            Clutch clutch = RepositoryFactory.GetMountingKitRepository().GetMountingKitById(Params.CmmoBase.Data.Configuration.MountingKit.TypeID.Value).Clutch;
            if (clutch == null)
            {
                // The output-window message is suppressed for build-server runs. The result is
                // marked as a simulation error in both cases.
                if (!Plugin.IsBuildServerGenerated())
                {
                    Plugin.AddItemToOutputWindow(eMessageType.Error, "Axis/Motor (" + Axis.Id + "/" + Motor.Id + ") not found!");
                }
                simulationResult = SimulationResult.ErrorSimulation;
            }

            // Any exception while simulating or writing gains sets ErrorData, replacing any result
            // set before.
            try
            {
                // Run simulation
                Stopwatch stopwatchMotionSimulation = Stopwatch.StartNew();
                // The working stroke is converted by the position factor and then multiplied by
                // 1000. Each gear ratio is numerator over denominator computed in double, so 3/2
                // gives 1.5 rather than 1. The filter time is the stored filter plus 0.8, divided
                // by 1000, so a filter of 0.2 gives 0.001 s.
                IClosedLoopData closedLoopData = simulationManager.Simulate(Controller.Convert(), Motor.Convert(), Axis.Convert(), clutch.Convert(), stroke * 1000.0, gearRatio, externalGearRatio, loadFactor, timeConstantSpeedFilter, true, percent, default(OperatingMode), default(AxisSetup), null, null, MotorGear.Convert(), false, null, 0.0, 0.0, 0.0);
                stopwatchMotionSimulation.Stop();
                // The timing goes only to debug output, converted from milliseconds to seconds:
                // 1500 ms prints 1.5.
                long motionSimulationTime = stopwatchMotionSimulation.ElapsedMilliseconds;
                Debug.WriteLine("SimulateWorker Simulate: Time  elapsed:{0}", motionSimulationTime * 0.001);

                // get the precision for gains before setting the gains to the device
                UnitType gainUnit = UnitTable[@"Gain"];
                // The display precisions come from the unit table, so stored gains and times are
                // rounded to the digits the views show.
                UnitType timeUnit = UnitTable[@"TimeFine"];

                // update the gains
                double adjustedCurrentControlGain = closedLoopData.CurrentControlGain;
                // The three simulated gains are copied into locals so they can be clamped before
                // they are written.
                double adjustedSpeedControlGain = closedLoopData.SpeedControlGain;
                double adjustedPositionControlGain = closedLoopData.PositionControlGain;

                // get ranges for gains (sometimes nan is returned for one of the three gains, In this case we take the minimum and set it)
                double minGain = Params.CmmoBase.Runtime.Limits.Gain.Minimum.Value;
                // Current and position gains share this one range, and the velocity gain has its
                // own range below.
                double maxGain = Params.CmmoBase.Runtime.Limits.Gain.Maximum.Value;

                double minVelGain = Params.CmmoBase.Runtime.Limits.VelocityControlGain.Minimum.Value;
                double maxVelGain = Params.CmmoBase.Runtime.Limits.VelocityControlGain.Maximum.Value;

                // Comparisons with NaN are always false, so a NaN gain is tested for explicitly
                // and replaced by the minimum, as the comment above says.
                if (adjustedCurrentControlGain < minGain || double.IsNaN(adjustedCurrentControlGain))
                {
                    adjustedCurrentControlGain = minGain;
                }

                // Clamping example with a range of 1 to 100: NaN and 0.5 both become 1, 150
                // becomes 100, and 42 is kept unchanged.
                if (adjustedCurrentControlGain > maxGain)
                {
                    adjustedCurrentControlGain = maxGain;
                }

                if (adjustedSpeedControlGain < minVelGain || double.IsNaN(adjustedSpeedControlGain))
                {
                    adjustedSpeedControlGain = minVelGain;
                }

                if (adjustedSpeedControlGain > maxVelGain)
                {
                    adjustedSpeedControlGain = maxVelGain;
                }

                if (adjustedPositionControlGain < minGain || double.IsNaN(adjustedPositionControlGain))
                {
                    adjustedPositionControlGain = minGain;
                }

                if (adjustedPositionControlGain > maxGain)
                {
                    adjustedPositionControlGain = maxGain;
                }

                // Rounding happens after clamping, e.g. 12.3456 with a display precision of 2 is
                // stored as 12.35.
                Params.CmmoBase.Data.Controller.ClosedLoop.CurrentControl.Gain.Value = Math.Round(adjustedCurrentControlGain, gainUnit.DisplayPrecision);
                // Time constants are not clamped, only rounded to the fine time precision.
                Params.CmmoBase.Data.Controller.ClosedLoop.CurrentControl.TimeConstant.Value = Math.Round(closedLoopData.CurrentControlTime, timeUnit.DisplayPrecision);

                Params.CmmoBase.Data.Controller.ClosedLoop.VelocityControl.Gain.Value = Math.Round(adjustedSpeedControlGain, gainUnit.DisplayPrecision);
                Params.CmmoBase.Data.Controller.ClosedLoop.VelocityControl.TimeConstant.Value = Math.Round(closedLoopData.SpeedControlTime, timeUnit.DisplayPrecision);
                // Subtracting 0.8 undoes the offset added when the filter time was passed into the
                // simulation, so the stored filter and the simulated value stay in step. A
                // simulated 1.1 is stored as 0.3.
                Params.CmmoBase.Data.Controller.ClosedLoop.VelocityControl.ActualVelocityFilter.Value = Math.Round(closedLoopData.SpeedControlFilter - 0.8, timeUnit.DisplayPrecision);

                Params.CmmoBase.Data.Controller.ClosedLoop.PositionControl.Gain.Value = Math.Round(adjustedPositionControlGain, gainUnit.DisplayPrecision);
                // The gains are written first, and the result is then flagged Changed when the
                // simulation data is not valid or the axis ident code matches one of the listed
                // patterns.
                if (!closedLoopData.Valid || Axis.IdentCode.StartsWith("ELGC-TB") || Axis.IdentCode.Contains("PU2"))
                {
                    simulationResult = SimulationResult.Changed;
                }
            }
            catch
            {
                simulationResult = SimulationResult.ErrorData;
            }
            return simulationResult;
        }

        protected override void AfterInit()
        {
            // The base initialisation runs first, and the row count below is set after it.
            base.AfterInit();

            // Only a fresh project gets its row count, that of the full record table. Loaded
            // projects keep their stored count.
            if (Virgin)
            {
                // 64 is the full table size, which ResetRecordTableMinimize can later reduce to
                // 63.
                Params.CmmoBase.Data.Controller.RecordTable.Count.Value = 64;
            }
        }

        /// <summary>
        /// After Open
        /// </summary>
        protected override void AfterOpen()
        {
            // The handlers are attached before base.AfterOpen runs, so value changes raised during
            // the base open already reach them. BeforeClose removes the same three handlers.
            Params.CmmoBase.Runtime.Configuration.MotorDescription.ValueChanged += MotorDescription_ValueChanged;

            Params.CmmoBase.Runtime.FHPPPlusMonitorDataRequest.GetVar().ValueChanged += FHPPPlusMonitorDataRequest_ValueChanged;
            Params.CmmoBase.Runtime.FHPPPlusMonitorDataResponse.GetVar().ValueChanged += FHPPPlusMonitorDataResponse_ValueChanged;

            // add custom parameter file manager
            this.ParameterFileManager = new EmcaParameterFileManager(this);

            // The custom parameter file manager is already in place when the base open runs.
            base.AfterOpen();

            // Command handlers are registered after the base open. Each registration has a
            // matching UnregCommandHandler in BeforeClose with the same name and method.
            RegCommandHandler("ApplyConfigurationChanges", ApplyConfigurationChanges);
            RegCommandHandler("ResetRecordTableEnlarge", ResetRecordTableEnlarge);
            RegCommandHandler("ResetRecordTableMinimize", ResetRecordTableMinimize);
        }

        /// <summary>
        /// Before close
        /// </summary>
        protected override void BeforeClose()
        {
            // The base close runs before the handlers are detached, the reverse of the order used
            // in AfterOpen.
            base.BeforeClose();

            // Each removal here must mirror an addition in AfterOpen. A missing removal would
            // leave the handler subscribed after close.
            Params.CmmoBase.Runtime.Configuration.MotorDescription.ValueChanged -= MotorDescription_ValueChanged;

            Params.CmmoBase.Runtime.FHPPPlusMonitorDataRequest.GetVar().ValueChanged -= FHPPPlusMonitorDataRequest_ValueChanged;
            Params.CmmoBase.Runtime.FHPPPlusMonitorDataResponse.GetVar().ValueChanged -= FHPPPlusMonitorDataResponse_ValueChanged;

            UnregCommandHandler("ApplyConfigurationChanges", ApplyConfigurationChanges);
            UnregCommandHandler("ResetRecordTableEnlarge", ResetRecordTableEnlarge);
            UnregCommandHandler("ResetRecordTableMinimize", ResetRecordTableMinimize);
        }

        /// <summary>
        /// Updates the device identification based on the device description string
        /// </summary>
        private void MotorDescription_ValueChanged(object sender, EventArgs e)
        {
            // Any change of the description string re-derives all identification fields.
            UpdatePlugInIdentification();
        }

        private void FHPPPlusMonitorDataRequest_ValueChanged(object sender, EventArgs e)
        {
            // The request and response handlers differ only in which message and which raw byte
            // buffer they pass on.
            UpdateFhppPlusMonitorData(((IDrivesVarsT)Params).Drives.FHPPPlusMonitor.Request, Params.CmmoBase.Runtime.FHPPPlusMonitorDataRequest);
        }

        private void FHPPPlusMonitorDataResponse_ValueChanged(object sender, EventArgs e)
        {
            UpdateFhppPlusMonitorData(((IDrivesVarsT)Params).Drives.FHPPPlusMonitor.Response, Params.CmmoBase.Runtime.FHPPPlusMonitorDataResponse);
        }

        /// <summary>
        /// Command for applying configuration changes
        /// </summary>
        /// <param name="command"></param>
        /// <param name="commandEventArgs"></param>
        private void ApplyConfigurationChanges(string command, CommandEventArgs commandEventArgs)
        {
            // The command parameter is expected to be a Configuration and is cast with as.
            Configuration configuration = commandEventArgs.Parameter as Configuration;
            SaveConfiguration(configuration);

            // update UI
            SendCommand("UpdateOnConfigurationChanged");

            // During an upload or a sync the simulation and the torque update are not started, so
            // the gains are not recalculated then.
            if (!Params.CmmoBase.Plugin.Configuration.Uploading.Value && !Params.CmmoBase.Plugin.Configuration.Syncing.Value)
            {
                // start simulation and update gains after changing configuration
                SendCommand("SimulateClosedLoopSettingsSilently");
                SendCommand("UpdateTorqueFeedForeward");
            }
        }

        /// <summary>
        /// Minimizes the position table
        /// </summary>
        /// <param name="command">The command text</param>
        /// <param name="commandEventArgs">The command event args</param>
        private void ResetRecordTableMinimize(string command, CommandEventArgs commandEventArgs)
        {
            // select first record
            Params.CmmoBase.Runtime.RecordTable.Selection.Row.Value = 0;

            // minimize available amount from 64 to 63 (64 is editable in suppot tool)
            int newCount = 63;

            // The selection returns to row 0 and the stored count changes before the list is
            // edited.
            Params.CmmoBase.Data.Controller.RecordTable.Count.Value = newCount;

            // remove event handler
            RemoveExtraLoadValueChangedEvents();

            RecordTableT.ListT varT = Params.CmmoBase.Data.Controller.RecordTable.List.GetVar();

            // BeginInit and EndInit bracket the removal of records. The extra-load handlers are
            // detached before this and reattached after it.
            varT.BeginInit();
            // Records are removed from the end down to index 63, and each one is kept in
            // _recordTableOpenRecords. With 64 rows only index 63 goes, and with exactly 63 rows
            // the list is left alone.
            if (varT.Count != newCount)
            {
                // start minimization with last record
                for (int i = varT.Count - 1; i >= newCount; i--)
                {
                    // remember the record
                    _recordTableOpenRecords.Add((CMMOBaseVarsT.RecordT)varT[i]);

                    // remove record
                    varT.RemoveAt(i);
                }
            }
            varT.EndInit();

            // add event handler
            AddExtraLoadValueChangedEvents();
        }

        /// <summary>
        /// Enlarges the position table
        /// </summary>
        /// <param name="command">The command text</param>
        /// <param name="commandEventArgs">The command event args</param>
        private void ResetRecordTableEnlarge(string command, CommandEventArgs commandEventArgs)
        {
            // select first record
            Params.CmmoBase.Runtime.RecordTable.Selection.Row.Value = 0;

            // maximize available amount from 63 to 64 (64 is editable in suppot tool)
            int newCount = 64;

            // Mirrors ResetRecordTableMinimize: the selection goes to row 0 and the count is
            // written before the list changes.
            Params.CmmoBase.Data.Controller.RecordTable.Count.Value = newCount;

            // remove event handler
            RemoveExtraLoadValueChangedEvents();

            RecordTableT.ListT varT = Params.CmmoBase.Data.Controller.RecordTable.List.GetVar();

            varT.BeginInit();
            // With 63 rows one record is appended at index 63. A list that already has 64 rows is
            // left unchanged.
            if (varT.Count != newCount)
            {
                // start enlargement at last record
                for (int i = varT.Count; i < newCount; i++)
                {
                    // Without remembered records a new item is created and named "Item" plus its
                    // index, e.g. "Item63".
                    CMMOBaseVarsT.RecordT record;

                    // check if there are remembered records
                    if (_recordTableOpenRecords.Count > 0)
                    {
                        // A remembered record is reused, taking the most recently removed one
                        // first.
                        varT.Add(_recordTableOpenRecords[_recordTableOpenRecords.Count - 1]);
                        _recordTableOpenRecords.RemoveAt(_recordTableOpenRecords.Count - 1);

                        // Add appends at the end, which is index i because the loop starts at the
                        // old count.
                        record = (CMMOBaseVarsT.RecordT)varT[i];
                    }
                    else
                    {
                        // create record
                        record = (CMMOBaseVarsT.RecordT)varT.AddNew("Item" + i.ToString(CultureInfo.InvariantCulture));
                    }

                    // Every appended record, whether restored or new, is passed to
                    // RecordTableHelper.DeleteRecord.
                    RecordTableHelper.DeleteRecord(Params, record);
                }
            }
            varT.EndInit();

            // add event handler
            AddExtraLoadValueChangedEvents();
        }

        /// <summary>
        /// Writes a configuration into the parameter tree with value-change events suspended, then
        /// resets the pages the change affects.
        /// </summary>
        private void SaveConfiguration(Configuration configuration)
        {
            // The ChangingConfiguration flag stays true until all writes are done and events are
            // resumed.
            Params.CmmoBase.Plugin.Configuration.ChangingConfiguration.Value = true;
            GlobalVariables.SuspendValueChangedEvents();

            // check which changing items are affected
            CommandEventArgs ccea = new CommandEventArgs(configuration);
            // The affected items are queried before any value is written, while the tree still
            // holds the previous configuration.
            SendCommand("GetChangingItems", ccea);
            // The GetChangingItems handler must leave a List<ChangingItems> in ReturnValue, or
            // this cast fails.
            List<ChangingItems> changingItemsList = (List<ChangingItems>)ccea.ReturnValue;

            // Stays null when no controller is chosen, and is then handed to SetMotor as null.
            Controller controller = null;

            if (configuration.Controller != null)
            {
                Params.CmmoBase.Data.Configuration.Controller.TypeID.Value = configuration.Controller.Id;

                //Update PlugIn Variable values
                controller = RepositoryFactory.GetControllerRepository().GetControllerById(Params.CmmoBase.Data.Configuration.Controller.TypeID.Value);
            }
            else
            {
                // -1 marks no selection here, as it does for motor and axis below.
                Params.CmmoBase.Data.Configuration.Controller.TypeID.Value = -1;
            }

            Motor newMotor = configuration.Motor;
            if (newMotor != null)
            {
                ConfigurationHelper.SetMotor(Params, controller, newMotor);
            }
            else
            {
                // Without a motor the brake flag is cleared as well.
                Params.CmmoBase.Data.Configuration.Motor.TypeID.Value = -1;
                Params.CmmoBase.Data.Configuration.Motor.IsBrakeInstalled.Value = false;
            }

            Gear newMotorGear = configuration.MotorGear;
            if (newMotorGear != null)
            {
                // A gear without an identification id keeps the previous GearID but still sets the
                // ratio.
                if (newMotorGear.IdentificationId != null)
                {
                    Params.CmmoBase.Data.Configuration.Motor.GearID.Value = (int)newMotorGear.IdentificationId;
                }
                Params.CmmoBase.Data.Configuration.Motor.GearRatio.Numerator.Value = newMotorGear.Factor.Numerator;
                Params.CmmoBase.Data.Configuration.Motor.GearRatio.Denominator.Value = newMotorGear.Factor.Denominator;
            }
            else
            {
                // No gear means a 1:1 ratio with GearID 0, so ExecuteSimulation computes a gear
                // ratio of 1.0.
                Params.CmmoBase.Data.Configuration.Motor.GearID.Value = 0;
                Params.CmmoBase.Data.Configuration.Motor.GearRatio.Numerator.Value = 1;
                Params.CmmoBase.Data.Configuration.Motor.GearRatio.Denominator.Value = 1;
            }

            Axis newAxis = configuration.Axis;
            AxisOptions newAxisOptions = configuration.AxisOptions;

            if (newAxis != null)
            {
                Params.CmmoBase.Data.Configuration.Axis.TypeID.Value = newAxis.Id;

                // A null working stroke keeps the value already stored.
                if (newAxis.WorkingStroke != null)
                {
                    Params.CmmoBase.Data.Configuration.Axis.WorkingStroke.Value = (double)newAxis.WorkingStroke;
                }

                // at ROMO units the axis design is always unlimited
                Params.CmmoBase.Data.Configuration.Axis.Unlimited.Value = newAxis.Unlimited;

                // A rotary axis measured in degrees gets a feed of 360 per revolution regardless
                // of its feed constant. Otherwise the axis feed constant is used when it is
                // present.
                if (!newAxis.Linear && Params.CmmoBase.Plugin.SystemOfMeasurements.Rotative.Value == CMMOBaseVarsT.RotativeMeasurementsEnum.Degree)
                {
                    Params.CmmoBase.Data.Configuration.Axis.Feed.Value = 360.0;
                }
                else
                {
                    if (newAxis.FeedConstant != null)
                    {
                        Params.CmmoBase.Data.Configuration.Axis.Feed.Value = (double)newAxis.FeedConstant;
                    }
                }

                Params.CmmoBase.Data.Configuration.Axis.Linear.Value = newAxis.Linear;

                // only for ROTR axis
                if (newAxisOptions.ExternalGear != null)
                {
                    // The external gear flag and its ratio are set together. Without an external
                    // gear the ratio falls back to 1:1.
                    Params.CmmoBase.Data.Configuration.Axis.ExternalGear.Value = true;
                    Params.CmmoBase.Data.Configuration.Axis.ExternalGearRatio.Numerator.Value = newAxisOptions.ExternalGear.Numerator;
                    Params.CmmoBase.Data.Configuration.Axis.ExternalGearRatio.Denominator.Value = newAxisOptions.ExternalGear.Denominator;
                }
                else
                {
                    Params.CmmoBase.Data.Configuration.Axis.ExternalGear.Value = false;
                    Params.CmmoBase.Data.Configuration.Axis.ExternalGearRatio.Numerator.Value = 1;
                    Params.CmmoBase.Data.Configuration.Axis.ExternalGearRatio.Denominator.Value = 1;
                }

                // The mounting kit is written only in the axis branch, and a null kit keeps the
                // stored id.
                MountingKit newMountingKit = configuration.MountingKit;
                if (newMountingKit != null)
                {
                    Params.CmmoBase.Data.Configuration.MountingKit.TypeID.Value = newMountingKit.Id;
                }
            }
            else
            {
                // With no axis, every axis field gets a neutral default and the default mounting
                // kit is selected, so the clutch lookup in ExecuteSimulation still has a kit id.
                Params.CmmoBase.Data.Configuration.Axis.TypeID.Value = -1;
                Params.CmmoBase.Data.Configuration.Axis.WorkingStroke.Value = 1.0;
                Params.CmmoBase.Data.Configuration.Axis.Unlimited.Value = false;
                Params.CmmoBase.Data.Configuration.Axis.Feed.Value = 1.0;
                Params.CmmoBase.Data.Configuration.Axis.Linear.Value = false;
                Params.CmmoBase.Data.Configuration.Axis.ExternalGear.Value = false;
                Params.CmmoBase.Data.Configuration.Axis.ExternalGearRatio.Numerator.Value = 1;
                Params.CmmoBase.Data.Configuration.Axis.ExternalGearRatio.Denominator.Value = 1;

                Params.CmmoBase.Data.Configuration.MountingKit.TypeID.Value = RepositoryFactory.GetMountingKitRepository().GetDefaultMountingKit().Id;
            }
            // Events resume only after all writes, with the argument passed as true.
            GlobalVariables.ResumeValueChangedEvents(true);

            Params.CmmoBase.Plugin.Configuration.ChangingConfiguration.Value = false;

            // Nothing is reset when the list of changing items is empty.
            if (changingItemsList.Count > 0)
            {
                // The user's reset choice selects between resetting all pages and resetting only
                // the pages that AskUserMatrix maps from the changed items.
                if (Params.CmmoBase.Plugin.Configuration.UserWantsToReset.Value)
                {
                    // update views
                    SendCommand("ResetPages");
                }
                else
                {
                    AskUserMatrix auMatrix = new AskUserMatrix(this);

                    AskUserManager.ResetAffectedPages(this, auMatrix.GetAffectedResetDataItems(changingItemsList));
                }

                // reset the record table
                if (Params.CmmoBase.Plugin.Configuration.UserWantsToDeletePositionTable.Value)
                {
                    // The record table reset is requested separately, and only when the user chose
                    // to delete the table.
                    this.SendCommand("ResetRecordTable");
                }
            }
        }

        /// <summary>
        /// Updates the device identification based on the device description string
        /// </summary>
        private void UpdatePlugInIdentification()
        {
            // Decodes the description by splitting on '-' and reading the fields in a fixed order.
            // A null description is treated as empty.
            string carrier = Params.CmmoBase.Runtime.Configuration.MotorDescription.Value;
            // Splitting an empty string yields one empty field, which fails the length check
            // below.
            string[] description = (carrier ?? string.Empty).Split('-');

            // if there is a configuration present select it from the acescat
            if (!string.IsNullOrEmpty(carrier) && carrier != Translations.ConfigurationPanelNoConfiguration.TranslatedMsg && description.Length >= 6)
            {
                // This branch runs only for a non-empty description other than the
                // no-configuration text, with at least six fields. The first field sets
                // ProductType for one recognised prefix, and any other prefix leaves ProductType
                // unchanged.
                switch (description[0])
                {
                    case "EMCA":
                        Params.CmmoBase.Data.Identification.ProductType.Value = 34079233L;
                        break;
                }

                // fallback if description starts with "C-" (only EMCA-C-ST-EP-54-C2C6-1TCO-H2)
                int i = 1;

                // Design is set to 1 when field 1 is "C" and reset to 0 otherwise.
                if (description[1].Equals("C"))
                {
                    // After this block i points at the motor technology field: index 1 without the
                    // compact marker and index 2 with it.
                    switch (description[i])
                    {
                        // compact type switch (for special parameterization which is not stored in the device itself, but in TORNETOR)
                        case "C":
                            Params.CmmoBase.Data.Identification.Design.Value = 1u;
                            break;
                        default:
                            Params.CmmoBase.Data.Identification.Design.Value = 0u;
                            break;
                    }
                    ++i;
                }
                else
                {
                    Params.CmmoBase.Data.Identification.Design.Value = 0u;
                }

                // Example without the marker: "X-EC-60-M-1TB-CO" gives technology 1, flange "60",
                // construction size 1, the code "1TB", bus CANopen, and then panel 1 because no
                // seventh field follows.
                switch (description[i])
                {
                    case "EC":
                        Params.CmmoBase.Data.Identification.MotorTechnology.Value = 1u;
                        break;
                    case "ST":
                        Params.CmmoBase.Data.Identification.MotorTechnology.Value = 2u;
                        break;
                    default:
                        Params.CmmoBase.Data.Identification.MotorTechnology.Value = 0u;
                        break;
                }

                // increase index after determination of motor technology
                ++i;

                // The flange field is passed to SetValue as text rather than matched against known
                // values.
                Params.CmmoBase.Data.Identification.FlangeSize.SetValue(description[i], null);

                // increase index after determination of flange size
                ++i;

                // Unknown size letters give 0, as unknown codes do in the switches that follow.
                switch (description[i])
                {
                    case "M":
                        Params.CmmoBase.Data.Identification.ConstructionSize.Value = 1u;
                        break;
                    case "S":
                        Params.CmmoBase.Data.Identification.ConstructionSize.Value = 2u;
                        break;
                    case "L":
                        Params.CmmoBase.Data.Identification.ConstructionSize.Value = 3u;
                        break;
                    default:
                        Params.CmmoBase.Data.Identification.ConstructionSize.Value = 0u;
                        break;
                }

                // increase index after determination of construction size
                ++i;

                // This code field sets four values at once. A trailing B sets Brake 2 instead of
                // 1, an E or M selects measuring unit 2 or 3, and a 1 after the T selects electric
                // connection 2. Every known code sets input voltage 1.
                switch (description[i])
                {
                    // 48 V encoder with standard cable (or motor without encoder for stepper motor technology)
                    case "1T":
                        Params.CmmoBase.Data.Identification.InputVoltage.Value = 1u;
                        Params.CmmoBase.Data.Identification.ElectricConnection.Value = 1u;
                        Params.CmmoBase.Data.Identification.MeasuringUnit.Value = 1u;
                        Params.CmmoBase.Data.Identification.Brake.Value = 1u;
                        break;
                    case "1TB":
                        Params.CmmoBase.Data.Identification.InputVoltage.Value = 1u;
                        Params.CmmoBase.Data.Identification.ElectricConnection.Value = 1u;
                        Params.CmmoBase.Data.Identification.MeasuringUnit.Value = 1u;
                        Params.CmmoBase.Data.Identification.Brake.Value = 2u;
                        break;

                    // 48 V encoder with long cable (or motor without encoder for stepper motor technology)
                    case "1TE":
                        Params.CmmoBase.Data.Identification.InputVoltage.Value = 1u;
                        Params.CmmoBase.Data.Identification.ElectricConnection.Value = 1u;
                        Params.CmmoBase.Data.Identification.MeasuringUnit.Value = 2u;
                        Params.CmmoBase.Data.Identification.Brake.Value = 1u;
                        break;
                    case "1TEB":
                        Params.CmmoBase.Data.Identification.InputVoltage.Value = 1u;
                        Params.CmmoBase.Data.Identification.ElectricConnection.Value = 1u;
                        Params.CmmoBase.Data.Identification.MeasuringUnit.Value = 2u;
                        Params.CmmoBase.Data.Identification.Brake.Value = 2u;
                        break;

                    // 48 V encoder with motor connector (or motor without connector for stepper motor technology)
                    case "1TM":
                        Params.CmmoBase.Data.Identification.InputVoltage.Value = 1u;
                        Params.CmmoBase.Data.Identification.ElectricConnection.Value = 1u;
                        Params.CmmoBase.Data.Identification.MeasuringUnit.Value = 3u;
                        Params.CmmoBase.Data.Identification.Brake.Value = 1u;
                        break;
                    case "1TMB":
                        Params.CmmoBase.Data.Identification.InputVoltage.Value = 1u;
                        Params.CmmoBase.Data.Identification.ElectricConnection.Value = 1u;
                        Params.CmmoBase.Data.Identification.MeasuringUnit.Value = 3u;
                        Params.CmmoBase.Data.Identification.Brake.Value = 2u;
                        break;

                    // 48 V encoder left with standard cable
                    case "1T1":
                        Params.CmmoBase.Data.Identification.InputVoltage.Value = 1u;
                        Params.CmmoBase.Data.Identification.ElectricConnection.Value = 2u;
                        Params.CmmoBase.Data.Identification.MeasuringUnit.Value = 1u;
                        Params.CmmoBase.Data.Identification.Brake.Value = 1u;
                        break;
                    case "1T1B":
                        Params.CmmoBase.Data.Identification.InputVoltage.Value = 1u;
                        Params.CmmoBase.Data.Identification.ElectricConnection.Value = 2u;
                        Params.CmmoBase.Data.Identification.MeasuringUnit.Value = 1u;
                        Params.CmmoBase.Data.Identification.Brake.Value = 2u;
                        break;

                    // 48 V encoder left with long cable
                    case "1T1E":
                        Params.CmmoBase.Data.Identification.InputVoltage.Value = 1u;
                        Params.CmmoBase.Data.Identification.ElectricConnection.Value = 2u;
                        Params.CmmoBase.Data.Identification.MeasuringUnit.Value = 2u;
                        Params.CmmoBase.Data.Identification.Brake.Value = 1u;
                        break;
                    case "1T1EB":
                        Params.CmmoBase.Data.Identification.InputVoltage.Value = 1u;
                        Params.CmmoBase.Data.Identification.ElectricConnection.Value = 2u;
                        Params.CmmoBase.Data.Identification.MeasuringUnit.Value = 2u;
                        Params.CmmoBase.Data.Identification.Brake.Value = 2u;
                        break;

                    // 48 V encoder left with motor connector
                    case "1T1M":
                        Params.CmmoBase.Data.Identification.InputVoltage.Value = 1u;
                        Params.CmmoBase.Data.Identification.ElectricConnection.Value = 2u;
                        Params.CmmoBase.Data.Identification.MeasuringUnit.Value = 3u;
                        Params.CmmoBase.Data.Identification.Brake.Value = 1u;
                        break;
                    case "1T1MB":
                        Params.CmmoBase.Data.Identification.InputVoltage.Value = 1u;
                        Params.CmmoBase.Data.Identification.ElectricConnection.Value = 2u;
                        Params.CmmoBase.Data.Identification.MeasuringUnit.Value = 3u;
                        Params.CmmoBase.Data.Identification.Brake.Value = 2u;
                        break;
                    default:
                        // unknown
                        Params.CmmoBase.Data.Identification.InputVoltage.Value = 0u;
                        Params.CmmoBase.Data.Identification.ElectricConnection.Value = 0u;
                        Params.CmmoBase.Data.Identification.MeasuringUnit.Value = 0u;
                        Params.CmmoBase.Data.Identification.Brake.Value = 0u;
                        break;
                }

                // increase index after determination of input voltage, connector, encoder type and breaj
                ++i;

                // The same token can mean different things by position: "EC" here selects
                // EtherCAT, while in the technology field it gives MotorTechnology 1.
                switch (description[i])
                {
                    case "DIO":
                        Params.CmmoBase.Data.Identification.BusProtocol.Value = BusProtocolsEnum.DIO;
                        break;
                    case "CO":
                        Params.CmmoBase.Data.Identification.BusProtocol.Value = BusProtocolsEnum.CANopen;
                        break;
                    case "PB":
                        Params.CmmoBase.Data.Identification.BusProtocol.Value = BusProtocolsEnum.PROFIBUS;
                        break;
                    case "PN":
                        Params.CmmoBase.Data.Identification.BusProtocol.Value = BusProtocolsEnum.PROFINET;
                        break;
                    case "EC":
                        Params.CmmoBase.Data.Identification.BusProtocol.Value = BusProtocolsEnum.EtherCAT;
                        break;
                    case "EP":
                        Params.CmmoBase.Data.Identification.BusProtocol.Value = BusProtocolsEnum.EtherNetPLUS;
                        break;
                    case "EA":
                        Params.CmmoBase.Data.Identification.BusProtocol.Value = BusProtocolsEnum.EtherNetIP;
                        break;
                    case "MT":
                        Params.CmmoBase.Data.Identification.BusProtocol.Value = BusProtocolsEnum.Modbus;
                        break;
                    default:
                        Params.CmmoBase.Data.Identification.BusProtocol.Value = BusProtocolsEnum.BusProtocolEmpty;
                        break;
                }

                // increase index after determination of bus protocol
                ++i;

                // check for optional panel suffix
                if (description.Length == i + 1)
                {
                    // A field after the bus protocol is read as a panel suffix only when exactly
                    // one follows. "H2" gives Panel 2 and any other suffix gives 0. No suffix, or
                    // more than one remaining field, gives Panel 1.
                    switch (description[i])
                    {
                        // IP65 H2 (EMCA ST only)
                        case "H2":
                            Params.CmmoBase.Data.Identification.Panel.Value = 2u;
                            break;
                        default:
                            Params.CmmoBase.Data.Identification.Panel.Value = 0u;
                            break;
                    }
                }
                else
                {
                    // IP65 H1 (default)
                    Params.CmmoBase.Data.Identification.Panel.Value = 1u;
                }
            }
            else
            {
                // Without a usable description, ProductType is still set to the same constant used
                // for the recognised prefix, and every other field is reset to 0 or empty.
                Params.CmmoBase.Data.Identification.ProductType.Value = 34079233L;
                Params.CmmoBase.Data.Identification.Design.Value = 0u;
                Params.CmmoBase.Data.Identification.MotorTechnology.Value = 0u;
                Params.CmmoBase.Data.Identification.FlangeSize.Value = 0u;
                Params.CmmoBase.Data.Identification.ConstructionSize.Value = 0u;
                Params.CmmoBase.Data.Identification.InputVoltage.Value = 0u;
                Params.CmmoBase.Data.Identification.ElectricConnection.Value = 0u;
                Params.CmmoBase.Data.Identification.MeasuringUnit.Value = 0u;
                Params.CmmoBase.Data.Identification.Brake.Value = 0u;
                Params.CmmoBase.Data.Identification.BusProtocol.Value = BusProtocolsEnum.BusProtocolEmpty;
                Params.CmmoBase.Data.Identification.Panel.Value = 0u;
            }
        }

        /// <summary>
        /// update fhpp plus monitor data
        /// </summary>
        /// <param name="messageVar">C_Request or C_Response FFHP+ message</param>
        /// <param name="fhppPlusMonitorData">Request or Response Monitor data</param>
        private void UpdateFhppPlusMonitorData(IFHPPPlusMonitorMessageT messageVar, IRaw32T fhppPlusMonitorData)
        {
            // Walks the objects of a monitor message and decodes each active value from the raw
            // bytes. monitorValueIndex is the byte offset and must advance past every object that
            // occupies bytes, whether it is decoded or skipped.
            if (fhppPlusMonitorData.GetVar() != null)
            {
                int monitorValueIndex = 0;
                // iterate over fhppPlusMonitor
                for (int fhppMonitorIndex = 0; fhppMonitorIndex < messageVar.FHPPObjects.GetCount(); fhppMonitorIndex++)
                {
                    int fhppMonitorPNU = messageVar.FHPPObjects[fhppMonitorIndex].PNU.Value;
                    int fhppMonitorIndexValue = messageVar.FHPPObjects[fhppMonitorIndex].Index.Value;

                    // Objects with a PNU or index of -1 are skipped without moving the byte
                    // offset.
                    if (fhppMonitorPNU != -1 && fhppMonitorIndexValue != -1)
                    {
                        // The object is looked up in the object list by its PNU and index pair.
                        FHPPObject fhppObject = FhppObjectList[fhppMonitorPNU, fhppMonitorIndexValue];

                        // if not found, define as unknown
                        if (fhppObject == null)
                        {
                            // An unlisted object is typed as a read-only U8 placeholder so the
                            // walk can continue past it.
                            fhppObject = new FHPPObject("Zallevia.Libraries.FHPPPlusEditor.UnknownObject", fhppMonitorPNU, fhppMonitorIndexValue, FHPPObjectDataType.U8, FHPPObjectAccessType.ReadOnly);
                        }

                        // Mode and counter objects, error and warning codes, and inactive objects
                        // are all skipped. Each still advances the offset by its Length, so later
                        // objects stay aligned.
                        if (fhppObject.ObjectType == FHPPObjectType.Mode || fhppObject.ObjectType == FHPPObjectType.FreeProgrammableCounters)
                        {
                            // FHPP+ mode and counters will not be displays
                            monitorValueIndex += fhppObject.Length;
                            continue;
                        }

                        // check if fhppMonitor data is 'zero_mapping' (data equals 0) or active
                        if ((fhppObject.ObjectType == FHPPObjectType.ErrorCode) || (fhppObject.ObjectType == FHPPObjectType.WarningCode))
                        {
                            // skip inactive errors or warnings --> else statement of following if-statement is not needed
                            monitorValueIndex += fhppObject.Length;
                            continue;
                        }

                        // ActiveStates is indexed in step with FHPPObjects, one flag per object.
                        bool isActive = messageVar.ActiveStates[fhppMonitorIndex].Value;
                        if (!isActive)
                        {
                            // skip value which is not active
                            monitorValueIndex += fhppObject.Length;
                            continue;
                        }

                        // A data type outside the switch leaves val at 0 and does not advance the
                        // offset.
                        int val = 0;

                        switch (fhppObject.DataType)
                        {
                            case FHPPObjectDataType.U8:
                            case FHPPObjectDataType.S8:
                                val = fhppPlusMonitorData[monitorValueIndex].Value;
                                monitorValueIndex++;
                                break;
                            case FHPPObjectDataType.U16:
                            case FHPPObjectDataType.S16:
                                // Bytes are read high byte first, e.g. 0x01 then 0x02 gives 258.
                                val = (fhppPlusMonitorData[monitorValueIndex].Value << 8) + fhppPlusMonitorData[monitorValueIndex + 1].Value;
                                monitorValueIndex += 2;
                                break;
                            case FHPPObjectDataType.U32:
                            case FHPPObjectDataType.S32:
                                // Four bytes form the value high byte first, so 0x00 0x01 0x00
                                // 0x00 gives 65536. A first byte of 0x80 or more shifts into the
                                // sign bit of the int.
                                val = (fhppPlusMonitorData[monitorValueIndex].Value << 24) +
                                      (fhppPlusMonitorData[monitorValueIndex + 1].Value << 16) +
                                      (fhppPlusMonitorData[monitorValueIndex + 2].Value << 8) +
                                      fhppPlusMonitorData[monitorValueIndex + 3].Value;
                                monitorValueIndex += 4;
                                break;
                            case FHPPObjectDataType.U64:
                            case FHPPObjectDataType.S64:
                                val = (fhppPlusMonitorData[monitorValueIndex + 4].Value << 24) + (fhppPlusMonitorData[monitorValueIndex + 5].Value << 16) + (fhppPlusMonitorData[monitorValueIndex + 6].Value << 8) + fhppPlusMonitorData[monitorValueIndex + 7].Value;
                                monitorValueIndex += 8;
                                break;
                        }

                        // set value
                        messageVar.Values[fhppMonitorIndex].Value = val;
                    }
                }
            }
        }

        #endregion
    }
}
