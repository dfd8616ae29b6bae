using Zallevia.Drives.Configuration.Contract;
using Zallevia.Tool.Drives.CommonLibBase;
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Logic.DriveComponents;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Drives.ToolLogic.ParameterSpecials;
using Zallevia.Tool.Drives.ToolLogic.Semantics;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using System;
using System.ComponentModel;
using System.Threading;
using System.Threading.Tasks;

namespace Zallevia.Tool.Drives.LogicBase.DriveComponents
{
    public abstract partial class ElectricDriveComponents
    {
        /// <summary>
        /// The event handling function that is called when the ShaftConfigContainerValueChanged event is called. This handler handles the changed 
        /// connection shaft configuration container for internal changes
        /// </summary>
        private void OnConnectionShaftChangedInternal(object sender, PropertyChangedEventArgs e)
        {
            // Changes raised while the shaft container is being applied are ignored here, so apply
            // does not re-enter itself through its own notifications.
            if (IsInApplyConnectionShaftConfigurationContainerInternal) return;

            // An empty property name means all properties changed, so it is treated like an
            // ObjectValue change.
            if ((e.PropertyName == string.Empty) || (e.PropertyName == nameof(ICalculatable.ObjectValue)))
            {
                InvokeConfigurationContainerChanged();

                SendMessengerDriveConfigChanged();
            }
        }

        /// <summary>
        /// The event handling function that is called when the ShaftConfigContainerValueChanged event is called. This handler handles the changed 
        /// connection shaft configuration container for external changes
        /// </summary>
        private void OnConnectionShaftChanged(object sender, PropertyChangedEventArgs e)
        {
            // External changes are forwarded only while updates are allowed. The internal handler
            // then applies its own apply-in-progress guard.
            if (UpdateAllowed)
            {
                //just Properties with name nameof(ICalculatable.ObjectValue) are relevant
                if ((e.PropertyName == string.Empty) || (e.PropertyName == nameof(ICalculatable.ObjectValue)))
                {
                    //update the data complete
                    OnConnectionShaftChangedInternal(sender, e);
                }
            }
        }

        /// <summary>
        /// Each container is disposed and nulled so a later access cannot reach a disposed
        /// instance.
        /// </summary>
        protected override void CleanupContainers()
        {
            _servoDriveConfigurationContainer?.Dispose();
            _servoDriveConfigurationContainer = null;
            _motorConfigurationContainer?.Dispose();
            _motorConfigurationContainer = null;
            _axisConfigurationContainer?.Dispose();
            _axisConfigurationContainer = null;
            _mountingKitConfigurationContainer?.Dispose();
            _mountingKitConfigurationContainer = null;
            _gear1ConfigurationContainer?.Dispose();
            _gear1ConfigurationContainer = null;
            _gear2ConfigurationContainer?.Dispose();
            _gear2ConfigurationContainer = null;
            _gear3ConfigurationContainer?.Dispose();
            _gear3ConfigurationContainer = null;
            _connectionShaftConfigurationContainer?.Dispose();
            _connectionShaftConfigurationContainer = null;

            //Store the old values befor removing the containers
            _oldGearTrainNumerator = GearTrainNumeratorToolParameter?.GetAs<long>() ?? _oldGearTrainNumerator;
            // The gear train values are captured so they survive container removal. If a parameter
            // is null, the previous stored value is kept instead of being overwritten with a
            // default.
            _oldGearTrainDenominator = GearTrainDenominatorToolParameter?.GetAs<long>() ?? _oldGearTrainDenominator;
        }

