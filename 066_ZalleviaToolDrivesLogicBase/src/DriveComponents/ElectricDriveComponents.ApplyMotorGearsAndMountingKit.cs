/*
 * Copies a selected motor, gear stage or mounting kit from its configuration container into the
 * drive's tool parameters, derives the parameters that follow from that choice, and also answers
 * two queries: whether nothing is configured, and which field bus the servo drive's type code
 * names. The apply methods share one frame. They set IsApplyingComponent and an IsInApply… flag
 * pair, suspend data-issue reporting and formulas with DisableStateToken objects, write parameters
 * on a worker thread, dispose and clear the cached container field, clear the internal flag, raise
 * the change event, run the finished callback, and lift the suspensions with the same tokens
 * before clearing the flags. Motor and gear applies re-select a mounting kit when both a motor and
 * an axis are configured, and gear applies rebuild the gear train.
 */
namespace Zallevia.Tool.Drives.LogicBase.DriveComponents
{
    using Docking.Tool.LogicBase;
    using Zallevia.EngineeringData.Contract;
    using Zallevia.SuiteUI.Contract;
    using Zallevia.SuiteUI.PlugInSide;
    using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
    using Zallevia.Tool.Drives.Interfaces.Logic;
    using Zallevia.Tool.Drives.Interfaces.Logic.DriveComponents;
    using Zallevia.Tool.Drives.Localisation.Texts;
    using Zallevia.Tool.Drives.LogicBase.DataStorage;
    using Zallevia.Tool.Drives.LogicBase.DriveComponents.Containers;
    using Zallevia.Tool.Drives.LogicBase.DriveComponents.Factories;
    using Zallevia.Tool.Drives.LogicBase.DriveComponents.Factories.DriveComponents;
    using Zallevia.Tool.Drives.LogicBase.DriveComponents.Formulas;
    using Zallevia.Tool.Drives.LogicBase.Manager;
    using Zallevia.Tool.Drives.LogicBase.Utilities.Bosch;
    using Zallevia.Tool.Drives.LogicBase.Utilities.MountingKitInertia;
    using Zallevia.Tool.Drives.LogicBase.Watchdogs;
    using Zallevia.Tool.Parameters.Logic;
    using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
    using System;
    using System.ComponentModel;
    using System.Linq;
    using System.Threading.Tasks;

