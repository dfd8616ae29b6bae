/*
 * Manages the parameter data of a controller plug-in on top of CmmoBaseDataManager. The
 * constructor registers every concrete FunctionCalc subclass in the assembly with
 * CalculatorFactory. InitializeErrorGroups rebuilds the error list from ErrorGroupMapping,
 * filtered by bus protocol, control profile and firmware version format. ExecuteSimulation runs a
 * closed-loop simulation and writes clamped, rounded gains back into Params. Command handlers
 * apply configurations and resize the record table to a row count derived from bus protocol and
 * control profile. AfterOpen registers the handlers and the ControllerDescription subscription,
 * and BeforeClose removes them again. Rows cut from the record table are parked in a list so a
 * later enlargement reuses them before creating new ones.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Zallevia.ClosedLoopSimulation;
using Zallevia.ClosedLoopSimulation.Contracts;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Unit;
using Zallevia.TORNETOR.Interfaces.PlugInInterface;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives.ConfigurationWizard.Data;
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain;
using Zallevia.TORNETOR.PlugInBase.Drives.FHPPPlusEditor.Interfaces;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.DocumentManagement;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Managers;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util.SystemOfMeasurements;
using Zallevia.TORNETOR.PlugInBase.Drives.Limits;
using OperatingMode = Zallevia.ClosedLoopSimulation.Contracts.OperatingMode;
using Zallevia.TORNETOR.PlugInImplementation.CmmoSt.DocumentManagement;
using Zallevia.TORNETOR.PlugInImplementation.CmmoSt.ExtensionMethods;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt.Managers
{
    /// <summary>
    /// Besides the inherited state, the only state this class keeps is the list of parked record
    /// table rows shared by the minimize and enlarge handlers.
    /// </summary>
    public class CmmoStDataManager : CmmoBaseDataManager
    {
        /// <summary>
        /// Row count returned only for the individual-positioning bus protocol combined with the
        /// low performance control profile.
        /// </summary>
        private const int MinRecordTableRowsCMMO = 7;
        /// <summary>
        /// Row count for the individual-positioning bus protocol with any other control profile.
        /// </summary>
        private const int MaxRecordTableRowsCMMO = 31;
        /// <summary>
        /// Row count for every bus protocol other than individual positioning.
        /// </summary>
        private const int MaxRecordTableRowsCMMOEthernet = 64;

        /// <summary>
        /// Filled by ResetRecordTableMinimizeCmmo while it removes rows from the end, so the lowest
        /// removed index ends up last. ResetRecordTableEnlargeCmmo takes from the end, which
        /// restores rows in their old order. Example: shrinking 31 to 7 parks rows 30 down to 7,
        /// and enlarging again puts row 7 back at index 7 first.
        /// </summary>
        private readonly List<CMMOBaseVarsT.RecordT> _recordTableOpenBcdRecords = new List<CMMOBaseVarsT.RecordT>();

        /// <summary>
        /// Initializes a new instance of the <see cref="CmmoStDataManager"/> class.
        /// </summary>
        public CmmoStDataManager()
        {
            // Reflection runs on every construction: each type of the executing assembly is
            // checked, and only non-abstract subclasses of FunctionCalc are registered, keyed by
            // their simple type name.
            foreach (Type type in Assembly.GetExecutingAssembly().GetTypes())
            {
                if (type.IsSubclassOf(typeof(FunctionCalc)))
                {
                    if (!type.IsAbstract)
                    {
                        CalculatorFactory.AddFunction(type.Name, type);
                    }
                }
            }
        }

        /// <summary>
        /// Loads the FHPP object list for editing it with the editor <see cref="BasicFhppEditorControl"/>.
        /// </summary>
        /// <returns>FHPP object list.</returns>
        public override IFHPPObjectList LoadFhppObjectList()
        {
            // This manager offers no FHPP object list, so callers always receive null here.
            return null;
        }

        /// <summary>
        /// Initializes the list of all possible errors.
        /// </summary>
        public override void InitializeErrorGroups()
        {
            // Identification is refreshed first because the bus protocol read a few lines below is
            // derived from the controller description inside this call.
            UpdatePlugInIdentification();

            CMMOBaseVarsT.CmmoBaseT.DataT.ControllerT.ErrorManagementT.ErrorGroupsT errorGroups = Params.CmmoBase.Data.Controller.ErrorManagement.ErrorGroups.GetVar();

            // Clearing before the rebuild keeps repeated calls from piling up duplicate entries.
            errorGroups.Clear(true);

            // Cast to int so it can be compared with the numeric entries of FieldbusDependency.
            var protocol = (int)Params.CmmoBase.Data.Identification.BusProtocol.Value;
            CMMOBaseVarsT.ControlProfilesEnum controlProfile = Params.CmmoBase.Data.ApplicationData.ControlProfile.Value;
            int visibleErrorCount = 0;
            // Groups that are not configurable are skipped completely: they are neither added nor
            // counted.
            foreach (CmmoBaseErrorGroup errorGroup in ErrorGroupMapping)
            {
                if (errorGroup.Configurable)
                {
                    bool acceptErrorGroup = false;
                    // FieldbusDependency is a comma-separated list of protocol numbers. An empty
                    // string splits into one empty element, and that case is accepted for every
                    // protocol. Example: "3,5" is accepted only when the protocol is 3 or 5.
                    string[] protocols = errorGroup.FieldbusDependency.Split(',');
                    if (protocols.Length == 1)
                    {
                        if (string.IsNullOrEmpty(protocols[0]))
                        {
                            acceptErrorGroup = true;
                        }
                    }
                    // The loop condition stops as soon as a group is accepted. This keeps the
                    // empty dependency from reaching int.Parse, which would throw on an empty
                    // string. Any other non-numeric entry does throw here, after the list has
                    // already been cleared.
                    for (int i = 0; !acceptErrorGroup && i < protocols.Length; i++)
                    {
                        if (protocol == int.Parse(protocols[i], CultureInfo.InvariantCulture))
                        {
                            acceptErrorGroup = true;
                        }
                    }

                    // In the low performance profile, groups 47 and 55 are dropped whatever the
                    // protocol check decided.
                    if (controlProfile == CMMOBaseVarsT.ControlProfilesEnum.DriveProfileEnLowPerformance)
                    {
                        if (errorGroup.Number == 47 || errorGroup.Number == 55)
                        {
                            acceptErrorGroup = false;
                        }
                    }

                    // Splits at the first dot into at most two parts. "1.4" gives major 1 and
                    // minor 4. A value without a dot rejects the group. "1.4.2" gives "1" and
                    // "4.2", and the minor part then makes int.Parse throw below.
                    string[] versions = errorGroup.MinCmmoVersion.Split(new[] { '.' }, 2);
                    acceptErrorGroup &= versions.Length == 2;
                    if (acceptErrorGroup)
                    {
                        // AddNew returns the generic list item, so it is cast to the error group
                        // item type to reach its fields.
                        CMMOBaseVarsT.CmmoBaseT.DataT.ControllerT.ErrorManagementT.ErrorGroupsT.IItemT newError = (CMMOBaseVarsT.CmmoBaseT.DataT.ControllerT.ErrorManagementT.ErrorGroupsT.IItemT)errorGroups.AddNew();

                        newError.FaultNumber.Value = errorGroup.Number;
                        newError.FaultMessage.Value = errorGroup.DescriptionTranslationKey;
                        newError.MinFirmwareVersion.Major.Value = int.Parse(versions[0], CultureInfo.InvariantCulture);
                        newError.MinFirmwareVersion.Minor.Value = int.Parse(versions[1], CultureInfo.InvariantCulture);
                        newError.ErrorType.Value = errorGroup.ErrorType;
                        newError.DiagnosisSave.Value = errorGroup.InitializationDiagnosisSave;

                        // Set adjustabilities
                        newError.ErrorAllowed.Value = errorGroup.MaximumErrorType == CMMOBaseVarsT.ErrorTypesEnum.Error;
                        // Worked cases: minimum equals maximum equals Error gives false; minimum
                        // equals maximum equals Warning gives true; minimum Message with maximum
                        // Error gives true. IgnoreAllowed on the next line is true only when the
                        // minimum type is Message.
                        newError.WarningAllowed.Value = !(errorGroup.MaximumErrorType == errorGroup.MinimumErrorType && errorGroup.MaximumErrorType != CMMOBaseVarsT.ErrorTypesEnum.Warning)
                                                        || errorGroup.MinimumErrorType == CMMOBaseVarsT.ErrorTypesEnum.Warning;
                        newError.IgnoreAllowed.Value = errorGroup.MinimumErrorType == CMMOBaseVarsT.ErrorTypesEnum.Message;
                        newError.DiagnosisSaveAllowed.Value = errorGroup.AdjustabilityDiagnosisSave;
                        newError.ErrorReactionSum.Value = errorGroup.AvailableErrorReactionsSum;

                        // ErrorReaction is handled as a single numeric value. 1 maps to Powerless.
                        // 2 and 16, 4 and 32, and 8 and 64 share QuickStop, StopRamp and
                        // HaltStandstill. Any other value, including a combination such as 3,
                        // falls to OnlyWarning.
                        switch ((int)errorGroup.ErrorReaction)
                        {
                            case 1:
                                newError.MotionEnd.Value = CMMOBaseVarsT.MotionEndOptionsEnum.Powerless;
                                newError.DefaultMotionEnd.Value = (byte)CMMOBaseVarsT.MotionEndOptionsEnum.Powerless;
                                break;

                            case 2:
                            case 16:
                                newError.MotionEnd.Value = CMMOBaseVarsT.MotionEndOptionsEnum.QuickStop;
                                newError.DefaultMotionEnd.Value = (byte)CMMOBaseVarsT.MotionEndOptionsEnum.QuickStop;
                                break;

                            case 4:
                            case 32:
                                newError.MotionEnd.Value = CMMOBaseVarsT.MotionEndOptionsEnum.StopRamp;
                                newError.DefaultMotionEnd.Value = (byte)CMMOBaseVarsT.MotionEndOptionsEnum.StopRamp;
                                break;

                            case 8:
                            case 64:
                                newError.MotionEnd.Value = CMMOBaseVarsT.MotionEndOptionsEnum.HaltStandstill;
                                newError.DefaultMotionEnd.Value = (byte)CMMOBaseVarsT.MotionEndOptionsEnum.HaltStandstill;
                                break;

                            default:
                                newError.MotionEnd.Value = CMMOBaseVarsT.MotionEndOptionsEnum.OnlyWarning;
                                newError.DefaultMotionEnd.Value = (byte)CMMOBaseVarsT.MotionEndOptionsEnum.OnlyWarning;
                                break;
                        }

                        // The two banks of reaction values differ only in the output stage: 1 to 8
                        // give false and 16 to 64 give true. Any other value leaves OutputStage as
                        // AddNew initialised it.
                        switch ((int)errorGroup.ErrorReaction)
                        {
                            case 1:
                            case 2:
                            case 4:
                            case 8:
                                newError.OutputStage.Value = false;
                                break;

                            case 16:
                            case 32:
                            case 64:
                                newError.OutputStage.Value = true;
                                break;
                        }

                        // Counts only the groups actually added, so the stored count matches the
                        // number of new list items.
                        visibleErrorCount++;
                    }
                }
            }

            // Written after the loop, and then the error management views are told to refresh from
            // the rebuilt list.
            Params.CmmoBase.Data.Controller.ErrorManagement.Count.Value = visibleErrorCount;
            SendCommand("UpdateErrorManagementViews", CommandEventArgs.Empty);
        }

        protected override double GetMaximumVelocity()
        {
            // Maximum velocity is taken from the velocity limits for position operation mode of
            // the configured controller, motor and axis.
            return VelocityLimits.GetMaximumVelocity(Controller, Motor, MotorOperationMode.Position, Axis);
        }

        /// <summary>
        ///     Executes the simulation for the compare of gain calculation.
        /// </summary>
        /// <param name="percent">The percent, which should be used for the parameter "Load".</param>
        /// <returns> true if simulation was successful; otherwise false </returns>
        protected override SimulationResult ExecuteSimulation(int percent)
        {
            // The status stays Successful unless the mounting kit has no clutch, the result is
            // invalid, the ident code contains "PU2", or an exception is caught.
            SimulationResult status = SimulationResult.Successful;
            var simulationManager = new SimulationManager();
            // Working stroke is converted with the position factor of the current system of
            // measurements, and it is multiplied by 1000 again when passed to the simulation.
            double workingStroke = Params.CmmoBase.Data.Configuration.Axis.WorkingStroke.Value * new SystemOfUnitsConverter(Params.CmmoBase.Plugin.SystemOfMeasurements.Index).InternationalPositionFactor;
            // Both ratios are computed as double divisions, so a zero denominator produces
            // infinity or NaN rather than an exception.
            double gearRatio = (double)Params.CmmoBase.Data.Configuration.Motor.GearRatio.Numerator.Value / (double)Params.CmmoBase.Data.Configuration.Motor.GearRatio.Denominator.Value;
            double externalGearRatio = (double)Params.CmmoBase.Data.Configuration.Axis.ExternalGearRatio.Numerator.Value / (double)Params.CmmoBase.Data.Configuration.Axis.ExternalGearRatio.Denominator.Value;
            double load = Params.CmmoBase.Data.ApplicationData.Settings.Load.Value;
            double actualVelocityFilter = Params.CmmoBase.Data.Controller.ClosedLoop.VelocityControl.ActualVelocityFilter.Value / 1000;
            Clutch clutch = RepositoryFactory.GetMountingKitRepository().GetMountingKitById(Params.CmmoBase.Data.Configuration.MountingKit.TypeID.Value).Clutch;

            // A missing clutch sets the status and logs a warning. The simulation below is
            // then skipped.
            if (clutch == null)
            {
                // The warning is only written outside build-server generated runs. Either way the
                // method returns MountingKitNotFound before any controller parameter is written.
                if (!Plugin.IsBuildServerGenerated())
                {
                    Plugin.AddItemToOutputWindow(COutputWindowMessage.eMessageType.Warning, "Axis/Motor (" + Axis.Id + "/" + Motor.Id + ") not found!");
                }

                status = SimulationResult.MountingKitNotFound;
                return status;
            }


            // Any exception inside this block yields the Exception status. Parameters written
            // before the exception keep their new values.
            try
            {
                var timeMeasurement = Stopwatch.StartNew();
                // With no dead time configured for the controller, 0 is passed on.
                double dt = Controller.DeadTimeControlLoop.HasValue ? Controller.DeadTimeControlLoop.Value : 0;

                // EHMD3 motors show instabilities above a certain actual velocity filter
                if (Axis.Design.StartsWith(CmmoBaseLogic.Ehmd))
                {
                    // These overrides replace the values read from Params only for this simulation
                    // run: linear axes get a fixed filter of 0.001, and rotary axes get a dead
                    // time of 100 instead.
                    if (Axis.Linear)
                    {
                        actualVelocityFilter = 1.000 / 1000.00;
                    }
                    else
                    {
                        dt = 100;
                    }
                }

                // The percent argument is the caller's load percentage and is the only per-call
                // input here. The remaining defaults, nulls and zeros are passed unchanged on
                // every call.
                IClosedLoopData closedLoopData = simulationManager.Simulate(
                    Controller.Convert(dt)
                   , Motor.Convert()
                   , Axis.Convert()
                   , clutch.Convert()
                   , workingStroke * 1000
                   , gearRatio
                   , externalGearRatio
                   , load
                   , actualVelocityFilter
                   , true
                   , percent
                   , default(OperatingMode)
                   , default(AxisSetup)
                   , null
                   , null
                   , MotorGear.Convert()
                   , false
                   , null
                   , 0
                   , 0
                   , 0);

                // The elapsed time only goes to debug output, converted from milliseconds to
                // seconds.
                timeMeasurement.Stop();
                long elapsed_time = timeMeasurement.ElapsedMilliseconds;
                Debug.WriteLine("SimulateWorker Simulate: Time  elapsed:{0}", elapsed_time * 0.001);

                // Use simulated values
                UnitType gainUnitType = UnitTable["Gain"];
                // Both unit types are looked up only for their display precision, which is used
                // for rounding below.
                UnitType timeFineUnitType = UnitTable["TimeFine"];

                // Each gain is clamped into its limits. Current and position gains use the general
                // Gain limits, and speed gain uses the velocity control gain limits. Example: with
                // limits 0.1 to 10, a simulated 12.3 becomes 10.
                double currentControlGain = closedLoopData.CurrentControlGain;
                double speedControlGain = closedLoopData.SpeedControlGain;
                double positionControlGain = closedLoopData.PositionControlGain;

                double gainMinimum = Params.CmmoBase.Runtime.Limits.Gain.Minimum.Value;
                double gainMaximum = Params.CmmoBase.Runtime.Limits.Gain.Maximum.Value;
                double speedControlGainMinimum = Params.CmmoBase.Runtime.Limits.VelocityControlGain.Minimum.Value;
                double speedControlGainMaximum = Params.CmmoBase.Runtime.Limits.VelocityControlGain.Maximum.Value;

                if (currentControlGain < gainMinimum)
                {
                    currentControlGain = gainMinimum;
                }
                else if (currentControlGain > gainMaximum)
                {
                    currentControlGain = gainMaximum;
                }

                if (speedControlGain < speedControlGainMinimum)
                {
                    speedControlGain = speedControlGainMinimum;
                }
                else if (speedControlGain > speedControlGainMaximum)
                {
                    speedControlGain = speedControlGainMaximum;
                }

                if (positionControlGain < gainMinimum)
                {
                    positionControlGain = gainMinimum;
                }
                else if (positionControlGain > gainMaximum)
                {
                    positionControlGain = gainMaximum;
                }

                // Values are rounded to the display precision of their unit before being stored.
                // Time constants are only rounded, not clamped.
                Params.CmmoBase.Data.Controller.ClosedLoop.CurrentControl.Gain.Value = Math.Round(currentControlGain, gainUnitType.DisplayPrecision);
                Params.CmmoBase.Data.Controller.ClosedLoop.CurrentControl.TimeConstant.Value = Math.Round(closedLoopData.CurrentControlTime, timeFineUnitType.DisplayPrecision);
                Params.CmmoBase.Data.Controller.ClosedLoop.VelocityControl.Gain.Value = Math.Round(speedControlGain, gainUnitType.DisplayPrecision);
                Params.CmmoBase.Data.Controller.ClosedLoop.VelocityControl.TimeConstant.Value = Math.Round(closedLoopData.SpeedControlTime, timeFineUnitType.DisplayPrecision);

                // The filter is written back only for rotary axes of that design, the same case in
                // which dead time was forced above. Linear axes keep their stored filter value.
                if (Axis.Design.StartsWith(CmmoBaseLogic.Ehmd) && !Axis.Linear)
                {
                    Params.CmmoBase.Data.Controller.ClosedLoop.VelocityControl.ActualVelocityFilter.Value = Math.Round(closedLoopData.SpeedControlFilter, timeFineUnitType.DisplayPrecision);
                }

                // Gain values are still written even when the status below becomes Failed.
                Params.CmmoBase.Data.Controller.ClosedLoop.PositionControl.Gain.Value = Math.Round(positionControlGain, gainUnitType.DisplayPrecision);

                // SVC-1243: CMMO-AS-...-PU2-... needs some updates in schema to rewrite CMMOSTControllerData
                //           Update is made in TORNETOR-57
                if (!closedLoopData.Valid || Axis.IdentCode.Contains("PU2"))
                {
                    //fall back calculation with calculation sheet in compare tool
                    status = SimulationResult.Failed;
                }
            }
            catch
            {
                // Every exception type is caught and reported only through the returned status.
                status = SimulationResult.Exception;
            }

            return status;
        }

        protected override void AfterInit()
        {
            // Base initialisation runs first. Only a new, untouched document gets its record table
            // count from the configuration, and loaded documents keep their stored count.
            base.AfterInit();

            if (Virgin)
            {
                int rowCount = GetRecordTableCountByConfiguration();
                Params.CmmoBase.Data.Controller.RecordTable.Count.Value = rowCount;
            }
        }

        /// <summary>
        /// Is performed when all datas are loaded in the manager.
        /// </summary>
        protected override void AfterOpen()
        {
            //Remove all unnecessary BCD tables
            CMMOBaseVarsT.CmmoBaseT.DataT.ControllerT.RecordTableT.ListT recordTable = Params.CmmoBase.Data.Controller.RecordTable.List.GetVar();

            // Rows beyond the stored count are removed from the last index downward so the
            // remaining indices stay valid. A list shorter than the count is left as it is here.
            recordTable.BeginInit();

            if (recordTable.Count > Params.CmmoBase.Data.Controller.RecordTable.Count.Value)
            {
                for (var i = recordTable.Count - 1; i >= Params.CmmoBase.Data.Controller.RecordTable.Count.Value; i--)
                {
                    //prevent complex var vm checks
                    recordTable.RemoveAt(i);
                }
            }

            recordTable.EndInit();

            // Identification follows every change of the controller description from here until
            // BeforeClose unsubscribes.
            Params.CmmoBase.Runtime.Configuration.ControllerDescription.ValueChanged += ControllerDescription_ValueChanged;

            // The parameter file manager is created before base.AfterOpen runs, and the command
            // handlers are registered after it.
            ParameterFileManager = new CmmoStParameterFileManager(this);

            base.AfterOpen();

            RegCommandHandler("ApplyNewConfiguration", ApplyNewConfiguration);
            RegCommandHandler("ApplyConfigurationChanges", ApplyConfigurationChanges);
            RegCommandHandler("ResetRecordTableCount", ResetRecordTableCount);
            RegCommandHandler("ResetRecordTableEnlargeCmmo", ResetRecordTableEnlargeCmmo);
            RegCommandHandler("ResetRecordTableMinimizeCmmo", ResetRecordTableMinimizeCmmo);
        }

        protected override void BeforeClose()
        {
            // Mirrors AfterOpen: the same event subscription and the same five command handlers
            // are removed. Any handler added to AfterOpen has to be removed here too.
            base.BeforeClose();

            Params.CmmoBase.Runtime.Configuration.ControllerDescription.ValueChanged -= ControllerDescription_ValueChanged;

            UnregCommandHandler("ApplyNewConfiguration", ApplyNewConfiguration);
            UnregCommandHandler("ApplyConfigurationChanges", ApplyConfigurationChanges);
            UnregCommandHandler("ResetRecordTableCount", ResetRecordTableCount);
            UnregCommandHandler("ResetRecordTableEnlargeCmmo", ResetRecordTableEnlargeCmmo);
            UnregCommandHandler("ResetRecordTableMinimizeCmmo", ResetRecordTableMinimizeCmmo);
        }

        protected override bool IsClosedLoopCalculationNecessary()
        {
            // The firmware string is parsed with System.Version, which throws on text that is not
            // in version format.
            Version firmwareVersion = new Version(Params.CmmoBase.Device.Information.FirmwareVersion.Value);
            // Only major and minor are compared, so build and revision are ignored. Example: with
            // the outdated flag set, "1.0.3" returns true and "1.1" returns false.
            return Params.CmmoBase.Plugin.Status.FirmwareOutdated.Value && new Version(firmwareVersion.Major, firmwareVersion.Minor).Equals(new Version(1, 0));
        }

        /// <summary>
        /// ControllerDescription changed event handler.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="e">Event args.</param>
        private void ControllerDescription_ValueChanged(object sender, EventArgs e)
        {
            // FCTA-399: Filename of missed subordernumber
            UpdatePlugInIdentification();
        }

        /// <summary>
        /// Applies the configuration changes.
        /// </summary>
        /// <param name="command">The command name.</param>
        /// <param name="commandEventArgs">The command event arguments.</param>
        private void ApplyConfigurationChanges(string command, CommandEventArgs commandEventArgs)
        {
            // The as-cast gives null for a parameter of another type, and SaveConfiguration then
            // dereferences it.
            Configuration config = commandEventArgs.Parameter as Configuration;
            SaveConfiguration(config);
            SendCommand("UpdateOnConfigurationChanged", CommandEventArgs.Empty);

            // During an upload or sync, both recalculations are skipped and only the configuration
            // and the configuration-changed update are applied.
            if (!Params.CmmoBase.Plugin.Configuration.Uploading.Value && !Params.CmmoBase.Plugin.Configuration.Syncing.Value)
            {
                // For FCTA-874, it is necessary to update some calculation values, because
                // they are restricted to plausible values near the corresponding configuration
                // --> a configuration change causes a recalculation
                SendCommand("SimulateClosedLoopSettingsSilently", CommandEventArgs.Empty);
                SendCommand("UpdateTorqueFeedForeward", CommandEventArgs.Empty);
            }
        }

        /// <summary>
        /// Applies a new configuration.
        /// </summary>
        /// <param name="s">The command name.</param>
        /// <param name="commandEventArgs">The command args.</param>
        private void ApplyNewConfiguration(string s, CommandEventArgs commandEventArgs)
        {
            // The direct cast throws when the parameter is not a ParameterFileConfiguration.
            ParameterFileConfiguration paramFileConfig = (ParameterFileConfiguration)commandEventArgs.Parameter;

            // The simulating flag stays set until the last line of this method.
            Params.CmmoBase.Plugin.Configuration.Simulating.Value = true;

            // The configuration is saved and the pages are reset before the file-specific settings
            // below. Without this order, the reset would overwrite those settings.
            SaveConfiguration(paramFileConfig.Configuration);

            SendCommand("ResetPages", CommandEventArgs.Empty);

            // The control profile follows the bus protocol held in the identification data: the
            // listed protocol gets the high performance profile and every other protocol gets the
            // low performance one.
            if (Params.CmmoBase.Data.Identification.BusProtocol.Value == CMMOBaseVarsT.BusProtocolsEnum.ControlProfilesDriveProfileLokomat)
            {
                Params.CmmoBase.Data.ApplicationData.ControlProfile.Value = CMMOBaseVarsT.ControlProfilesEnum.DriveProfileEnHighPerformance;
            }
            else
            {
                Params.CmmoBase.Data.ApplicationData.ControlProfile.Value = CMMOBaseVarsT.ControlProfilesEnum.DriveProfileEnLowPerformance;
            }

            Params.CmmoBase.Data.ApplicationData.Settings.PolarityInverse.Value = paramFileConfig.ActivateInverseRotationPolarity;

            // The same offset is added to both software limits, shifting the range without
            // changing its width. Example: -10 to 200 with offset 5 becomes -5 to 205.
            Params.CmmoBase.Data.Axis.Measurements.SoftwareLimitNegative.Value = Params.CmmoBase.Data.Axis.Measurements.SoftwareLimitNegative.Value + paramFileConfig.SoftwareLimitOffset;

            Params.CmmoBase.Data.Axis.Measurements.SoftwareLimitPositive.Value = Params.CmmoBase.Data.Axis.Measurements.SoftwareLimitPositive.Value + paramFileConfig.SoftwareLimitOffset;

            //Homing Input 1
            if (paramFileConfig.HomingSwitch == CMMOBaseVarsT.AxisOptionsInputSelectedTypeEnum.HomingInactive || paramFileConfig.HomingSwitch == CMMOBaseVarsT.AxisOptionsInputSelectedTypeEnum.InputFunctionNC)
            {
                // Only these two homing switch selections change input 1 and the homing method.
                // Any other selection leaves them untouched.
                Params.CmmoBase.Data.Axis.Options.Input1.Type.Value = CMMOBaseVarsT.AxisOptionsInputTypesEnum.Specials;

                if (paramFileConfig.HomingSwitch == CMMOBaseVarsT.AxisOptionsInputSelectedTypeEnum.HomingInactive)
                {
                    Params.CmmoBase.Data.Axis.Options.Input1.TypeSpecial.Value = CMMOBaseVarsT.AxisOptionsInputTypesSpecialEnum.HomingInactive;
                }
                if (paramFileConfig.HomingSwitch == CMMOBaseVarsT.AxisOptionsInputSelectedTypeEnum.InputFunctionNC)
                {
                    Params.CmmoBase.Data.Axis.Options.Input1.TypeSpecial.Value = CMMOBaseVarsT.AxisOptionsInputTypesSpecialEnum.NegativeLimitSwitch;
                }
                Params.CmmoBase.Data.Axis.Options.Input1.SelectedType.Value = paramFileConfig.HomingSwitch;

                Params.CmmoBase.Data.Axis.Homing.Method.Target.Value = CMMOBaseVarsT.HomingMethodTargetsEnum.NegativeHardStop;
                Params.CmmoBase.Data.Axis.Homing.Method.Direction.Value = CMMOBaseVarsT.HomingMethodDirectionsEnum.Left;

                SendCommand("ResetHomingSettings", CommandEventArgs.Empty);
            }

            // The mass is stored as load before the simulation command so the simulation uses it.
            // ResetMass sets the load to 0 afterwards, so computed gains reflect the mass while
            // the stored load is 0.
            Params.CmmoBase.Data.ApplicationData.Settings.Load.Value = paramFileConfig.Mass;

            if (!Params.CmmoBase.Plugin.Configuration.Uploading.Value && !Params.CmmoBase.Plugin.Configuration.Syncing.Value)
            {
                // Both blocks share one condition. The simulation is sent before the torque feed
                // forward update.
                SendCommand("SimulateClosedLoopSettingsSilently", CommandEventArgs.Empty);
            }

            if (!Params.CmmoBase.Plugin.Configuration.Uploading.Value && !Params.CmmoBase.Plugin.Configuration.Syncing.Value)
            {
                // For FCTA-874, it is necessary to update some calculation values, because
                // they are restricted to plausible values near the corresponding configuration
                // --> a configuration change causes a recalculation
                SendCommand("UpdateTorqueFeedForeward", CommandEventArgs.Empty);
            }

            if (paramFileConfig.ResetMass)
            {
                Params.CmmoBase.Data.ApplicationData.Settings.Load.Value = 0;
            }

            // Axis limits are reset before the optional velocity increase, because the reset would
            // otherwise overwrite it. The new velocity is the technical maximum rounded to the
            // edit precision of the velocity unit.
            SendCommand("ResetAxisLimits", CommandEventArgs.Empty);
            if (paramFileConfig.IncreaseMaxVelocity)
            {
                UnitType unit = UnitTable["Velocity"];
                Params.CmmoBase.Data.Axis.AxisLimits.CommonRestrictions.Velocity.Value = Math.Round(Params.CmmoBase.Runtime.Limits.Velocity.Technical.Maximum.Value, unit.EditPrecision);
            }

            // The simulating flag is cleared only at the end of the method.
            Params.CmmoBase.Plugin.Configuration.Simulating.Value = false;
        }

        /// <summary>
        /// Saves the configuration.
        /// </summary>
        /// <param name="configuration">The configuration to use.</param>
        private void SaveConfiguration(Configuration configuration)
        {
            // The changing-configuration flag is set, asking the user is turned off and
            // value-changed events are suspended during the writes. All of these are restored
            // after the last parameter is written.
            Params.CmmoBase.Plugin.Configuration.ChangingConfiguration.Value = true;
            Params.CmmoBase.Plugin.Configuration.AskUser.Value = false;

            GlobalVariables.SuspendValueChangedEvents();

            CommandEventArgs args = new CommandEventArgs(configuration);
            // Affected items are requested before any parameter is written, while Params still
            // holds the old configuration and the arguments carry the new one.
            SendCommand("GetChangingItems", args);
            List<ChangingItems> changingItems = args.ReturnValue as List<ChangingItems>;

            // The controller is reloaded from the repository by the ID just stored and then handed
            // to SetMotor. Without a controller, the ID becomes -1 and SetMotor receives null.
            Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain.Controller controller = null;
            if (configuration.Controller != null)
            {
                Params.CmmoBase.Data.Configuration.Controller.TypeID.Value = configuration.Controller.Id;
                controller = RepositoryFactory.GetControllerRepository().GetControllerById(Params.CmmoBase.Data.Configuration.Controller.TypeID.Value);
            }
            else
            {
                Params.CmmoBase.Data.Configuration.Controller.TypeID.Value = -1;
            }

            Motor motor = configuration.Motor;
            if (motor != null)
            {
                ConfigurationHelper.SetMotor(Params, controller, motor);
            }
            else
            {
                // Without a motor, only the motor type ID and the brake flag are reset here.
                Params.CmmoBase.Data.Configuration.Motor.TypeID.Value = -1;
                Params.CmmoBase.Data.Configuration.Motor.IsBrakeInstalled.Value = false;
            }

            Gear gear = configuration.MotorGear;

            if (gear != null)
            {
                Params.CmmoBase.Data.Configuration.Motor.GearID.Value = gear.DataId;
                Params.CmmoBase.Data.Configuration.Motor.GearRatio.Numerator.Value = gear.Factor.Numerator;
                Params.CmmoBase.Data.Configuration.Motor.GearRatio.Denominator.Value = gear.Factor.Denominator;
            }
            else
            {
                // Without a gear, gear ID 6 with a 1:1 ratio is stored.
                Params.CmmoBase.Data.Configuration.Motor.GearID.Value = 6;
                Params.CmmoBase.Data.Configuration.Motor.GearRatio.Numerator.Value = 1;
                Params.CmmoBase.Data.Configuration.Motor.GearRatio.Denominator.Value = 1;
            }

            Axis axis = configuration.Axis;
            AxisOptions axisOptions = configuration.AxisOptions;
            if (axis != null)
            {
                Params.CmmoBase.Data.Configuration.Axis.TypeID.Value = axis.Id;

                // Working stroke, and feed below, are only overwritten when the axis provides a
                // value. Otherwise the previous values stay.
                if (axis.WorkingStroke.HasValue)
                {
                    Params.CmmoBase.Data.Configuration.Axis.WorkingStroke.Value = axis.WorkingStroke.Value;
                }

                Params.CmmoBase.Data.Configuration.Axis.Unlimited.Value = axis.Unlimited;

                // A rotary axis measured in revolutions gets a fixed feed of 360 whatever feed
                // constant the axis carries.
                if (!axis.Linear && Params.CmmoBase.Plugin.SystemOfMeasurements.Rotative.Value == CMMOBaseVarsT.RotativeMeasurementsEnum.Direction_Revolutions_Gear)
                {
                    Params.CmmoBase.Data.Configuration.Axis.Feed.Value = 360;
                }
                else
                {
                    if (axis.FeedConstant.HasValue)
                    {
                        Params.CmmoBase.Data.Configuration.Axis.Feed.Value = axis.FeedConstant.Value;
                    }
                }

                Params.CmmoBase.Data.Configuration.Axis.Linear.Value = axis.Linear;

                // axisOptions is read only when an axis is present, and it is dereferenced without
                // a null check.
                if (axisOptions.ExternalGear != null)
                {
                    Params.CmmoBase.Data.Configuration.Axis.ExternalGear.Value = true;
                    Params.CmmoBase.Data.Configuration.Axis.ExternalGearRatio.Numerator.Value = axisOptions.ExternalGear.Numerator;
                    Params.CmmoBase.Data.Configuration.Axis.ExternalGearRatio.Denominator.Value = axisOptions.ExternalGear.Denominator;
                }
                else
                {
                    Params.CmmoBase.Data.Configuration.Axis.ExternalGear.Value = false;
                    Params.CmmoBase.Data.Configuration.Axis.ExternalGearRatio.Numerator.Value = 1;
                    Params.CmmoBase.Data.Configuration.Axis.ExternalGearRatio.Denominator.Value = 1;
                }

                MountingKit mountingKit = configuration.MountingKit;
                // Without a mounting kit, the previous mounting kit ID is kept.
                if (mountingKit != null)
                {
                    Params.CmmoBase.Data.Configuration.MountingKit.TypeID.Value = mountingKit.Id;
                }
            }
            else
            {
                // Without an axis, every axis value falls back to a fixed default, and the
                // mounting kit becomes the repository's default kit.
                Params.CmmoBase.Data.Configuration.Axis.TypeID.Value = -1;
                Params.CmmoBase.Data.Configuration.Axis.WorkingStroke.Value = 1;
                Params.CmmoBase.Data.Configuration.Axis.Unlimited.Value = false;
                Params.CmmoBase.Data.Configuration.Axis.Feed.Value = 1;
                Params.CmmoBase.Data.Axis.Measurements.FeedConstantMeasuredM1.Value = 1;
                Params.CmmoBase.Data.Configuration.Axis.Linear.Value = false;
                Params.CmmoBase.Data.Configuration.Axis.ExternalGear.Value = false;
                Params.CmmoBase.Data.Configuration.Axis.ExternalGearRatio.Numerator.Value = 1;
                Params.CmmoBase.Data.Configuration.Axis.ExternalGearRatio.Denominator.Value = 1;
                Params.CmmoBase.Data.Configuration.MountingKit.TypeID.Value = RepositoryFactory.GetMountingKitRepository().GetDefaultMountingKit().Id;
            }

            // Events resume before the flags are restored, so listeners fire once the whole new
            // configuration is in place.
            GlobalVariables.ResumeValueChangedEvents(true);
            Params.CmmoBase.Plugin.Configuration.ChangingConfiguration.Value = false;
            Params.CmmoBase.Plugin.Configuration.AskUser.Value = true;

            // Resets happen only when at least one item changed. The user's choice decides between
            // resetting all pages and resetting only the affected ones. The position table is
            // reset independently of that choice.
            if (changingItems != null && changingItems.Count > 0)
            {
                if (Params.CmmoBase.Plugin.Configuration.UserWantsToReset.Value)
                {
                    // all pages reset, so we can skip calculation of affected pages
                    SendCommand("ResetPages", CommandEventArgs.Empty);
                }
                else
                {
                    // reset only affecting pages
                    AskUserMatrix matrix = new AskUserMatrix(this);
                    AskUserManager.ResetAffectedPages(this, matrix.GetAffectedResetDataItems(changingItems));
                }

                if (Params.CmmoBase.Plugin.Configuration.UserWantsToDeletePositionTable.Value)
                {
                    SendCommand("ResetRecordTable", CommandEventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Updates the type of the plug in according to the CMMO Ctype
        /// </summary>
        private void UpdatePlugInIdentification()
        {
            // A description is decoded only when it splits at '-' into exactly five parts and is
            // not the "no configuration" text. Otherwise the fixed defaults at the end apply.
            // Example: "CMMO-ST-C5-1-DIOP" gives motor technology 2, nominal current 1, input
            // voltage 1, individual positioning, and switch value 1.
            string typenumber = Params.CmmoBase.Runtime.Configuration.ControllerDescription.Value;
            string[] typenumberarray = (typenumber ?? string.Empty).Split('-');

            if (!string.IsNullOrEmpty(typenumber) && typenumber != Translations.ConfigurationPanelNoConfiguration.TranslatedMsg && typenumberarray.Length == 5)
            {
                //0 am ersten Ziffer für CMMO                                
                switch (typenumberarray[0])
                {
                    case "CMMO":
                        // If the first part is not "CMMO", the product type is left unchanged,
                        // unlike the fallback branch, which always sets it.
                        Params.CmmoBase.Data.Identification.ProductType.Value = 117702927;
                        break;
                }

                //1. Ziffer für Motortechnologie
                switch (typenumberarray[1])
                {
                    case "EC":
                        Params.CmmoBase.Data.Identification.MotorTechnology.Value = 1;
                        break;
                    case "ST":
                        Params.CmmoBase.Data.Identification.MotorTechnology.Value = 2;
                        break;
                    default:
                        Params.CmmoBase.Data.Identification.MotorTechnology.Value = 0;
                        break;
                }

                //2. Ziffer für Nennstrom
                switch (typenumberarray[2])
                {
                    case "C5":
                        Params.CmmoBase.Data.Identification.NominalCurrent.Value = 1;
                        break;
                    default:
                        Params.CmmoBase.Data.Identification.NominalCurrent.Value = 0;
                        break;
                }

                //3. Ziffer für Netzspannung
                switch (typenumberarray[3])
                {
                    case "1":
                        Params.CmmoBase.Data.Identification.InputVoltage.Value = 1;
                        break;
                    default:
                        Params.CmmoBase.Data.Identification.InputVoltage.Value = 0;
                        break;
                }

                //4. Ziffer für Schnittstelle
                // Letzte Ziffer prüfen (Produktspezifische Variante)
                string lastNumberMinusONA = typenumberarray[4].Substring(0, typenumberarray[4].Length - 1);

                // Schnittstelle ermitteln
                switch (lastNumberMinusONA)
                {
                    // The interface is the fifth part without its last character. An empty fifth
                    // part makes Substring throw because its length would be -1. Unknown
                    // interfaces map to EmptyCtypePlugIn.
                    case "DIO":
                        Params.CmmoBase.Data.Identification.BusProtocol.Value = CMMOBaseVarsT.BusProtocolsEnum.ControlProfilesDriveProfileIndividualPositioning;
                        break;
                    case "CO":
                        Params.CmmoBase.Data.Identification.BusProtocol.Value = CMMOBaseVarsT.BusProtocolsEnum.FieldbusInterfaceCANopen;
                        break;
                    case "PB":
                        Params.CmmoBase.Data.Identification.BusProtocol.Value = CMMOBaseVarsT.BusProtocolsEnum.FieldbusInterfaceProfibus;
                        break;
                    case "PN":
                        Params.CmmoBase.Data.Identification.BusProtocol.Value = CMMOBaseVarsT.BusProtocolsEnum.FieldbusInterfaceProfinet;
                        break;
                    case "EC":
                        Params.CmmoBase.Data.Identification.BusProtocol.Value = CMMOBaseVarsT.BusProtocolsEnum.FieldbusInterfaceEtherCat;
                        break;
                    case "EP":
                        Params.CmmoBase.Data.Identification.BusProtocol.Value = CMMOBaseVarsT.BusProtocolsEnum.FieldbusInterfaceEthernetIp;
                        break;
                    case "LK":
                        Params.CmmoBase.Data.Identification.BusProtocol.Value = CMMOBaseVarsT.BusProtocolsEnum.ControlProfilesDriveProfileLokomat;
                        break;
                    case "MT":
                        Params.CmmoBase.Data.Identification.BusProtocol.Value = CMMOBaseVarsT.BusProtocolsEnum.FieldbusInterfaceModbusTcp;
                        break;
                    default:
                        Params.CmmoBase.Data.Identification.BusProtocol.Value = CMMOBaseVarsT.BusProtocolsEnum.EmptyCtypePlugIn;
                        break;
                }

                // Letzte Ziffer ermitteln
                switch (typenumberarray[4].Substring(typenumberarray[4].Length - 1, 1))
                {
                    // A last character of P gives 1, except when the whole fifth part is exactly
                    // "EP", which gives 0. N gives 2, and anything else gives 0. Example: "EPP"
                    // yields interface "EP" with value 1, while "EP" yields interface "E", which
                    // falls to the default.
                    case "P":
                        if (!(typenumberarray[4].Equals("EP")))
                        {
                            Params.CmmoBase.Data.Identification.SwitchInputOutput.Value = 1;
                            break;
                        }
                        else
                        {
                            Params.CmmoBase.Data.Identification.SwitchInputOutput.Value = 0;
                            break;
                        }
                    case "N":
                        Params.CmmoBase.Data.Identification.SwitchInputOutput.Value = 2;
                        break;
                    default:
                        Params.CmmoBase.Data.Identification.SwitchInputOutput.Value = 0;
                        break;
                }
            }
            else
            {
                Params.CmmoBase.Data.Identification.ProductType.Value = 117702927;
                Params.CmmoBase.Data.Identification.MotorTechnology.Value = 0;
                Params.CmmoBase.Data.Identification.NominalCurrent.Value = 0;
                Params.CmmoBase.Data.Identification.InputVoltage.Value = 0;
                Params.CmmoBase.Data.Identification.BusProtocol.Value = CMMOBaseVarsT.BusProtocolsEnum.EmptyCtypePlugIn;
                Params.CmmoBase.Data.Identification.SwitchInputOutput.Value = 0;
            }
        }

        /// <summary>
        /// Executes after controller, gear or motor is changed in GUI
        /// for the CMMO-ST not only following if fieldbus COP/DIO is changed
        /// if control profile from Halt NC (0) to Ctype internal implemented Fieldbus (1) or Halt NO (2)
        /// </summary>
        /// <param name="command">The command name.</param>
        /// <param name="commandEventArgs">The command event arguments.</param>
        private void ResetRecordTableCount(string command, CommandEventArgs commandEventArgs)
        {
            //for CMMO-ST FHPP
            //7 Datensätze für die Profile Halt NC (erweitertes Datenformat) und Fieldbus (0-7).
            //31 Datensätze für das Profile Halt NO (erweitertes Datenformat) und Ethernet ISP_/EPCO
            int rows = GetRecordTableCountByConfiguration();

            // Table reset at configuration change 
            // We removed this reset earlier because we wanted to keep the table if the config changes. 
            // But we can't do that any more because this has been changed in firmware 1.7. 
            // Only when changing the number of rows we do the reset.

            CMMOBaseVarsT.CmmoBaseT.DataT.ControllerT.RecordTableT.ListT positionTable = Params.CmmoBase.Data.Controller.RecordTable.List.GetVar();

            // When the table already has the configured row count, nothing happens, not even the
            // selection reset. Otherwise the work goes to the enlarge or minimize handler.
            if (rows == positionTable.Count)
            {
                return;
            }
            else if (rows > positionTable.Count)
            {
                ResetRecordTableEnlargeCmmo(command, commandEventArgs);
            }
            else
            {
                ResetRecordTableMinimizeCmmo(command, commandEventArgs);
            }
        }

        private void ResetRecordTableMinimizeCmmo(string command, CommandEventArgs commandEventArgs)
        {
            // The selection is moved to row 0 first so it cannot point at a removed row.
            Params.CmmoBase.Runtime.RecordTable.Selection.Row.Value = 0;
            int rowCount = GetRecordTableCountByConfiguration();
            Params.CmmoBase.Data.Controller.RecordTable.Count.Value = rowCount;

            // Extra-load value-changed handlers are detached while rows are removed and attached
            // again after EndInit.
            RemoveExtraLoadValueChangedEvents();
            CMMOBaseVarsT.CmmoBaseT.DataT.ControllerT.RecordTableT.ListT table = Params.CmmoBase.Data.Controller.RecordTable.List.GetVar();
            table.BeginInit();

            if (table.Count != rowCount)
            {
                // Rows are removed from the end and parked in the shared list for reuse by a later
                // enlargement.
                for (int i = table.Count - 1; i >= rowCount; i--)
                {
                    _recordTableOpenBcdRecords.Add((CMMOBaseVarsT.RecordT)table[i]);
                    table.RemoveAt(i);
                }
            }

            table.EndInit();
            AddExtraLoadValueChangedEvents();
        }

        private void ResetRecordTableEnlargeCmmo(string command, CommandEventArgs commandEventArgs)
        {
            // The same preparation as the minimize handler: selection moves to row 0, the stored
            // count is updated, and extra-load handlers are detached during the change.
            Params.CmmoBase.Runtime.RecordTable.Selection.Row.Value = 0;
            int rowCount = GetRecordTableCountByConfiguration();
            Params.CmmoBase.Data.Controller.RecordTable.Count.Value = rowCount;

            RemoveExtraLoadValueChangedEvents();
            CMMOBaseVarsT.CmmoBaseT.DataT.ControllerT.RecordTableT.ListT table = Params.CmmoBase.Data.Controller.RecordTable.List.GetVar();
            table.BeginInit();

            if (table.Count != rowCount)
            {
                // Each missing index is filled with the most recently parked row when one exists,
                // or otherwise with a new item named "Item" plus the index. Both kinds of row then
                // go through RecordTableHelper.DeleteRecord. Example: growing from 7 to 31 fills
                // indices 7 to 30.
                for (int i = table.Count; i < rowCount; i++)
                {
                    CMMOBaseVarsT.RecordT entry;

                    if (_recordTableOpenBcdRecords.Count > 0)
                    {
                        table.Add(_recordTableOpenBcdRecords[_recordTableOpenBcdRecords.Count - 1]);
                        _recordTableOpenBcdRecords.RemoveAt(_recordTableOpenBcdRecords.Count - 1);
                        entry = (CMMOBaseVarsT.RecordT)table[i];
                    }
                    else
                    {
                        entry = (CMMOBaseVarsT.RecordT)table.AddNew("Item" + i.ToString(CultureInfo.InvariantCulture));
                    }

                    RecordTableHelper.DeleteRecord(Params, entry);
                }
            }

            table.EndInit();

            AddExtraLoadValueChangedEvents();
        }

        private int GetRecordTableCountByConfiguration()
        {
            // The row count depends only on the bus protocol and the control profile stored in
            // Params, so it must be read after both have been set.
            if (Params.CmmoBase.Data.Identification.BusProtocol.Value == CMMOBaseVarsT.BusProtocolsEnum.ControlProfilesDriveProfileIndividualPositioning)
            {
                if (Params.CmmoBase.Data.ApplicationData.ControlProfile.Value == CMMOBaseVarsT.ControlProfilesEnum.DriveProfileEnLowPerformance)
                {
                    return MinRecordTableRowsCMMO;
                }
                else
                {
                    return MaxRecordTableRowsCMMO;
                }
            }
            else
            {
                return MaxRecordTableRowsCMMOEthernet;
            }
        }
    }
}