        protected override void InitialiseParameters()
        {
            // servo drive
            ServoDriveIdToolParameter = Logic.GetToolParameter(ServoDriveIdToolParameterAddress, true);

            ServoDriveIdentCodeToolParameter = Logic.GetToolParameter(ServoDriveIdentCodeToolParameterAddress, true);

            //SupplyVoltageInternalParameter
            ServoDriveSupplyVoltageValueParameter = Logic.GetToolValue(SupplyVoltageInternalParameterAddress);

            // motor
            MotorIdToolParameter = Logic.GetToolParameter(MotorIdToolParameterAddress, true);

            MotorIdentCodeToolParameter = Logic.GetToolParameter(MotorIdentCodeToolParameterAddress, true);

            MotorRatedCurrentToolParameter = Logic.GetToolParameter(MotorRatedCurrentToolParameterAddress, true);

            MotorMaxCurrentToolParameter = Logic.GetToolParameter(MotorMaxCurrentToolParameterAddress, true);

            MotorStilStandCurrentToolParameter = Logic.GetToolParameter(MotorStilStandCurrentParameterAddress, true);

            MotorVoltageToolParameter = Logic.GetToolParameter(MotorVoltageToolParameterAddress, true);

            MotorMaxRevolutionsToolParameter = Logic.GetToolParameter(MotorMaxRevolutionsToolParameterAddress, true);

            MotorRatedVelocityToolParameter = Logic.GetToolParameter(MotorRatedVelocityToolParameterAddress, true);

            MotorTorqueConstantToolParameter = Logic.GetToolParameter(MotorTorqueConstantToolParameterAddress, true);

            MotorResistanceToolParameter = Logic.GetToolParameter(MotorResistanceToolParameterAddress, true);

            MotorInductanceToolParameter = Logic.GetToolParameter(MotorInductanceToolParameterAddress, true);

            MotorRotorInertiaToolParameter = Logic.GetToolParameter(MotorRotorInertiaToolParameterAddress, true);

            MotorPolePairsToolParameter = Logic.GetToolParameter(MotorPolePairsToolParameterAddress, true);

            MotorTypeToolParameter = Logic.GetToolParameter(MotorTypeToolParameterAddress, true);

            MotorEncoderProtocolToolParameter = Logic.GetToolParameter(MotorEncoderProtocolToolParameterAddress, true);

            IsBrakeAvailableToolParameter = Logic.GetToolParameter(IsBrakeAvailableToolParameterAddress, true);

            MotorTemperatureSensorTypToolParameter = Logic.GetToolParameter(MotorTemperatureSensorTypToolParameterAddress, true);

            TemperatureSensorCharacteristicToolParameter = Logic.GetToolParameter(TemperatureSensorCharacteristicToolParameterAddress, true);

            MotorBrakeOneClosingDelayTimeToolParameter = Logic.GetToolParameter(MotorBrakeOneClosingDelayTimeToolParameterAddress, true);

            MotorBrakeOneOpeningDelayTimeToolParameter = Logic.GetToolParameter(MotorBrakeOneOpeningDelayTimeToolParameterAddress, true);

            //I2TTimeUser corresponds with thermal time constant.
            MotorI2TTimeUser = Logic.GetToolParameter(MotorI2TTimeUserAddress, true);

            TimeConstantVelocityFilterToolParameter = Logic.GetToolParameter(TimeConstantVelocityFilterToolParameterAddress, true);

            GearFactorToolParameter = Logic.GetToolParameter(GearFactorToolParameterAddress, true);

            PureOpenLoopToolParameter = Logic.GetToolParameter(PureOpenLoopToolParameterAddress, true);

            IdSetpointParameter = Logic.GetToolParameter(IdSetpointParameterAddress, true);

            MotorZeroAngleLocationParameter = Logic.GetToolParameter(MotorZeroAngleLocationParameterAddress, true);

            EncoderIsAlwaysReferencedToolParameter = Logic.GetToolParameter(EncoderIsAlwaysReferencedParameterAddress, true);

            //MotorEncoderTypInternalParameter
            MotorEncoderTypeInternalParameter = Logic.GetToolValue(MotorEncoderTypeInternalParameterAddress);

            //MotorMaxTorqueInternalParameter
            MotorMaxTorqueInternalParameter = Logic.GetToolValue(MotorMaxTorqueInternalParameterAddress);

            //MotorRatedTorqueInternalParameter
            MotorRatedTorqueInternalParameter = Logic.GetToolValue(MotorRatedTorqueInternalParameterAddress);

            //MotorEMKConstantInternalParameter
            MotorEMKConstantInternalParameter = Logic.GetToolValue(MotorEMKConstantInternalParameterAddress);

            // axis
            MotorCableLengthToolParameter = Logic.GetToolParameter(MotorCableLengthToolParameterAddress, true);

            MultiturnSupportToolParameter = Logic.GetToolParameter(MultiturnSupportToolParameterAddress, true);

            AxisIdToolParameter = Logic.GetToolParameter(AxisIdToolParameterAddress, true);

            AxisIdentCodeToolParameter = Logic.GetToolParameter(AxisIdentCodeToolParameterAddress, true);

            AxisSetupToolParameter = Logic.GetToolParameter(AxisSetupToolParameterAddress, true);

            FeedConstantValueParameter = Logic.GetToolValue(FeedConstantValueParameterAddress);

            FeedConstantNumeratorToolParameter = Logic.GetToolParameter(FeedConstantNumeratorToolParameterAddress, true);

            FeedConstantDenominatorToolParameter = Logic.GetToolParameter(FeedConstantDenominatorToolParameterAddress, true);

            UnlimitedToolParameter = Logic.GetToolParameter(UnlimitedToolParameterAddress, true);

            WorkingStrokeToolParameter = Logic.GetToolParameter(WorkingStrokeToolParameterAddress, true);

            AxisMaximumTorqueToolParameter = Logic.GetToolParameter(AxisMaximumTorqueToolParameterAddress, true);

            UserUnitToolParameter = Logic.GetToolParameter(UserUnitToolParameterAddress, true);

            // gear 1
            Gear1IdToolParameter = Logic.GetToolParameter(Gear1IdToolParameterAddress, true);

            Gear1IdentCodeToolParameter = Logic.GetToolParameter(Gear1IdentCodeToolParameterAddress, true);

            Gear1NumeratorToolParameter = Logic.GetToolParameter(Gear1NumeratorToolParameterAddress, true);

            Gear1DenominatorToolParameter = Logic.GetToolParameter(Gear1DenominatorToolParameterAddress, true);

            // gear 2
            Gear2IdToolParameter = Logic.GetToolParameter(Gear2IdToolParameterAddress, true);

            Gear2IdentCodeToolParameter = Logic.GetToolParameter(Gear2IdentCodeToolParameterAddress, true);

            Gear2NumeratorToolParameter = Logic.GetToolParameter(Gear2NumeratorToolParameterAddress, true);

            Gear2DenominatorToolParameter = Logic.GetToolParameter(Gear2DenominatorToolParameterAddress, true);

            // gear 3
            Gear3IdToolParameter = Logic.GetToolParameter(Gear3IdToolParameterAddress, true);

            Gear3IdentCodeToolParameter = Logic.GetToolParameter(Gear3IdentCodeToolParameterAddress, true);

            Gear3NumeratorToolParameter = Logic.GetToolParameter(Gear3NumeratorToolParameterAddress, true);

            Gear3DenominatorToolParameter = Logic.GetToolParameter(Gear3DenominatorToolParameterAddress, true);

            // gear train
            GearTrainNumeratorToolParameter = Logic.GetToolParameter(GearTrainNumeratorToolParameterAddress, true);

            GearTrainDenominatorToolParameter = Logic.GetToolParameter(GearTrainDenominatorToolParameterAddress, true);

            // mounting kit
            MountingKitIdToolParameter = Logic.GetToolParameter(MountingKitIdToolParameterAddress, true);

            MountingKitIdentcodeToolParameter = Logic.GetToolParameter(MountingKitIdentcodeToolParameterAddress, true);

            MountingKitInertiaToolParameter = Logic.GetToolParameter(MountingKitInertiaToolParameterAddress, true);

            // connection shaft
            ConnectionShaftIdToolParameter = Logic.GetToolParameter(ConnectionShaftIdToolParameterAddress, true);

            ConnectionShaftIdentcodeToolParameter = Logic.GetToolParameter(ConnectionShaftIdentcodeToolParameterAddress, true);

            ConnectionShaftLengthToolParameter = Logic.GetToolParameter(ConnectionShaftLengthToolParameterAddress, true);
        }