    /// <summary>
    /// Base drive component class for evaluating certain electric engineering data information out of the created drive component configuration. For instance the calculation of the brake release time depending on the selected axis and motor configuration.
    /// </summary>
    public abstract partial class ElectricDriveComponents : DriveComponents, IElectricDriveComponents
    {
        /// <summary>Applies the motor configuration container asynchronous.</summary>
        /// <param name="motorConfigurationContainer">The motor configuration container.</param>
        /// <param name="finishedCallback">The finished callback.</param>
        /// <param name="reportChange">if set to <c>true</c> [report change].</param>
        public async Task ApplyMotorConfigurationContainerAsync(IMotorConfigurationContainer motorConfigurationContainer, Action finishedCallback = null, bool reportChange = true, bool handleApplyingComponentsFlag = true)
        {
            // When handleApplyingComponentsFlag is false, this method neither sets nor clears
            // IsApplyingComponent and never disables or re-enables formulas; both are left to the
            // caller, so several applies can run inside one outer bracket.
            if (handleApplyingComponentsFlag)
            {
                this.IsApplyingComponent = true;
            }

            // The outer flag stays true until the last step of the worker task. The Internal flag
            // is cleared before the change event is raised, so code reacting to the event can tell
            // that parameter writing is over while the apply as a whole is still running.
            this.IsInApplyMotorConfigurationContainer = true;
            this.IsInApplyMotorConfigurationContainerInternal = true;
            // Issue reporting is suspended here on the calling thread, before the worker starts.
            // It is resumed with this same token near the end of the task, after the finished
            // callback has run.
            DisableStateToken disableIssueToken = new DisableStateToken();
            this.Logic?.DataIssueManager?.DisableIssueReporting(disableIssueToken);
            // All parameter writes, events and the callback run on a thread-pool thread; the
            // returned task completes only after the flags have been cleared.
            await Task.Run(() =>
            {
                // With a null container, or a container without a motor, no parameter is written
                // and formulas are not touched. The internal flag reset, change event,
                // ApplyDeviceConfigured(true), callback and flag resets below still run.
                if (motorConfigurationContainer?.Motor != null)
                {
                    // Formulas stay disabled while the motor parameters are written one by one,
                    // and are re-enabled with this token only after the mounting kit step.
                    DisableStateToken formulasDisableToken = new DisableStateToken();
                    if (handleApplyingComponentsFlag)
                    {
                        this.Logic?.FormulasManager?.DisableFormulas(formulasDisableToken);
                    }

                    // The motor id comes from the motor object's identification id, while most of
                    // the following values are copied from the container's value containers.
                    this.MotorIdToolParameter?.SetAs(motorConfigurationContainer.Motor.IdentificationId);
                    this.MotorIdentCodeToolParameter?.SetValueOf(motorConfigurationContainer.MotorIdentCode);
                    this.MotorRatedCurrentToolParameter?.SetValueOf(motorConfigurationContainer.MotorRatedCurrent);
                    this.MotorStilStandCurrentToolParameter?.SetValueOf(motorConfigurationContainer.MotorStilStandCurrent);
                    this.MotorMaxCurrentToolParameter?.SetValueOf(motorConfigurationContainer.MotorMaxCurrent);

                    this.MotorStilStandCurrentToolParameter?.SetValueOf(motorConfigurationContainer.MotorStilStandCurrent);
                    this.MotorVoltageToolParameter?.SetValueOf(motorConfigurationContainer.MotorRatedVoltage);
                    this.MotorMaxRevolutionsToolParameter?.SetValueOf(motorConfigurationContainer.MotorMaxRevolutions);
                    this.MotorRatedVelocityToolParameter?.SetValueOf(motorConfigurationContainer.MotorRatedVelocity);
                    this.MotorTorqueConstantToolParameter?.SetValueOf(motorConfigurationContainer.MotorTorqueConstant);
                    this.MotorResistanceToolParameter?.SetValueOf(motorConfigurationContainer.MotorResistance);
                    this.MotorInductanceToolParameter?.SetValueOf(motorConfigurationContainer.MotorInductance);
                    // Rotor inertia is read as a double through GetAs and written with SetAs,
                    // instead of being copied as a value container like its neighbours.
                    this.MotorRotorInertiaToolParameter.SetAs(motorConfigurationContainer.MotorRotorInertia.GetAs<double>());
                    this.MotorPolePairsToolParameter?.SetValueOf(motorConfigurationContainer.MotorPolePairs);
                    this.MotorTypeToolParameter?.SetValueOf(motorConfigurationContainer.MotorType);

                    // The brake delay time is derived from the whole container by
                    // SetBrakeDelayTime rather than copied from a single value.
                    this.SetBrakeDelayTime(motorConfigurationContainer);

                    this.MotorI2TTimeUser?.SetValueOf(motorConfigurationContainer.MotorI2TTimeUser);
                    // The encoder protocol has to be written before the zero-angle and temperature
                    // checks below, because those compare the parameter's current value, not the
                    // container's.
                    this.MotorEncoderProtocolToolParameter?.SetValueOf(motorConfigurationContainer.MotorEncoderProtocol);

                    this.MotorTemperatureSensorTypToolParameter?.SetValueOf(motorConfigurationContainer.MotorTemperatureSensorTyp);
                    this.TemperatureSensorCharacteristicToolParameter?.SetValueOf(motorConfigurationContainer.MotorTemperatureSensorCharacteristic);

                    // Applying a motor always resets the gear factor to 1.
                    this.GearFactorToolParameter?.SetAs(1);
                    this.MotorEncoderTypeInternalParameter?.SetValueOf(motorConfigurationContainer.MotorEncoderType);
                    // Multiturn support, and further down "encoder is always referenced", are both
                    // set from the same HasMotorMultiTurnEncoder result.
                    this.MultiturnSupportToolParameter?.SetAs(this.HasMotorMultiTurnEncoder(motorConfigurationContainer));

                    this.MotorCableLengthToolParameter?.SetValueOf(motorConfigurationContainer.MotorCableLength);
                    // Pure open loop is the inverse of HasMotorEncoder: a motor without an encoder
                    // yields true.
                    this.PureOpenLoopToolParameter?.SetAs(!this.HasMotorEncoder(motorConfigurationContainer));
                    // The Id setpoint copies the rated current parameter written above, so this
                    // line must stay after the rated current write.
                    this.IdSetpointParameter?.SetValueOf(this.MotorRatedCurrentToolParameter);

                    // Zero-angle mode follows two rules. No encoder with a protocol equal to the
                    // none entry gives the never mode, and an encoder with any other protocol
                    // gives the automatic mode. In the two mixed cases the mode is left as it was.
                    if (this.HasMotorEncoder(motorConfigurationContainer) == false)
                    {
                        if (object.Equals(this.MotorEncoderProtocolToolParameter.GetAs<EnumEntry>(), this.EncoderProtocolEnccNoneEnumEntry))
                        {
                            this.MotorZeroAngleLocationParameter?.SetAs(this.ZadModeNeverEnumEntry);
                        }
                    }
                    //if configure a real encoder and have set before encoder none we need to set the ZAD mode back
                    else if (object.Equals(this.MotorEncoderProtocolToolParameter.GetAs<EnumEntry>(), this.EncoderProtocolEnccNoneEnumEntry) == false)
                    {
                        this.MotorZeroAngleLocationParameter?.SetAs(this.ZadModeAutomaticEnumEntry);
                    }

                    // For a user-defined motor whose protocol parameter equals the EnDat22 entry,
                    // the temperature sensor characteristic written above from the container is
                    // overwritten with 1.
                    if (object.Equals(this.MotorEncoderProtocolToolParameter.GetAs<EnumEntry>(), this.EncoderProtocolEnDat22EnumEntry) && motorConfigurationContainer.Motor.IsUserDefinedMotor)
                    {
                        this.TemperatureSensorCharacteristicToolParameter?.SetAs(1);
                    }

                    this.EncoderIsAlwaysReferencedToolParameter?.SetAs(this.HasMotorMultiTurnEncoder(motorConfigurationContainer));
                    // The mounting kit is re-selected only when an axis is configured.
                    // ApplySuitableMountingKitIfPossible returns whether the mounting kit
                    // container changed, and the kit change event is raised only in that case.
                    bool mountingKitContainerChanged = false;
                    if (this.AxisConfigurationContainer?.Axis != null)
                    {
                        mountingKitContainerChanged = this.ApplySuitableMountingKitIfPossible(
                            motorConfigurationContainer.Motor,
                            this.AxisConfigurationContainer?.Axis);
                    }

                    if (mountingKitContainerChanged)
                    {
                        // An empty property name in PropertyChangedEventArgs conventionally
                        // signals that any property of the sender may have changed.
                        this.OnMountigKitChangedInternal(this, new PropertyChangedEventArgs(string.Empty));
                    }

                    // The cached motor container is disposed and cleared only after every value
                    // has been taken from the passed container, so the cached object is not used
                    // again through this field.
                    this._motorConfigurationContainer?.Dispose();
                    this._motorConfigurationContainer = null;
                    if (handleApplyingComponentsFlag)
                    {
                        this.Logic.FormulasManager?.EnableFormulas(formulasDisableToken);
                    }
                }

                this.IsInApplyMotorConfigurationContainerInternal = false;

                // With reportChange false, only the motor change event is skipped;
                // ApplyDeviceConfigured and the callback still run.
                if (reportChange)
                {
                    IMotorConfigurationContainer dummy = this.MotorConfigurationContainer;
                    this.OnMotorChangedInternal(this, new PropertyChangedEventArgs(string.Empty));
                }

                // Runs whether or not a motor was applied; the mounting kit apply passes false
                // here instead of true.
                this.ApplyDeviceConfigured(true);

                // The callback runs on the worker thread while issue reporting is still suspended
                // and IsApplyingComponent is still set.
                finishedCallback?.Invoke();
                this.Logic?.DataIssueManager?.EnableIssueReporting(disableIssueToken);

                if (handleApplyingComponentsFlag)
                {
                    this.IsApplyingComponent = false;
                }

                // Cleared as the last step, after issue reporting has been resumed.
                this.IsInApplyMotorConfigurationContainer = false;
            });
        }

