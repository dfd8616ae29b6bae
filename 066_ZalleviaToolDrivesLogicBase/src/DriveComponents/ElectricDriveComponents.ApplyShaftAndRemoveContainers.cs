/*
 * Removes motor, axis and gear configurations from an electric drive, applies a connection shaft
 * configuration, and recomputes the values that depend on them. Every public method follows the
 * same sequence. It raises its applying flags and disables issue reporting with a token. On a
 * thread-pool task it disables formulas, writes or resets parameters, disposes the cached
 * container, re-enables formulas and clears its Internal flag. It then reads the container
 * property, raises the changed event, recomputes (ApplyDeviceConfigured or ApplyGearTrain),
 * invokes the callback, re-enables issue reporting and clears the remaining flags. Axis removal
 * calls the motor, gear 2 and mounting kit removals synchronously with reportChange and
 * handleApplyingComponentsFlag set to false, and raises their change events itself afterwards.
 * ApplyUnitUpdate and ApplyWorkingStrokeUpdate ask the user through the Messenger before resetting
 * dependent values, except on the first call or a forced reset.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using Zallevia.Tool.Drives.CommonLibBase;
using Zallevia.Tool.Drives.CommonLibBase.DriveComponents;
using Zallevia.Tool.Drives.CommonLibBase.DriveComponents.Configuration;
using Zallevia.Tool.Drives.CommonLibBase.DriveComponents.LocalConfiguration;
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.Drives.CommonLibBase.ParameterName;
using Zallevia.Tool.Drives.CommonLibBase.ParameterValue;
using Zallevia.Tool.Drives.Interfaces;
using Zallevia.Tool.Drives.Interfaces.Configuration;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Logic.DriveComponents;
using Zallevia.Tool.Drives.Interfaces.Logic.ImgEngProject.Loader;
using Zallevia.Tool.Drives.Interfaces.Logic.ImgEngProject.Saver;
using Zallevia.Tool.Drives.Interfaces.Logic.Parameters;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Drives.LogicBase;

using Zallevia.Tool.ImgEngDataContract;
using Zallevia.Tool.TraceSystem.Interfaces;
using Zallevia.Tool.TraceSystem.LogicBase;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

using Newtonsoft.Json;

namespace Zallevia.Tool.Drives.LogicBase.DriveComponents
{
    /// <summary>
    /// Specialized ElectricDriveComponents class for electric drives.
    /// </summary>
    public abstract partial class ElectricDriveComponents : DriveComponents, IElectricDriveComponents
    {
        /// <inheritdoc />
        public async Task ApplyConnectionShaftConfigurationContainerAsync(IConnectionShaftConfigurationContainer container, Action finishedCallback = null)
        {
            // The flags are raised before the background task starts, so they are already set
            // while the work runs; the Internal flag is cleared partway through the task, before
            // the change is reported, while the other two stay set until the very end.
            IsApplyingComponent = true;
            IsInApplyConnectionShaftConfigurationContainer = true;
            IsInApplyConnectionShaftConfigurationContainerInternal = true;
            // The same token instance is handed to EnableIssueReporting at the end of the task, so
            // issue reporting stays off for the whole apply, including the finished callback.
            var disableIssueToken = new DisableStateToken();
            Logic?.DataIssueManager?.DisableIssueReporting(disableIssueToken);
            // The awaiting caller resumes only after the callback has run and the flags have been
            // cleared inside this task.
            await Task.Run(() =>
            {
                // A null container, or one without a mounting kit, skips all parameter writes, but
                // the change is still reported and the device configuration is still recomputed
                // below.
                if (container?.MountingKit != null)
                {
                    // Formulas are disabled around the three shaft parameter writes and re-enabled
                    // with this same token once the cached container has been dropped.
                    var disableFormulasToken = new DisableStateToken();
                    Logic.FormulasManager?.DisableFormulas(disableFormulasToken);
                    ConnectionShaftIdToolParameter.SetAs(container.MountingKit.Id);
                    ConnectionShaftIdentcodeToolParameter.SetAs(container.MountingKit.IdentCode);
                    ConnectionShaftLengthToolParameter.SetValueOf(container.LengthConfigValueContainer);
                    // Disposing and nulling the field means the property read below no longer
                    // finds this old instance in the field.
                    _connectionShaftConfigurationContainer?.Dispose();
                    _connectionShaftConfigurationContainer = null;
                    Logic.FormulasManager?.EnableFormulas(disableFormulasToken);
                }
                // The Internal flag is cleared before the property read and the change event,
                // while IsInApplyConnectionShaftConfigurationContainer stays true until after the
                // callback.
                IsInApplyConnectionShaftConfigurationContainerInternal = false;
                // The returned value is discarded; only the act of reading the property is wanted
                // here.
                var dummy = ConnectionShaftConfigurationContainer; //report change to parameter
                OnConnectionShaftChangedInternal(this, new PropertyChangedEventArgs(string.Empty));
                // With motorChanged left false, a closed loop computation happens only when axis,
                // motor and mounting kit ids all differ from their defaults.
                ApplyDeviceConfigured();
                // The callback runs while issue reporting is still disabled and
                // IsApplyingComponent is still true.
                finishedCallback?.Invoke();
                Logic?.DataIssueManager?.EnableIssueReporting(disableIssueToken);
                IsApplyingComponent = false;
                IsInApplyConnectionShaftConfigurationContainer = false;
            });
        }

        /// <summary>
        /// Recalculates the gear train parameters when gear changes.
        /// </summary>
        private void ApplyGearTrain()
        {
            // The three stage ratios are multiplied into one fraction; for example stages 3/1, 2/1
            // and 1/4 give num 6 and den 4, which are then handed to ReduceFraction before the
            // train parameters are written.
            var num = Gear1NumeratorToolParameter.GetAs<int>() * Gear2NumeratorToolParameter.GetAs<int>() * Gear3NumeratorToolParameter.GetAs<int>();
            var den = Gear1DenominatorToolParameter.GetAs<int>() * Gear2DenominatorToolParameter.GetAs<int>() * Gear3DenominatorToolParameter.GetAs<int>();
            MathHelper.ReduceFraction(num, den, out int reduceNum, out int reduceDen);
            GearTrainNumeratorToolParameter.SetAs(reduceNum);
            GearTrainDenominatorToolParameter.SetAs(reduceDen);
            // Every gear change therefore also refreshes the filter time, the configured flag and,
            // when applicable, the closed loop values.
            ApplyDeviceConfigured();
        }

        /// <summary>
        /// Updates the user unit tool parameter, resets the software limits if unit changed.
        /// If the callback is set the reset is done in the callback (due to the distance dependency).
        /// </summary>
        /// <param name="userUnitConfigValueContainer">The new user unit.</param>
        /// <param name="callbackBeforeReset">The callback before reset.</param>
        /// <param name="callbackAfterReset">The callback after the reset.</param>
        private void ApplyUnitUpdate(IConfigValueContainer userUnitConfigValueContainer, Action<bool> callbackBeforeReset, Action<bool> callbackAfterReset)
        {
            // If the current value is not an EnumEntry, the cast yields null, so any non-null new
            // unit counts as a change.
            bool valueChanged = !Equals(UserUnitToolParameter.ObjectValue as EnumEntry, userUnitConfigValueContainer.GetAs<EnumEntry>());
            if (valueChanged)
            {
                UserUnitToolParameter.SetValueOf(userUnitConfigValueContainer);
            }

            // The first call after _initialUserUnitAutoReset is set resets distance, speed,
            // acceleration and jerk without asking, even if the unit is unchanged, and passes true
            // to both callbacks; clearing the flag makes later calls ask instead.
            if (_initialUserUnitAutoReset)
            {
                _initialUserUnitAutoReset = false;
                // The before callback always runs ahead of the reset and the after callback after
                // it, in both the automatic and the question path.
                callbackBeforeReset?.Invoke(true);
                Logic.ResetDistanceSpeedAccelerationJerkParameters();
                callbackAfterReset?.Invoke(true);
                return;
            }

            // The question is sent only when the unit actually changed; the answer b is forwarded
            // to both callbacks, and the reset runs only when b is true.
            if (valueChanged)
            {
                Messenger.SendRequest(MessageTypeDefines.AskUserForResetAllDistanceBasedValuesByUserUnitChangedQuestion, new Sdk.Messenger.Interfaces.RequestMessageArgs<bool>(b =>
                {
                    callbackBeforeReset?.Invoke(b);
                    if (b)
                    {
                        Logic.ResetDistanceSpeedAccelerationJerkParameters();
                    }
                    callbackAfterReset?.Invoke(b);
                }, dialogTitle: nameof(MessageTypeDefines.AskUserForResetAllDistanceBasedValuesByUserUnitChangedQuestion)), $"{nameof(ApplyUnitUpdate)}");
            }
            else
            {
                // Unit unchanged and not the first call: both callbacks still run, with false, and
                // nothing is reset.
                callbackBeforeReset?.Invoke(false);
                callbackAfterReset?.Invoke(false);
            }
        }

        /// <summary>
        /// Updates the working stroke tool parameter, resets the software limits if value changed.
        /// If the callback is set the reset is done in the callback (due to the distance dependency).
        /// </summary>
        /// <param name="workingStrokeConfigValueContainer">The new working stroke.</param>
        /// <param name="unitWasReseted">indicates that a reset on distance, speed, accelertion and jerk was performed, that unit changed.</param>
        /// <param name="callback">The callback.</param>
        private void ApplyWorkingStrokeUpdate(IConfigValueContainer workingStrokeConfigValueContainer, bool unitWasReseted, Action<bool> callback)
        {
            // object.Equals on ObjectValue compares boxed values by value, so writing the same
            // number again does not count as a change.
            bool valueChanged = !Equals(WorkingStrokeToolParameter.ObjectValue, workingStrokeConfigValueContainer.ObjectValue);
            if (valueChanged)
            {
                WorkingStrokeToolParameter.SetValueOf(workingStrokeConfigValueContainer);
            }

            // A preceding unit reset or the first call resets the software limits without asking
            // and reports true, whether or not the stroke changed.
            if (_initialWorkingStrokeAutoReset || unitWasReseted)
            {
                _initialWorkingStrokeAutoReset = false;
                ResetSoftwareLimits();
                callback?.Invoke(true);
                return;
            }

            // Only a real change asks the user; the limits are reset only on a yes, and the answer
            // is passed on to the callback either way.
            if (valueChanged)
            {
                Messenger.SendRequest(MessageTypeDefines.AskUserForSoftwareLimitsChangedQuestion, new Sdk.Messenger.Interfaces.RequestMessageArgs<bool>(b =>
                {
                    if (b)
                    {
                        ResetSoftwareLimits();
                    }
                    callback?.Invoke(b);
                }, dialogTitle: nameof(MessageTypeDefines.AskUserForSoftwareLimitsChangedQuestion)), $"{nameof(ApplyWorkingStrokeUpdate)}");
            }
            else
            {
                // Unchanged stroke and no forced reset: the callback gets false and the limits are
                // kept.
                callback?.Invoke(false);
            }
        }

        /// <summary>
        /// Changes the device condition to "not configured" or to "configured".
        /// </summary>
        /// <param name="motorChanged">if set to <c>true</c> the motor has changed.</param>
        public void ApplyDeviceConfigured(bool motorChanged = false)
        {
            // A parameter counts as set when its value differs from its default; a null parameter
            // compares null with null and therefore counts as not set.
            bool isMotorIdValid = !Equals(MotorIdToolParameter?.ObjectValue, MotorIdToolParameter?.ObjectDefault);
            bool isDeviceConfigured = !Equals(AxisIdToolParameter?.ObjectValue, AxisIdToolParameter?.ObjectDefault) && isMotorIdValid && !Equals(MountingKitIdToolParameter?.ObjectValue, MountingKitIdToolParameter?.ObjectDefault);

            // The velocity filter time constant is reset to DefaultFilterTime on every call,
            // whatever the configuration state.
            float timeConstantVelocityFilter = ElectricDriveLogic.DefaultFilterTime;
            TimeConstantVelocityFilterToolParameter?.SetAs(timeConstantVelocityFilter);

            //compute closed loop values only if device is configured or motor device is changed
            if (isDeviceConfigured)
            {
                // A fully configured device (axis, motor and mounting kit all set) uses the
                // Initial simulation type, regardless of motorChanged.
                ComputeClosedLoop(Interfaces.Configuration.SimulationType.Initial);
            }
            else if (isMotorIdValid && motorChanged)
            {
                // Without a complete device, a valid motor that has just changed triggers the
                // Motor simulation; any other case computes nothing but still writes the
                // configured flag below.
                ComputeClosedLoop(Interfaces.Configuration.SimulationType.Motor);
            }
            IsDeviceConfiguredToolParameter?.SetAs(isDeviceConfigured);
        }

        /// <summary>
        /// Computes the closed loop parameters.
        /// </summary>
        /// <param name="simulationType">Type of the simulation.</param>
        private void ComputeClosedLoop(Interfaces.Configuration.SimulationType simulationType)
        {
            // SimulationArgs is changed in place on the shared object, so these three settings
            // persist on it; when it is null no closed loop calculation takes place.
            var simulationArgs = ElectricDriveLogic.SimulationArgs;
            if (simulationArgs != null)
            {
                simulationArgs.ClosedLoopAdjustment = 50;
                simulationArgs.SimulationType = simulationType;
                simulationArgs.OverrideClosedLoopSetValues = true;
                ElectricDriveLogic.CalculateClosedLoop(simulationArgs);
            }
        }

        /// <inheritdoc />
        public async Task RemoveMotorConfigurationContainerAsync(Action finishedCallback, bool reportChange = true, bool handleApplyingComponentsFlag = true)
        {
            // Passing false lets a caller such as RemoveAxisConfigurationContainerAsync keep
            // IsApplyingComponent set across this nested removal; unlike the gear 2 removal,
            // formulas are disabled here in either case.
            if (handleApplyingComponentsFlag)
            {
                IsApplyingComponent = true;
            }
            IsInApplyMotorConfigurationContainer = true;
            IsInApplyMotorConfigurationContainerInternal = true;
            var disableIssueToken = new DisableStateToken();
            // Unlike the connection shaft apply, Logic itself is not null-checked here.
            Logic.DataIssueManager?.DisableIssueReporting(disableIssueToken);
            await Task.Run(() =>
            {
                var disableFormulasToken = new DisableStateToken();
                Logic.FormulasManager?.DisableFormulas(disableFormulasToken);

                // reset all params of motor

                MotorIdToolParameter.SetAs(MotorIdToolParameter.ObjectDefault);
                // Each motor parameter is set to its own default; MotorIdToolParameter at its
                // default is what ApplyDeviceConfigured treats as no motor.
                MotorIdentCodeToolParameter.SetAs(MotorIdentCodeToolParameter.ObjectDefault);
                MotorRatedCurrentToolParameter.SetAs(MotorRatedCurrentToolParameter.ObjectDefault);
                MotorMaxCurrentToolParameter.SetAs(MotorMaxCurrentToolParameter.ObjectDefault);
                MotorStilStandCurrentToolParameter.SetAs(MotorStilStandCurrentToolParameter.ObjectDefault);
                MotorVoltageToolParameter.SetAs(MotorVoltageToolParameter.ObjectDefault);
                MotorMaxRevolutionsToolParameter.SetAs(MotorMaxRevolutionsToolParameter.ObjectDefault);
                MotorRatedVelocityToolParameter.SetAs(MotorRatedVelocityToolParameter.ObjectDefault);
                MotorTorqueConstantToolParameter.SetAs(MotorTorqueConstantToolParameter.ObjectDefault);
                MotorResistanceToolParameter.SetAs(MotorResistanceToolParameter.ObjectDefault);
                MotorInductanceToolParameter.SetAs(MotorInductanceToolParameter.ObjectDefault);
                MotorRotorInertiaToolParameter.SetAs(MotorRotorInertiaToolParameter.ObjectDefault);
                MotorPolePairsToolParameter.SetAs(MotorPolePairsToolParameter.ObjectDefault);
                MotorEncoderProtocolToolParameter.SetAs(MotorEncoderProtocolToolParameter.ObjectDefault);
                IsBrakeAvailableToolParameter.SetAs(IsBrakeAvailableToolParameter.ObjectDefault);
                MotorTemperatureSensorTypToolParameter.SetAs(MotorTemperatureSensorTypToolParameter.ObjectDefault);
                TemperatureSensorCharacteristicToolParameter.SetAs(TemperatureSensorCharacteristicToolParameter.ObjectDefault);
                MotorBrakeOneClosingDelayTimeToolParameter.SetAs(MotorBrakeOneClosingDelayTimeToolParameter.ObjectDefault);
                MotorBrakeOneOpeningDelayTimeToolParameter.SetAs(MotorBrakeOneOpeningDelayTimeToolParameter.ObjectDefault);
                MotorEncoderTypeInternalParameter.SetAs(MotorEncoderTypeInternalParameter.ObjectDefault);
                MotorEMKConstantInternalParameter.SetAs(MotorEMKConstantInternalParameter.ObjectDefault);
                GearFactorToolParameter?.SetAs(0); //set to 0; this value is used in inspection to decide if device is not null

                // The cached motor container is disposed and dropped before formulas are
                // re-enabled.
                _motorConfigurationContainer?.Dispose();
                _motorConfigurationContainer = null;
                Logic.FormulasManager?.EnableFormulas(disableFormulasToken);
                IsInApplyMotorConfigurationContainerInternal = false;
                // With reportChange false, neither the property read nor the motor event happens
                // here, and the caller must raise the event itself.
                if (reportChange)
                {
                    var dummy = MotorConfigurationContainer; //report change to parameter
                    OnMotorChangedInternal(this, new PropertyChangedEventArgs(string.Empty));
                }
                // Because the motor id now equals its default, isMotorIdValid and
                // isDeviceConfigured are both false, so no closed loop is computed; only the
                // filter time and a false configured flag are written.
                ApplyDeviceConfigured(true); //due to motor changing -> recalc closedloop
                finishedCallback?.Invoke();
                Logic.DataIssueManager?.EnableIssueReporting(disableIssueToken);
                // The flag is reset only if this call raised it, so a nested call leaves the
                // caller's IsApplyingComponent untouched.
                if (handleApplyingComponentsFlag)
                {
                    IsApplyingComponent = false;
                }
                IsInApplyMotorConfigurationContainer = false;
            });
        }

        /// <inheritdoc />
        public async Task RemoveAxisConfigurationContainerAsync(Action finishedCallback)
        {
            IsApplyingComponent = true;
            IsInApplyAxisConfigurationContainer = true;
            IsInApplyAxisConfigurationContainerInternal = true;
            var disableIssueToken = new DisableStateToken();
            Logic.DataIssueManager?.DisableIssueReporting(disableIssueToken);
            await Task.Run(() =>
            {
                // These flags record which embedded components were removed, so that their change
                // events can be raised once the formulas are enabled again.
                var gear2Changed = false;
                var mountigKitChanged = false;
                var motorChanged = false;

                var disableFormulasToken = new DisableStateToken();
                Logic.FormulasManager?.DisableFormulas(disableFormulasToken);

                // only remove embedded components inside the IAxis device and not all part stock components, it should be also possible to select a part stock mounting kit to an axis
                if (AxisConfigurationContainer.Axis != null)
                {
                    if (AxisConfigurationContainer.Axis.InternalGearPresent)
                    {
                        if (Gear2ConfigurationContainer?.Gear != null)
                        {
                            // Wait blocks this background thread until the nested removal
                            // finishes. With both flags false, gear 2 removal neither touches
                            // IsApplyingComponent nor disables formulas again nor raises its
                            // event, but it still recomputes the gear train.
                            RemoveGear2ConfigurationContainerAsync(null, false, false).Wait();
                            _isGear2Integrated = false;
                            gear2Changed = true;
                        }
                    }
                    if (AxisConfigurationContainer.Axis.InternalMountingKitPresent)
                    {
                        if (MountingKitConfigurationContainer?.MountingKit != null)
                        {
                            // The mounting kit removal is also called with reportChange and
                            // handleApplyingComponentsFlag set to false, and its change event is
                            // raised further down.
                            RemoveMountingKitConfigurationContainerAsync(null, false, false).Wait();
                            mountigKitChanged = true;
                        }
                    }
                    if (AxisConfigurationContainer.Axis.InternalMotorPresent)
                    {
                        if (MotorConfigurationContainer?.Motor != null)
                        {
                            // The nested motor removal still disables and re-enables formulas with
                            // its own token while the outer token is also held, and runs
                            // ApplyDeviceConfigured(true) before the axis id is reset.
                            RemoveMotorConfigurationContainerAsync(null, false, false).Wait();
                            motorChanged = true;
                        }
                    }
                }
                // The axis parameters are reset only after the embedded components have been
                // removed, because the checks above read the current AxisConfigurationContainer.
                AxisIdToolParameter.ResetValueToDefault();
                AxisIdentCodeToolParameter.ResetValueToDefault();

                AxisSetupToolParameter.ResetValueToDefault();
                FeedConstantNumeratorToolParameter.ResetValueToDefault();
                FeedConstantDenominatorToolParameter.ResetValueToDefault();
                FeedConstantValueParameter.ResetValueToDefault();

                UnlimitedToolParameter.ResetValueToDefault();
                WorkingStrokeToolParameter.ResetValueToDefault();
                AxisMaximumTorqueToolParameter.ResetValueToDefault();
                // The cached axis container is disposed and nulled while formulas are still
                // disabled.
                _axisConfigurationContainer?.Dispose();
                _axisConfigurationContainer = null;
                Logic.FormulasManager?.EnableFormulas(disableFormulasToken);

                //determine changed interal components depending on the axis definition of embedded gears, mounting kit, motor : this is verified or done in the apply container routines
                if (gear2Changed)
                {
                    // The events are raised in a fixed order, gear 2, then mounting kit, then
                    // motor, and all of them come before the axis event.
                    OnGear2ChangedInternal(this, new PropertyChangedEventArgs(string.Empty));
                }
                if (mountigKitChanged)
                {
                    OnMountigKitChangedInternal(this, new PropertyChangedEventArgs(string.Empty));
                }
                if (motorChanged)
                {
                    OnMotorChangedInternal(this, new PropertyChangedEventArgs(string.Empty));
                }
                IsInApplyAxisConfigurationContainerInternal = false;
                var dummy = AxisConfigurationContainer; //report change to parameter
                OnAxisChangedInternal(this, new PropertyChangedEventArgs(string.Empty));
                // With the axis id now at its default the device is never configured. If the motor
                // was removed, its id is also default, so nothing is computed; if it was kept,
                // motorChanged is false, so again nothing is computed. Only a false configured
                // flag is written.
                ApplyDeviceConfigured(motorChanged);

                // The callback runs after all component and axis events have been raised, while
                // issue reporting is still off.
                finishedCallback?.Invoke();
                Logic.DataIssueManager?.EnableIssueReporting(disableIssueToken);
                IsApplyingComponent = false;
                IsInApplyAxisConfigurationContainer = false;
            });
        }

        /// <inheritdoc />
        public async Task RemoveGear1ConfigurationContainerAsync(Action finishedCallback)
        {
            // Gear 1 removal follows the same sequence, but it finishes with ApplyGearTrain, which
            // in turn calls ApplyDeviceConfigured.
            IsApplyingComponent = true;
            IsInApplyGear1ConfigurationContainer = true;
            IsInApplyGear1ConfigurationContainerInternal = true;
            var disableIssueToken = new DisableStateToken();
            Logic.DataIssueManager?.DisableIssueReporting(disableIssueToken);
            await Task.Run(() =>
            {
                var disableFormulasToken = new DisableStateToken();
                Logic.FormulasManager?.DisableFormulas(disableFormulasToken);
                Gear1IdToolParameter.ResetValueToDefault();
                Gear1IdentCodeToolParameter.ResetValueToDefault();
                // Resetting numerator and denominator to their defaults is what feeds this stage's
                // defaults into the gear train product.
                Gear1NumeratorToolParameter.ResetValueToDefault();
                Gear1DenominatorToolParameter.ResetValueToDefault();
                _gear1ConfigurationContainer?.Dispose();
                _gear1ConfigurationContainer = null;
                Logic.FormulasManager?.EnableFormulas(disableFormulasToken);
                IsInApplyGear1ConfigurationContainerInternal = false;
                var dummy = Gear1ConfigurationContainer; //report change to parameter
                OnGear1ChangedInternal(this, new PropertyChangedEventArgs(string.Empty));
                // The gear train is recomputed after the change event, so listeners on the event
                // see the old train values.
                ApplyGearTrain();
                finishedCallback?.Invoke();
                Logic.DataIssueManager?.EnableIssueReporting(disableIssueToken);
                IsApplyingComponent = false;
                IsInApplyGear1ConfigurationContainer = false;
            });
        }

        /// <inheritdoc />
        public async Task RemoveGear2ConfigurationContainerAsync(Action finishedCallback, bool reportChange = true, bool handleApplyingComponentsFlag = true)
        {
            if (handleApplyingComponentsFlag)
            {
                IsApplyingComponent = true;
            }
            IsInApplyGear2ConfigurationContainer = true;
            IsInApplyGear2ConfigurationContainerInternal = true;
            var disableIssueToken = new DisableStateToken();
            Logic.DataIssueManager?.DisableIssueReporting(disableIssueToken);
            await Task.Run(() =>
            {
                // The token stays null when handleApplyingComponentsFlag is false; disabling and
                // enabling are guarded by the same flag, so EnableFormulas never receives the null
                // token.
                DisableStateToken disableFormulasToken = null;

                if (handleApplyingComponentsFlag)
                {
                    disableFormulasToken = new DisableStateToken();
                    Logic.FormulasManager?.DisableFormulas(disableFormulasToken);
                }

                Gear2IdToolParameter.ResetValueToDefault();
                Gear2IdentCodeToolParameter.ResetValueToDefault();
                Gear2NumeratorToolParameter.ResetValueToDefault();
                Gear2DenominatorToolParameter.ResetValueToDefault();

                // The container is disposed even when the caller suppresses reporting, so the
                // field is always null after this removal.
                _gear2ConfigurationContainer?.Dispose();
                _gear2ConfigurationContainer = null;

                if (handleApplyingComponentsFlag)
                {
                    Logic.FormulasManager?.EnableFormulas(disableFormulasToken);
                }
                IsInApplyGear2ConfigurationContainerInternal = false;
                // A nested caller passes false and raises OnGear2ChangedInternal itself after its
                // own parameter resets.
                if (reportChange)
                {
                    var dummy = Gear2ConfigurationContainer; //report change to parameter
                    OnGear2ChangedInternal(this, new PropertyChangedEventArgs(string.Empty));
                }
                // The gear train is recomputed even when reporting is suppressed, so the axis
                // removal leaves consistent train parameters behind.
                ApplyGearTrain();
                finishedCallback?.Invoke();
                Logic.DataIssueManager?.EnableIssueReporting(disableIssueToken);
                if (handleApplyingComponentsFlag)
                {
                    IsApplyingComponent = false;
                }

                // IsInApplyGear2ConfigurationContainer is cleared in every case, unlike
                // IsApplyingComponent, which follows handleApplyingComponentsFlag.
                IsInApplyGear2ConfigurationContainer = false;
            });
        }

        /// <inheritdoc />
        public async Task RemoveGear3ConfigurationContainerAsync(Action finishedCallback)
        {
            // Gear 3 removal mirrors the gear 1 removal step for step and always manages
            // IsApplyingComponent and the formulas itself.
            IsApplyingComponent = true;
            IsInApplyGear3ConfigurationContainer = true;
            IsInApplyGear3ConfigurationContainerInternal = true;
            var disableIssueToken = new DisableStateToken();
            Logic.DataIssueManager?.DisableIssueReporting(disableIssueToken);
            await Task.Run(() =>
            {
                var disableFormulasToken = new DisableStateToken();
                Logic.FormulasManager?.DisableFormulas(disableFormulasToken);
                Gear3IdToolParameter.ResetValueToDefault();
                Gear3IdentCodeToolParameter.ResetValueToDefault();
                Gear3NumeratorToolParameter.ResetValueToDefault();
                Gear3DenominatorToolParameter.ResetValueToDefault();
                _gear3ConfigurationContainer?.Dispose();
                _gear3ConfigurationContainer = null;
                Logic.FormulasManager?.EnableFormulas(disableFormulasToken);
                IsInApplyGear3ConfigurationContainerInternal = false;
                var dummy = Gear3ConfigurationContainer; //report change to parameter
                // The change event fires before ApplyGearTrain, so the train still holds the old
                // gear 3 contribution when listeners run.
                OnGear3ChangedInternal(this, new PropertyChangedEventArgs(string.Empty));
                ApplyGearTrain();
                finishedCallback?.Invoke();
                Logic.DataIssueManager?.EnableIssueReporting(disableIssueToken);
                IsApplyingComponent = false;
                IsInApplyGear3ConfigurationContainer = false;
            });
        }

    }
}