        private void InvokeGearTrainChanged()
        {
            // The event is raised only when updates are allowed and eventing is not disabled. Both
            // conditions must hold.
            if (UpdateAllowed)
            {
                if (!_eventingDisabled)
                {
                    GearTrainChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        public async Task ApplyServoDriveConfigurationContainerAsync(
            IServoDriveConfigurationContainer container, Action finishedCallback = null)
        {
            // Manager eventing and issue reporting are suspended before the background work. They
            // are resumed later in reverse order inside the task, after the flags are cleared.
            IsApplyingComponent = true;
            Logic.SuspendEventingOfManagers();
            IsInApplyServoDriveConfigurationContainer = true;
            IsInApplyServoDriveConfigurationContainerInternal = true;

            var disableIssueToken = new DisableStateToken();
            Logic.DataIssueManager?.DisableIssueReporting(disableIssueToken);


            await Task.Run(() =>
            {
                if (container?.ServoDrive != null)
                {
                    var disableToken = new DisableStateToken();
                    Logic.FormulasManager?.DisableFormulas(disableToken);
                    // When no ident-code parameter exists yet, the device file is chosen from the
                    // drive's ident code first.
                    if (ServoDriveIdentCodeToolParameter == null)
                    {
                        Logic?.SetDefaultDeviceXmlFile(container.ServoDrive.IdentCode,DeviceFileChangeReason.Change);
                    }
                    // A different ident code invalidates the firmware device text, so it is reset
                    // before the new ids are written.
                    if (ServoDriveIdentCodeToolParameter?.BindableValueText != container.ServoDrive.IdentCode)
                    {
                        Logic?.ResetFirmwareDeviceXmlText();
                    }
                   

                    string motorPartNumber = Logic?.DriveComponentService.FindMotorPartNumber(container.ServoDrive.IdentCode);
                    // If no motor part number is found, the drive's own part number is used.
                    // uint.Parse throws if that value is null or not numeric.
                    if (motorPartNumber == null)
                    {
                        motorPartNumber = container.ServoDrive.PartNumber;
                    }
                    ServoDriveIdToolParameter?.SetAs(uint.Parse(motorPartNumber));

                    ServoDriveIdentCodeToolParameter?.SetAs(container.ServoDrive.IdentCode);


                    // The DC voltage and chopper user limits are reset to their defaults, so
                    // values tuned for the previous drive do not carry over.
                    Logic?.GetToolParameter(DcVoltageWarnUserParameterAddress, true)?.ResetValueToDefault();
                    Logic?.GetToolParameter(ChopperThresholdUserParameterAddress, true)?.ResetValueToDefault();
                    Logic?.GetToolParameter(DcVoltageLimitHighUserParameterAddress, true)?.ResetValueToDefault();
                    Logic?.GetToolParameter(DcVoltageLimitLowUserParameterAddress, true)?.ResetValueToDefault();

                    _servoDriveConfigurationContainer?.Dispose();
                    _servoDriveConfigurationContainer = null;

                    // The same token that disabled the formulas is used to re-enable them, which
                    // keeps disable/enable calls paired.
                    Logic.FormulasManager?.EnableFormulas(disableToken);
                }

                //Fire notifications that changes have been done by the last set of changes
                IsInApplyServoDriveConfigurationContainerInternal = false;

                Logic.ResumeEventingOfManagers();

                var container_2 = ServoDriveConfigurationContainer;

                OnServoDriveChangedInternal(this, new PropertyChangedEventArgs(string.Empty));

                ApplyDeviceConfigured();

                // The callback runs before issue reporting is re-enabled and before the apply
                // flags are cleared.
                finishedCallback?.Invoke();

                Logic.DataIssueManager?.EnableIssueReporting(disableIssueToken);

                IsApplyingComponent = false;
                IsInApplyServoDriveConfigurationContainer = false;

                Messenger?.Send(MessageTypeDefines.ObservableParametersChanged, new Sdk.Messenger.Interfaces.MessageArgs(Sdk.Messenger.Interfaces.LoggingLevel.Info, "ObservableParametersChanged"));
            });

        }

        public async Task ApplyAxisConfigurationContainerAsync(IAxisConfigurationContainer axisConfigurationContainer,
            IMotorConfigurationContainer motorConfigurationContainer, Action finishedCallback = null)
        {
            IsApplyingComponent = true;

            IsInApplyAxisConfigurationContainer = true;
            IsInApplyAxisConfigurationContainerInternal = true;

            var disableIssueToken = new DisableStateToken();
            Logic?.DataIssueManager?.DisableIssueReporting(disableIssueToken);


            await Task.Run(() =>
            {
                var gearWasChanged = false;
                var mountingKitWasChanged = false;
                var motorWasChanged = false;

                if (axisConfigurationContainer?.Axis != null)
                {
                    var disableToken = new DisableStateToken();
                    Logic?.FormulasManager?.DisableFormulas(disableToken);

                    // if internal gear is present (based on axis database entry), 
                    // overwrite gear 2 with this data
                    if (axisConfigurationContainer?.Axis != null && axisConfigurationContainer.Axis.InternalGearPresent)
                    {
                        long numerator = (long)axisConfigurationContainer.Axis.InternalGearNumerator;
                        long denominator = (long)axisConfigurationContainer.Axis.InternalGearDenominator;
                        // A null InternalGearId means no catalogue gear exists, so a special gear
                        // is built from the axis numerator and denominator and marked integrated.
                        if(axisConfigurationContainer.Axis.InternalGearId == null)
                        {
                            
                            var identcode = "Drives_Database_Gear_Special";
                            _isGear2Integrated = true;
                            _gear2ConfigurationContainer?.Dispose();
                            _gear2ConfigurationContainer = null;
                            //In some historic cases the InternalGearId is null.
                            var container = Gear2ConfigurationContainer.Clone();
                            container.Gear = new Zallevia.Drives.Configuration.Domain.Gear(10, identcode, numerator, denominator, 0, true);
                            container.Gear.IdentCode = identcode;

                            container.GearNumeratorConfigValueContainer.SetAs(numerator);
                            container.GearDenominatorConfigValueContainer.SetAs(denominator);

                            // The gear apply is awaited synchronously with Wait, which is
                            // acceptable because this code already runs on a worker thread inside
                            // Task.Run.
                            ApplyGear2ConfigurationContainerAsync(container, null, false, false).Wait() ;

                            
                        }
                        else
                        {

                            var container = Gear2ConfigurationContainer.Clone();
                            container.Gear = Logic?.DriveComponentService.FindById<IGear>(
                              axisConfigurationContainer.Axis.InternalGearId.Value.ToString());
                            container.GearNumeratorConfigValueContainer.SetAs(numerator);
                            container.GearDenominatorConfigValueContainer.SetAs(denominator);

                            ApplyGear2ConfigurationContainerAsync(container, null, false, false).Wait() ;

                        }


                        gearWasChanged = true;
                    }
                    // otherwise clear the gear configuration
                    else if (!axisConfigurationContainer.Axis.InternalGearPresent)
                    {
                        // Only an integrated gear is removed. A gear the user chose separately is
                        // kept when the axis has no internal gear.
                        var gear = Gear2ConfigurationContainer?.Gear;
                        if (gear != null && gear.Integrated)
                        {
                            RemoveGear2ConfigurationContainerAsync(null, false, false).Wait();
                            _isGear2Integrated = false;
                            _gear2ConfigurationContainer?.Dispose();
                            _gear2ConfigurationContainer = null;

                            gearWasChanged = true;
                        }
                    }

                    // if internal mounting kit is present (based on axis database entry), 
                    // overwrite the mounting kit component with this data
                    if (axisConfigurationContainer?.Axis != null &&
                        axisConfigurationContainer.Axis.InternalMountingKitPresent &&
                        axisConfigurationContainer.Axis.InternalMountingKitId > 0)
                    {
                        var container = MountingKitConfigurationContainer.Clone();
                        container.MountingKit = Logic?.DriveComponentService.FindById<IMountingKit>(
                            axisConfigurationContainer.Axis.InternalMountingKitId.ToString());

                        ApplyMountingKitConfigurationContainerAsync(container, null, false, false).Wait();

                        mountingKitWasChanged = true;
                    }
                    // otherwise clear the mounting kit configuration
                    else if (!axisConfigurationContainer.Axis.InternalMountingKitPresent)
                    {
                        // Only an integrated mounting kit is removed. A separately chosen kit
                        // stays.
                        if (this.MountingKitConfigurationContainer?.MountingKit?.IsIntegrated == true)
                        {
                            RemoveMountingKitConfigurationContainerAsync(null, false, false).Wait();

                            mountingKitWasChanged = true;
                        }
                    }

                    // if internal motor is present (based on axis database entry), 
                    // overwrite the motor component with this data
                    if (axisConfigurationContainer?.Axis != null &&
                        axisConfigurationContainer.Axis.InternalMotorPresent &&
                        axisConfigurationContainer.Axis.InternalMotorIdentificationId > 0 &&
                         motorConfigurationContainer != null)
                    {
                        ApplyMotorConfigurationContainerAsync(motorConfigurationContainer, null, true, true).Wait();

                        motorWasChanged = true;
                    }
                    // otherwise clear the motor configuration
                    else if (!axisConfigurationContainer.Axis.InternalMotorPresent )
                    {
                        // Only an integrated motor is removed when the axis has no internal motor.
                        if (this.MotorConfigurationContainer?.Motor?.Integrated == true)
                        {
                            RemoveMotorConfigurationContainerAsync(null, true, true).Wait();

                            motorWasChanged = true;
                        }
                    }

                    // if new motor chosen, check if a suitable mounting kit is available
                    if (axisConfigurationContainer?.Axis != null)
                    {
                        if(motorConfigurationContainer?.Motor != null)
                        {
                           
                            // The result of the motor-based mounting kit check is combined with the
                            // earlier flag, so a kit applied above is still reported as changed if
                            // this check returns false.
                            mountingKitWasChanged |= ApplySuitableMountingKitIfPossible(motorConfigurationContainer?.Motor, axisConfigurationContainer?.Axis);
                        }
                    }

                    // feed constant
                    // numeric setter for floating point values 
                    FeedConstantValueParameter.SetValueOf(axisConfigurationContainer.FeedConstantInternalConfigValueContainer);

                    // integer fraction,
                    // calculate a good approximation that fits in a 17 bit value,
                    // so that both numerator and denominator fit into a 32bit integer (nevertheless the max range is 131072)
                    // and we get a very good approximation - the error is very small
                    Ufraction feedConstantApproximation =
                    new ContinuedFraction(
                        axisConfigurationContainer.FeedConstantInternalConfigValueContainer.GetAs<double>() / 1000.0)
                            .GetBestApproximation(0x20000, 0x20000);
                    FeedConstantNumeratorToolParameter.SetAs(feedConstantApproximation.Numerator);
                    FeedConstantDenominatorToolParameter.SetAs(feedConstantApproximation.Denominator);

                    // axis

                    AxisIdToolParameter.SetAs(axisConfigurationContainer.Axis.IdentificationId);
                    
                    AxisIdentCodeToolParameter.SetValueOf(axisConfigurationContainer.AxisIdentCodeConfigValueContainer);

                    AxisSetupToolParameter.SetValueOf(axisConfigurationContainer.AxisSetupConfigValueContainer);

                    UnlimitedToolParameter.SetValueOf(axisConfigurationContainer.UnlimitedConfigValueContainer);

                    var axisMaxTorque = axisConfigurationContainer.Axis.MaximumDriveTorqueShaft;
                    // The maximum torque is written only when the axis defines one. Otherwise the
                    // previous value stays.
                    if (axisMaxTorque.HasValue)
                    {
                        AxisMaximumTorqueToolParameter.SetAs(axisMaxTorque.Value);
                    }

                    //Dispose old AxisConfigurationContainer
                    _axisConfigurationContainer?.Dispose();
                    _axisConfigurationContainer = null;

                    // AutoResetEvent starts unsignalled, so the WaitOne calls below block until
                    // the dialog callbacks call Set.
                    AutoResetEvent waitForDialogUserUnit = new AutoResetEvent(false);
                    AutoResetEvent waitForDialogWorkingstroke = new AutoResetEvent(false);
                    // Formulas are re-enabled before the unit and working-stroke updates, so those
                    // updates run with formulas active.
                    Logic.FormulasManager?.EnableFormulas(disableToken);
                    // cannot ensure that unit and working stroke are checked once, when we do not wait for the result. 
                    // Because, when the unit is invalid and corrected, the ApplyWorkingStroke will not be executed anymore,
                    // since the unit has already been corrected.
                    ApplyUnitUpdate(axisConfigurationContainer.UserUnitConfigValueContainer, wasReseted =>
                    {
                        ApplyWorkingStrokeUpdate(axisConfigurationContainer.WorkingStrokeConfigValueContainer, wasReseted,
                         b =>
                         {
                             waitForDialogWorkingstroke.Set();
                         });
                    }, b =>
                    {
                        waitForDialogUserUnit.Set();
                    });

                    // Both waits are needed because the working-stroke update runs inside the unit
                    // callback. Both events must be signalled, or this worker thread blocks here
                    // indefinitely.
                    waitForDialogUserUnit.WaitOne();
                    waitForDialogWorkingstroke.WaitOne();
                    waitForDialogUserUnit.Dispose();
                    waitForDialogWorkingstroke.Dispose();
                }

                // if gear, mountingkit or motor have changed send out a change event
                // no events when the container was changed
                if (gearWasChanged)
                {
                    OnGear2ChangedInternal(this, new PropertyChangedEventArgs(string.Empty));
                }

                if (mountingKitWasChanged)
                {
                    OnMountigKitChangedInternal(this, new PropertyChangedEventArgs(string.Empty));
                }

                if (motorWasChanged)
                {
                    OnMotorChangedInternal(this, new PropertyChangedEventArgs(string.Empty));
                }

                //Fire notifications that changes have been done by the last set of changes
                IsInApplyAxisConfigurationContainerInternal = false;

                var container_2 = AxisConfigurationContainer;

                OnAxisChangedInternal(this, new PropertyChangedEventArgs(string.Empty));

                ApplyDeviceConfigured(motorWasChanged);

                finishedCallback?.Invoke();

                Logic?.DataIssueManager?.EnableIssueReporting(disableIssueToken);

                IsApplyingComponent = false;
                IsInApplyAxisConfigurationContainer = false;
            });

        }

        /// <summary>
        /// If possible, a suitable mounting kit is being compared and added if none is
        /// connected in ExDrive.
        /// </summary>
        /// <returns>true when the mounting kit has changed.</returns>
        private bool ApplySuitableMountingKitIfPossible(IMotor motor, IAxis axis)

        {
            bool mountingKitWasChanged = false;

            // Null arguments fall back to the current containers. This throws if those containers
            // are null.
            if (motor == null)
                motor = MotorConfigurationContainer.Motor;

            // if no motor was chosen so far during start, take the axis
            if (axis == null)
                axis = AxisConfigurationContainer.Axis;

            var relevantGear = RelevantGear;

            // The async lookup is blocked on with Result, so this method must not run on a thread
            // whose context that task needs.
            var suitableMountingKit = Logic?.DriveComponentService.GetSuitableMountingKitAsync(motor, axis, relevantGear).Result;

            if (suitableMountingKit != null)
            {
                var result = MountingKitConfigurationContainer?.MountingKit?.Equals(suitableMountingKit) ?? false;

                // The kit is set when none is set yet, or when the container is not user defined
                // and does not match. A user-defined kit or one equal to the suitable one is kept.
                if (MountingKitConfigurationContainer != null
                    && (MountingKitConfigurationContainer.MountingKit == null ||
                        !MountingKitConfigurationContainer.IsUserDefined && !result))
                {
                    var container2 = MountingKitConfigurationContainer.Clone();
                    container2.FillWithDatabaseValues(suitableMountingKit);
                    ApplyMountingKitConfigurationContainerAsync(container2, null, false, false).Wait();

                    mountingKitWasChanged = true;
                }
            }
            return mountingKitWasChanged;
        }

#if false // An older ResetSoftwareLimits, written against members the built class does not have (SwengSoftLimit*, FtSupported,
        // GetValueAs); ElectricDriveComponents.IDriveComponentsImplementation.cs holds the one that is built.
        /// <summary>
        /// ResetSoftwareLimits
        /// </summary>
        private void ResetSoftwareLimits()
        {
            Action softwareLimitActionPart = () =>
            {

                // The working stroke is scaled by 1000 and rounded to an integer limit. Example: a
                // stroke of 0.25 gives 250, so the limits become +250 and -250.
                int maxLimitLength = (int)Math.Round(WorkingStrokeToolParameter.GetValueAs<double>() * 1000.0);
                _velocityIndependentModeIfSupported = false;
                // Velocity-independent mode needs one of the two feature supports and a limitation
                // mode of 0. The flag is cleared first so a stale true value never survives.
                if ((FtSupported(FtSupport.MkL3) || FtSupported(FtSupport.MkU)) && 
                    LimitationModeToolParameter.GetValueAs<short>() == 0)
                {
                    _velocityIndependentModeIfSupported = true;

                }
                var unlimited = UnlimitedToolParameter.GetValueAs<bool>();
                var inEndlessMode = CheckIfEndlessMode();
                // Only an unlimited axis in endless mode may get the full parameter range. Even
                // then, the range is narrowed back to the stroke when velocity-independent mode is
                // not active.
                if (unlimited && inEndlessMode)
                {

                    SwengSoftLimitPositive.SetAs((int)SwengSoftLimitPositive.MaximumValue);
                    SwengSoftLimitNegative.SetAs((int)SwengSoftLimitNegative.MinimumValue);
                    // The full range set above is overwritten here, so for this case the final
                    // limits equal the stroke-based ones.
                    if (_velocityIndependentModeIfSupported == false)
                    {
                        SwengSoftLimitPositive.SetAs(maxLimitLength);
                        SwengSoftLimitNegative.SetAs(-maxLimitLength);
                    
                    }
                }
                else
                {
                    SwengSoftLimitPositive.SetAs(maxLimitLength);
                    SwengSoftLimitNegative.SetAs(-maxLimitLength);
                }
            };

            // When a formulas manager exists, limit writing is deferred until formulas are
            // enabled, so the limits are not computed while formulas are disabled. Without a
            // manager it runs at once.
            if (Logic?.FormulasManager != null)
            {
                Logic?.FormulasManager?.ExecuteWhenFormulasAreEnabled(softwareLimitActionPart);
            }
            else
            {
                softwareLimitActionPart();
            }
        }
#endif


    }
}