        /// <summary>
        /// Tests the drive component configuration if any component is not configured.
        /// </summary>
        /// <returns>Returns <c>true</c> if no component is configured, otherwise <c>false</c>.</returns>
        public bool NoDriveComponentConfigured()
        {
            // Returns true only when motor, axis and mounting kit are all absent and every gear
            // stage is either absent or has Id 6. For example, all three null, gear 1 with Id 6
            // and gears 2 and 3 null gives true, while any gear with another Id gives false. The
            // gear check uses Id, whereas the apply methods write IdentificationId.
            return
                this.MotorConfigurationContainer?.Motor == null && this.AxisConfigurationContainer?.Axis == null &&
                this.MountingKitConfigurationContainer?.MountingKit == null &&
                (this.Gear1ConfigurationContainer?.Gear == null || this.Gear1ConfigurationContainer?.Gear?.Id == 6) &&
                (this.Gear2ConfigurationContainer?.Gear == null || this.Gear2ConfigurationContainer?.Gear?.Id == 6) &&
                (this.Gear3ConfigurationContainer?.Gear == null || this.Gear3ConfigurationContainer?.Gear?.Id == 6);
        }


        /// <summary>
        /// Gets the field bus of the drive based on the type code.
        /// </summary>
        /// <returns>The field bus protocol supported by the drive.</returns>
        public FieldBus GetFieldBus()
        {
            // None is returned when there is no servo drive, no type code, or none of the three
            // markers occurs in it.
            FieldBus result = FieldBus.None;
            string typeCode = this.ServoDriveConfigurationContainer?.ServoDrive?.TypeCode;
            if (typeCode != null)
            {
                // Markers are tested in the order -EC, -EP, -PN and the first match wins, so a
                // type code containing both "-EC" and "-PN" yields EthernetCAT. string.Contains is
                // ordinal and case-sensitive, so "-ec" matches nothing.
                if (typeCode.Contains("-EC"))
                {
                    result = FieldBus.EthernetCAT;
                }
                else if (typeCode.Contains("-EP"))
                {
                    result = FieldBus.EthernetIP;
                }
                else if (typeCode.Contains("-PN"))
                {
                    result = FieldBus.Profinet;
                }
            }

            return result;
        }

        /// <summary>Applies the gear1 configuration container asynchronous.</summary>
        /// <param name="container">The gear1 configuration container.</param>
        /// <param name="finishedCallback">The finished callback.</param>
        public async Task ApplyGear1ConfigurationContainerAsync(IGearConfigurationContainer container, Action finishedCallback = null)
        {
            // Unlike the gear 2 variant, gear 1 always sets and clears IsApplyingComponent, always
            // disables formulas and always raises its change event.
            this.IsApplyingComponent = true;
            this.IsInApplyGear1ConfigurationContainer = true;
            this.IsInApplyGear1ConfigurationContainerInternal = true;
            DisableStateToken disableIssueToken = new DisableStateToken();
            this.Logic?.DataIssueManager?.DisableIssueReporting(disableIssueToken);

            await Task.Run(() =>
            {
                // Formulas are disabled even when the container or gear is null, because the gear
                // train and mounting kit steps below run in every case.
                DisableStateToken formulasDisableToken = new DisableStateToken();
                this.Logic.FormulasManager?.DisableFormulas(formulasDisableToken);

                if (container != null && container.Gear != null)
                {
                    this.Gear1IdToolParameter?.SetAs(container.Gear.IdentificationId);
                    this.Gear1IdentCodeToolParameter?.SetAs(container.Gear.IdentCode);
                    // Gears with identification id 10 take numerator and denominator from the
                    // container's value containers; all other gears use the gear's own values cast
                    // to long. If those values are fractional, the cast truncates toward zero, so
                    // 2.9 becomes 2.
                    if (container.Gear.IdentificationId != 10)
                    {
                        this.Gear1NumeratorToolParameter?.SetAs((long)container.Gear.Numerator);
                        this.Gear1DenominatorToolParameter?.SetAs((long)container.Gear.Denominator);
                    }
                    else
                    {
                        this.Gear1NumeratorToolParameter?.SetValueOf(container.GearNumeratorConfigValueContainer);
                        this.Gear1DenominatorToolParameter?.SetValueOf(container.GearDenominatorConfigValueContainer);
                    }

                    // The cached container is disposed only when a gear was applied; with a null
                    // container the cache is kept.
                    this._gear1ConfigurationContainer?.Dispose();
                    this._gear1ConfigurationContainer = null;
                }

                this.IsInApplyGear1ConfigurationContainerInternal = false;
                IGearConfigurationContainer dummy = this.Gear1ConfigurationContainer;

                // The change event is raised after the internal flag is cleared and before the
                // gear train is rebuilt.
                this.OnGear1ChangedInternal(this, new PropertyChangedEventArgs(string.Empty));

                // ApplyGearTrain runs after every gear 1 apply, even when no gear parameter was
                // written.
                this.ApplyGearTrain();

                bool mountingKitContainerChanged = false;
                // The mounting kit is re-selected after the gear train, only when both a motor and
                // an axis are configured. Unlike the motor apply, the motor is taken from the
                // current container, not from an argument.
                if (this.MotorConfigurationContainer?.Motor != null)
                {
                    if (this.AxisConfigurationContainer?.Axis != null)
                    {
                        mountingKitContainerChanged = this.ApplySuitableMountingKitIfPossible(
                            this.MotorConfigurationContainer?.Motor,
                            this.AxisConfigurationContainer?.Axis);
                    }
                }

                if (mountingKitContainerChanged)
                {
                    this.OnMountigKitChangedInternal(this, new PropertyChangedEventArgs(string.Empty));
                }

                // Formulas are re-enabled before the callback runs, so the callback sees them
                // active; issue reporting is resumed only after the callback.
                this.Logic?.FormulasManager?.EnableFormulas(formulasDisableToken);

                finishedCallback?.Invoke();
                this.Logic?.DataIssueManager?.EnableIssueReporting(disableIssueToken);
                this.IsApplyingComponent = false;
                this.IsInApplyGear1ConfigurationContainer = false;
            });
        }

        /// <summary>Applies the gear2 configuration container asynchronous.</summary>
        /// <param name="container">The gear2 configuration container.</param>
        /// <param name="finishedCallback">The finished callback.</param>
        /// <param name="reportChange">if set to <c>true</c> [report change].</param>
        public async Task ApplyGear2ConfigurationContainerAsync(IGearConfigurationContainer container, Action finishedCallback = null, bool reportChange = true, bool handleApplyingComponentsFlag = true)
        {
            // Gear 2 adds reportChange and handleApplyingComponentsFlag; with the latter false,
            // formulas and IsApplyingComponent are left to the caller.
            if (handleApplyingComponentsFlag)
            {
                this.IsApplyingComponent = true;
            }

            this.IsInApplyGear2ConfigurationContainer = true;
            this.IsInApplyGear2ConfigurationContainerInternal = true;
            DisableStateToken disableIssueToken = new DisableStateToken();
            this.Logic?.DataIssueManager?.DisableIssueReporting(disableIssueToken);

            await Task.Run(() =>
            {
                DisableStateToken formulasDisableToken = new DisableStateToken();
                if (handleApplyingComponentsFlag)
                {
                    this.Logic?.FormulasManager?.DisableFormulas(formulasDisableToken);
                }

                if (container != null && container.Gear != null)
                {
                    this.Gear2IdToolParameter?.SetAs(container.Gear.IdentificationId);
                    this.Gear2IdentCodeToolParameter?.SetAs(container.Gear.IdentCode);
                    // Same id-10 rule as gear 1: value containers for id 10, otherwise the gear's
                    // own values cast to long.
                    if (container.Gear.IdentificationId != 10)
                    {
                        this.Gear2NumeratorToolParameter?.SetAs((long)container.Gear.Numerator);
                        this.Gear2DenominatorToolParameter?.SetAs((long)container.Gear.Denominator);
                    }
                    else
                    {
                        this.Gear2NumeratorToolParameter?.SetValueOf(container.GearNumeratorConfigValueContainer);
                        this.Gear2DenominatorToolParameter?.SetValueOf(container.GearDenominatorConfigValueContainer);
                    }

                    this.Gear2ConfigurationContainer.Gear = container.Gear;
                    this._gear2ConfigurationContainer?.Dispose();
                    this._gear2ConfigurationContainer = null;
                }

                this.IsInApplyGear2ConfigurationContainerInternal = false;
                // With reportChange false the gear 2 change event is skipped, yet the gear train
                // and mounting kit steps still run.
                if (reportChange)
                {
                    IGearConfigurationContainer dummy = this.Gear2ConfigurationContainer;
                    this.OnGear2ChangedInternal(this, new PropertyChangedEventArgs(string.Empty));
                }

                this.ApplyGearTrain();

                bool mountingKitContainerChanged = false;
                if (this.MotorConfigurationContainer?.Motor != null)
                {
                    if (this.AxisConfigurationContainer?.Axis != null)
                    {
                        mountingKitContainerChanged = this.ApplySuitableMountingKitIfPossible(
                            this.MotorConfigurationContainer?.Motor,
                            this.AxisConfigurationContainer?.Axis);
                    }
                }

                if (mountingKitContainerChanged)
                {
                    this.OnMountigKitChangedInternal(this, new PropertyChangedEventArgs(string.Empty));
                }

                // The formulas token is only used for re-enabling when it was also used for
                // disabling above, keeping each suspension paired with its own lift.
                if (handleApplyingComponentsFlag)
                {
                    this.Logic?.FormulasManager?.EnableFormulas(formulasDisableToken);
                }

                finishedCallback?.Invoke();
                this.Logic?.DataIssueManager?.EnableIssueReporting(disableIssueToken);
                if (handleApplyingComponentsFlag)
                {
                    this.IsApplyingComponent = false;
                }

                this.IsInApplyGear2ConfigurationContainer = false;
            });
        }

        /// <summary>Applies the gear3 configuration container asynchronous.</summary>
        /// <param name="container">The gear3 configuration container.</param>
        /// <param name="finishedCallback">The finished callback.</param>
        public async Task ApplyGear3ConfigurationContainerAsync(IGearConfigurationContainer container, Action finishedCallback = null)
        {
            // Gear 3 follows the gear 1 flow: the flags, the formula suspension and the change
            // event are all unconditional.
            this.IsApplyingComponent = true;
            this.IsInApplyGear3ConfigurationContainer = true;
            this.IsInApplyGear3ConfigurationContainerInternal = true;
            DisableStateToken disableIssueToken = new DisableStateToken();
            this.Logic?.DataIssueManager?.DisableIssueReporting(disableIssueToken);

            await Task.Run(() =>
            {
                DisableStateToken formulasDisableToken = new DisableStateToken();
                this.Logic?.FormulasManager?.DisableFormulas(formulasDisableToken);

                if (container != null && container.Gear != null)
                {
                    this.Gear3IdToolParameter?.SetAs(container.Gear.IdentificationId);
                    this.Gear3IdentCodeToolParameter?.SetAs(container.Gear.IdentCode);
                    // Same id-10 rule as the other gear stages.
                    if (container.Gear.IdentificationId != 10)
                    {
                        this.Gear3NumeratorToolParameter?.SetAs((long)container.Gear.Numerator);
                        this.Gear3DenominatorToolParameter?.SetAs((long)container.Gear.Denominator);
                    }
                    else
                    {
                        this.Gear3NumeratorToolParameter?.SetValueOf(container.GearNumeratorConfigValueContainer);
                        this.Gear3DenominatorToolParameter?.SetValueOf(container.GearDenominatorConfigValueContainer);
                    }

                    this._gear3ConfigurationContainer?.Dispose();
                    this._gear3ConfigurationContainer = null;
                }

                this.IsInApplyGear3ConfigurationContainerInternal = false;
                IGearConfigurationContainer dummy = this.Gear3ConfigurationContainer;

                this.OnGear3ChangedInternal(this, new PropertyChangedEventArgs(string.Empty));

                // The gear train and mounting kit are updated after the gear 3 change event, as
                // for the other stages.
                this.ApplyGearTrain();

                bool mountingKitContainerChanged = false;
                if (this.MotorConfigurationContainer?.Motor != null)
                {
                    if (this.AxisConfigurationContainer?.Axis != null)
                    {
                        mountingKitContainerChanged = this.ApplySuitableMountingKitIfPossible(
                            this.MotorConfigurationContainer?.Motor,
                            this.AxisConfigurationContainer?.Axis);
                    }
                }

                if (mountingKitContainerChanged)
                {
                    this.OnMountigKitChangedInternal(this, new PropertyChangedEventArgs(string.Empty));
                }

                this.Logic?.FormulasManager?.EnableFormulas(formulasDisableToken);

                finishedCallback?.Invoke();
                this.Logic?.DataIssueManager?.EnableIssueReporting(disableIssueToken);
                this.IsApplyingComponent = false;
                this.IsInApplyGear3ConfigurationContainer = false;
            });
        }

        /// <summary>
        /// Applies the mounting kit configuration container.
        /// </summary>
        /// <param name="container">The mounting kit configuration container.</param>
        /// <param name="finishedCallback">Action which is called if the task came to an end.</param>
        /// <param name="reportChange">if set to <c>true</c> [report change].</param>
        public async Task ApplyMountingKitConfigurationContainerAsync(IMountingKitConfigurationContainer container, Action finishedCallback = null, bool reportChange = true, bool handleApplyingComponentsFlag = true)
        {
            // The mounting kit apply takes the same optional flags as the motor apply but writes
            // only the id, ident code and inertia.
            if (handleApplyingComponentsFlag)
            {
                this.IsApplyingComponent = true;
            }

            this.IsInApplyMountingKitConfigurationContainer = true;
            this.IsInApplyMountingKitConfigurationContainerInternal = true;
            DisableStateToken disableIssueToken = new DisableStateToken();
            this.Logic?.DataIssueManager?.DisableIssueReporting(disableIssueToken);

            // The await uses ConfigureAwait(false); since nothing follows it in this method,
            // completion does not have to return to the caller's synchronization context.
            await Task.Run(() =>
            {
                // With no mounting kit in the container, nothing is written and formulas stay
                // untouched, yet the event, ApplyDeviceConfigured(false) and the callback still
                // run.
                if (container?.MountingKit != null)
                {
                    DisableStateToken formulasDisableToken = new DisableStateToken();
                    if (handleApplyingComponentsFlag)
                    {
                        this.Logic.FormulasManager?.DisableFormulas(formulasDisableToken);
                    }

                    // These three writes use plain member access, so the id, ident code and
                    // inertia parameters must already exist when a kit is applied.
                    this.MountingKitIdToolParameter.SetAs(container.MountingKit.Id);
                    this.MountingKitIdentcodeToolParameter.SetAs(container.MountingKit.IdentCode);
                    // Inertia is copied from the container's inertia value container, not taken
                    // from the kit object.
                    this.MountingKitInertiaToolParameter.SetValueOf(container.MountingKitInertiaContainer);

                    this._mountingKitConfigurationContainer?.Dispose();
                    this._mountingKitConfigurationContainer = null;
                    if (handleApplyingComponentsFlag)
                    {
                        this.Logic.FormulasManager?.EnableFormulas(formulasDisableToken);
                    }
                }

                this.IsInApplyMountingKitConfigurationContainerInternal = false;

                // This is the same event the motor and gear applies raise when
                // ApplySuitableMountingKitIfPossible reports a change.
                if (reportChange)
                {
                    IMountingKitConfigurationContainer dummy = this.MountingKitConfigurationContainer;

                    this.OnMountigKitChangedInternal(this, new PropertyChangedEventArgs(string.Empty));
                }

                // Passes false where the motor apply passes true.
                this.ApplyDeviceConfigured(false);

                finishedCallback?.Invoke();
                this.Logic?.DataIssueManager?.EnableIssueReporting(disableIssueToken);
                if (handleApplyingComponentsFlag)
                {
                    this.IsApplyingComponent = false;
                }

                this.IsInApplyMountingKitConfigurationContainer = false;
            }).ConfigureAwait(continueOnCapturedContext: false);
        }
    }
}
