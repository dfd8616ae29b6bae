/*
 * Keeps the drive component's cached configuration containers consistent with the tool parameters
 * they are built from. Private and public parameter properties subscribe to PropertyChanged on
 * each new parameter and drop the subscription from the parameter being replaced. Each On…Changed
 * handler checks UpdateAllowed and the property name, then calls an Internal variant that disposes
 * and clears the matching container and raises the configuration-changed notifications. Gear-train
 * changes instead run their Internal handler on a thread-pool task. Validate copies the
 * validator's per-component errors and warnings onto whichever containers exist, and
 * GetCurrentGearFactorWithoutInternalAxisGear multiplies the ratios of the external gears.
 */
using Zallevia.Tool.Drives.CommonLibBase;
using Zallevia.Tool.Drives.CommonLibBase.Configuration;
using Zallevia.Tool.Drives.CommonLibBase.DataObservation;
using Zallevia.Tool.Drives.CommonLibBase.DataTracking;
using Zallevia.Tool.Drives.CommonLibBase.DriveControlBase;
using Zallevia.Tool.Drives.CommonLibBase.Extensions;
using Zallevia.Tool.Drives.CommonLibBase.Handling.IdentificationPlate;
using Zallevia.Tool.Drives.CommonLibBase.Handling.Parameter;
using Zallevia.Tool.Drives.Interfaces.Logic.DriveComponents;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.ToolToTool.Contract;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Drives.Configuration.Contract;
using ViewModel = Zallevia.Tool.Drives.Interfaces.DataModel.IToolParameterExtensions;
using Zallevia.Drives.Configuration.Domain;
using Zallevia.Tool.Drives.CommonLibBase.Extensions.Handling.Drive;
using Zallevia.Tool.Drives.CommonLibBase.Extensions.Handling.InputDriveData.Device.Motor;
using Zallevia.Tool.Drives.CommonLibBase.Extensions.Handling.ModuleType;
using Zallevia.Tool.Drives.CommonLibBase.Extensions.Handling.Project;
using Zallevia.Tool.Drives.CommonLibBase.Extensions.Handling.PurchaseOrder;
using Zallevia.Tool.Drives.CommonLibBase.Handling.Parameter.ComponentProperty;
using Zallevia.Tool.Drives.Interfaces.Communication;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Handling.InputDrivingData;
using Zallevia.Tool.Drives.Interfaces.Logic.Plausibility;
using Zallevia.Tool.Drives.LogicBase.Communication;
using Zallevia.Tool.Drives.LogicBase.Communication.DriveCommunication.Base;
using Zallevia.Tool.Drives.LogicBase.Configuration.BusType.Ethernet.Sercos;
using Zallevia.Tool.Drives.LogicBase.Configuration.Drive;
using Zallevia.Tool.Drives.LogicBase.Configuration.Drive.Device;
using Zallevia.Tool.Drives.LogicBase.Configuration.Drive.Device.Axis;
using Zallevia.Tool.Drives.LogicBase.Configuration.Drive.Device.Gear;
using Zallevia.Tool.Drives.LogicBase.Configuration.EngineeringData;
using Zallevia.Tool.Drives.LogicBase.Configuration.ExternalGearRatio;
using Zallevia.Tool.Drives.LogicBase.Engineering.Compatibility.IdentPlate;
using Zallevia.Tool.Drives.LogicBase.Engineering.Compatibility.MountingKit;
using Zallevia.Tool.Drives.LogicBase.Engineering.Compatibility.Motor;
using Zallevia.Tool.Drives.LogicBase.Extensions;
using Zallevia.Tool.Drives.LogicBase.Extensions.Handling;
using Zallevia.Tool.Drives.LogicBase.Extensions.Handling.Drive;
using Zallevia.Tool.Drives.LogicBase.Extensions.Handling.Drive.Device.Motor;
using Zallevia.Tool.Drives.LogicBase.Extensions.Handling.Project;
using Zallevia.Tool.Drives.LogicBase.Parameter;
using Zallevia.Tool.Drives.LogicBase.Plausibility.IdentificationPlate;
using Zallevia.Tool.Drives.LogicBase.Plausibility.Parameter.ElectricDrives;
using Zallevia.Tool.Drives.LogicBase.Plausibility.ProductChoice;
using Zallevia.Tool.Drives.LogicBase.Plausibility.ProductChoice.Motor;
using Drive = Zallevia.Drives.Configuration.Domain.Drive;
using Gear = Zallevia.Drives.Configuration.Domain.Gear;
using IGear = Zallevia.Tool.Drives.Interfaces.Logic.DriveComponents.IGear;

namespace Zallevia.Tool.Drives.LogicBase.DriveComponents
{
    /// <summary>
    /// Diese Klasse stellt dien Funktionalität der elektrischen Antriebskomponenten dar.
    /// </summary>
    public abstract partial class ElectricDriveComponents : DriveComponents, IElectricDriveComponents
    {
        #region [Properties]

        #region [GearX]

        /// <summary>
        /// Ident-code parameter of gear 3; any change to it is routed to OnGear3Changed, the same
        /// handler used by the other three gear 3 parameters.
        /// </summary>
        private IToolParameter Gear3IdentCodeToolParameter
        {
            get => _gear3IdentCodeToolParameter;
            set
            {
                // The handler is removed from the outgoing parameter before the field is
                // overwritten, so a discarded parameter can no longer reset the gear 3 container.
                // Assigning the same instance again removes and re-adds the handler, so it stays
                // attached exactly once; assigning null only detaches.
                if (_gear3IdentCodeToolParameter != null)
                {
                    _gear3IdentCodeToolParameter.PropertyChanged -= OnGear3Changed;
                }

                _gear3IdentCodeToolParameter = value;

                if (_gear3IdentCodeToolParameter != null)
                {
                    _gear3IdentCodeToolParameter.PropertyChanged += OnGear3Changed;
                }
            }
        }

        /// <summary>
        /// Id parameter of gear 3, wired to OnGear3Changed with the same detach-then-attach pattern
        /// as the ident-code parameter above.
        /// </summary>
        private IToolParameter Gear3IdToolParameter
        {
            get => _gear3IdToolParameter;
            set
            {
                if (_gear3IdToolParameter != null)
                {
                    _gear3IdToolParameter.PropertyChanged -= OnGear3Changed;
                }

                _gear3IdToolParameter = value;

                if (_gear3IdToolParameter != null)
                {
                    _gear3IdToolParameter.PropertyChanged += OnGear3Changed;
                }
            }
        }

        /// <summary>
        /// Numerator parameter of gear 3; a change to it also ends up in OnGear3Changed, which
        /// discards the cached gear 3 container.
        /// </summary>
        private IToolParameter Gear3NumeratorToolParameter
        {
            get => _gear3NumeratorToolParameter;
            set
            {
                if (_gear3NumeratorToolParameter != null)
                {
                    _gear3NumeratorToolParameter.PropertyChanged -= OnGear3Changed;
                }

                _gear3NumeratorToolParameter = value;

                if (_gear3NumeratorToolParameter != null)
                {
                    _gear3NumeratorToolParameter.PropertyChanged += OnGear3Changed;
                }
            }
        }

        /// <summary>
        /// Denominator parameter of gear 3, handled exactly like the numerator: old subscription
        /// removed, new one added only for a non-null value.
        /// </summary>
        private IToolParameter Gear3DenominatorToolParameter
        {
            get => _gear3DenominatorToolParameter;
            set
            {
                if (_gear3DenominatorToolParameter != null)
                {
                    _gear3DenominatorToolParameter.PropertyChanged -= OnGear3Changed;
                }

                _gear3DenominatorToolParameter = value;

                if (_gear3DenominatorToolParameter != null)
                {
                    _gear3DenominatorToolParameter.PropertyChanged += OnGear3Changed;
                }
            }
        }
        #endregion

        #region [MountingKit]

        /// <summary>
        /// Id parameter of the mounting kit; all three mounting kit parameters share the handler
        /// OnMountigKitChanged.
        /// </summary>
        private IToolParameter MountingKitIdToolParameter
        {
            get => _mountingKitIdToolParameter;
            set
            {
                if (_mountingKitIdToolParameter != null)
                {
                    _mountingKitIdToolParameter.PropertyChanged -= OnMountigKitChanged;
                }

                _mountingKitIdToolParameter = value;

                if (_mountingKitIdToolParameter != null)
                {
                    _mountingKitIdToolParameter.PropertyChanged += OnMountigKitChanged;
                }
            }
        }

        /// <summary>
        /// Ident-code parameter of the mounting kit, subscribed to OnMountigKitChanged like the id
        /// and inertia parameters.
        /// </summary>
        private IToolParameter MountingKitIdentcodeToolParameter
        {
            get => _mountingKitIdentcodeToolParameter;
            set
            {
                if (_mountingKitIdentcodeToolParameter != null)
                {
                    _mountingKitIdentcodeToolParameter.PropertyChanged -= OnMountigKitChanged;
                }

                _mountingKitIdentcodeToolParameter = value;

                if (_mountingKitIdentcodeToolParameter != null)
                {
                    _mountingKitIdentcodeToolParameter.PropertyChanged += OnMountigKitChanged;
                }
            }
        }

        /// <summary>
        /// Inertia parameter of the mounting kit; changing its value invalidates the mounting kit
        /// container through OnMountigKitChanged.
        /// </summary>
        private IToolParameter MountingKitInertiaToolParameter
        {
            get => _mountingKitInertiaToolParameter;
            set
            {
                if (_mountingKitInertiaToolParameter != null)
                {
                    _mountingKitInertiaToolParameter.PropertyChanged -= OnMountigKitChanged;
                }

                _mountingKitInertiaToolParameter = value;

                if (_mountingKitInertiaToolParameter != null)
                {
                    _mountingKitInertiaToolParameter.PropertyChanged += OnMountigKitChanged;
                }
            }
        }

        #endregion

        #region [ConnectionShaft]

        /// <summary>
        /// Id parameter of the connection shaft; the id, ident-code and length parameters all
        /// notify OnConnectionShaftChanged.
        /// </summary>
        private IToolParameter ConnectionShaftIdToolParameter
        {
            get => _connectionShaftIdToolParameter;
            set
            {
                if (_connectionShaftIdToolParameter != null)
                {
                    _connectionShaftIdToolParameter.PropertyChanged -= OnConnectionShaftChanged;
                }

                _connectionShaftIdToolParameter = value;

                if (_connectionShaftIdToolParameter != null)
                {
                    _connectionShaftIdToolParameter.PropertyChanged += OnConnectionShaftChanged;
                }
            }
        }

        /// <summary>
        /// Ident-code parameter of the connection shaft, using the same unsubscribe-before-replace
        /// order as the other parameter properties.
        /// </summary>
        private IToolParameter ConnectionShaftIdentcodeToolParameter
        {
            get => _connectionShaftIdentcodeToolParameter;
            set
            {
                if (_connectionShaftIdentcodeToolParameter != null)
                {
                    _connectionShaftIdentcodeToolParameter.PropertyChanged -= OnConnectionShaftChanged;
                }

                _connectionShaftIdentcodeToolParameter = value;

                if (_connectionShaftIdentcodeToolParameter != null)
                {
                    _connectionShaftIdentcodeToolParameter.PropertyChanged += OnConnectionShaftChanged;
                }
            }
        }

        /// <summary>
        /// Length parameter of the connection shaft, likewise routed to OnConnectionShaftChanged.
        /// </summary>
        private IToolParameter ConnectionShaftLengthToolParameter
        {
            get => _connectionShaftLengthToolParameter;
            set
            {
                if (_connectionShaftLengthToolParameter != null)
                {
                    _connectionShaftLengthToolParameter.PropertyChanged -= OnConnectionShaftChanged;
                }

                _connectionShaftLengthToolParameter = value;

                if (_connectionShaftLengthToolParameter != null)
                {
                    _connectionShaftLengthToolParameter.PropertyChanged += OnConnectionShaftChanged;
                }
            }
        }

        #endregion

        #region [GearTrain]

        /// <summary>
        /// Zähler zur Ermittlung der Übersetzung des Gesamtsystems
        /// </summary>
        public IToolParameter GearTrainNumeratorToolParameter
        {
            get => _gearTrainNumeratorToolParameter;
            set
            {
                // Unlike the gear parameters, the gear-train parameters are public and also take a
                // snapshot of the value when they are assigned.
                if (_gearTrainNumeratorToolParameter != null)
                {
                    _gearTrainNumeratorToolParameter.PropertyChanged -= OnGearTrainChanged;
                }

                _gearTrainNumeratorToolParameter = value;

                if (_gearTrainNumeratorToolParameter != null)
                {
                    _gearTrainNumeratorToolParameter.PropertyChanged += OnGearTrainChanged;
                    // The current value is read as long into _oldGearTrainNumerator at assignment
                    // time. Assigning null leaves the previous snapshot untouched.
                    _oldGearTrainNumerator = _gearTrainNumeratorToolParameter.GetAs<long>();
                }
            }
        }

        /// <summary>
        /// Nenner zur Ermittlung der Übersetzung des Gesamtsystems
        /// </summary>
        public IToolParameter GearTrainDenominatorToolParameter
        {
            get => _gearTrainDenominatorToolParameter;
            set
            {
                // Mirrors the numerator setter: detach from the old parameter, attach to the new
                // one, then snapshot its value.
                if (_gearTrainDenominatorToolParameter != null)
                {
                    _gearTrainDenominatorToolParameter.PropertyChanged -= OnGearTrainChanged;
                }

                _gearTrainDenominatorToolParameter = value;

                if (_gearTrainDenominatorToolParameter != null)
                {
                    _gearTrainDenominatorToolParameter.PropertyChanged += OnGearTrainChanged;
                    // Records the denominator's value at assignment in _oldGearTrainDenominator;
                    // this happens only for a non-null parameter.
                    _oldGearTrainDenominator = _gearTrainDenominatorToolParameter.GetAs<long>();
                }
            }
        }

        #endregion

        #endregion [Properties]

        #region [Methods]

        #region [ConfigurationContainers]

        #region [ServoDriveConfigurationContainer]

        /// <summary>
        /// Drops the cached servo drive container so that it no longer reflects outdated parameter
        /// values, then tells listeners and the messenger.
        /// </summary>
        private void OnServoDriveChangedInternal(object sender, PropertyChangedEventArgs e)
        {
            // While the servo drive container is being applied
            // (IsInApplyServoDriveConfigurationContainerInternal set), changes are ignored and the
            // container is kept. With no cached container there is nothing to invalidate, so no
            // notification is sent either.
            if (IsInApplyServoDriveConfigurationContainerInternal || _servoDriveConfigurationContainer == null)
            {
                return;
            }

            // Only a change of ObjectValue or an empty property name (all properties changed)
            // counts; other property notifications leave the container alone. A null PropertyName
            // does not match this test.
            if (e.PropertyName == string.Empty || e.PropertyName == "ObjectValue")
            {
                // Dispose comes before clearing the field, and both come before the notifications,
                // so listeners reacting to the change never see the old container in the field.
                _servoDriveConfigurationContainer?.Dispose();
                _servoDriveConfigurationContainer = null;

                InvokeConfigurationContainerChanged();
                SendMessengerDriveConfigChanged();
            }
        }

        /// <summary>
        /// Runs the drive component validator once and distributes its result by key ("ServoDrive",
        /// "Motor", "Axis", "MountingKit", "Gear1" to "Gear3") to the containers that currently
        /// exist. The component argument is not used here.
        /// </summary>
        protected override void Validate(string component)
        {
            var validator = DriveComponentsValidator;
            ValidationResult result = null;
            // Without a validator, result stays null and every existing container receives null
            // errors and warnings, which clears any messages set earlier.
            if (validator != null)
            {
                result = validator.Validate(this);
            }

            // Containers that are null are skipped entirely, so they get no messages until they
            // exist and Validate runs again.
            if (_servoDriveConfigurationContainer != null)
            {
                {
                    // value starts as null and stays null when result or its Errors map is null,
                    // because the ?. chain then skips TryGetValue. When the key is missing,
                    // TryGetValue sets it to null as well. In both cases the old ContextErrors are
                    // overwritten with null.
                    List<string> value = null;
                    result?.Errors?.TryGetValue("ServoDrive", out value);
                    _servoDriveConfigurationContainer.ContextErrors = value;
                }
                {
                    // Warnings are looked up under the same key but independently of errors, so a
                    // component can end up with errors only, warnings only, both or neither.
                    List<string> value = null;
                    result?.Warnings?.TryGetValue("ServoDrive", out value);
                    _servoDriveConfigurationContainer.ContextWarnings = value;
                }
            }

            // The motor container receives the entries stored under "Motor" in the same way.
            if (_motorConfigurationContainer != null)
            {
                {
                    List<string> value = null;
                    result?.Errors?.TryGetValue("Motor", out value);
                    _motorConfigurationContainer.ContextErrors = value;
                }
                {
                    List<string> value = null;
                    result?.Warnings?.TryGetValue("Motor", out value);
                    _motorConfigurationContainer.ContextWarnings = value;
                }
            }

            // The axis container receives the entries stored under "Axis"; it is cleared to null
            // when there are none.
            if (_axisConfigurationContainer != null)
            {
                {
                    List<string> value = null;
                    result?.Errors?.TryGetValue("Axis", out value);
                    _axisConfigurationContainer.ContextErrors = value;
                }

                {
                    List<string> value = null;
                    result?.Warnings?.TryGetValue("Axis", out value);
                    _axisConfigurationContainer.ContextWarnings = value;
                }
            }

            // The mounting kit container receives the "MountingKit" errors and warnings.
            if (_mountingKitConfigurationContainer != null)
            {
                {
                    List<string> value = null;
                    result?.Errors?.TryGetValue("MountingKit", out value);
                    _mountingKitConfigurationContainer.ContextErrors = value;
                }
                {
                    List<string> value = null;
                    result?.Warnings?.TryGetValue("MountingKit", out value);
                    _mountingKitConfigurationContainer.ContextWarnings = value;
                }
            }

            // For the three gear containers only warnings are transferred. Their ContextErrors are
            // never set here, even if the validator reports errors under "Gear1", "Gear2" or
            // "Gear3".
            if (_gear1ConfigurationContainer != null)
            {
                {
                    List<string> value = null;
                    result?.Warnings?.TryGetValue("Gear1", out value);
                    _gear1ConfigurationContainer.ContextWarnings = value;
                }
            }

            if (_gear2ConfigurationContainer != null)
            {
                {
                    List<string> value = null;
                    result?.Warnings?.TryGetValue("Gear2", out value);
                    _gear2ConfigurationContainer.ContextWarnings = value;
                }
            }

            if (_gear3ConfigurationContainer != null)
            {
                {
                    List<string> value = null;
                    result?.Warnings?.TryGetValue("Gear3", out value);
                    _gear3ConfigurationContainer.ContextWarnings = value;
                }
            }
        }


        /// <summary>
        /// Outer handler attached to the servo drive parameters. It filters on UpdateAllowed and
        /// the property name before delegating; the Internal method repeats the name check, so
        /// calling it directly is filtered too.
        /// </summary>
        private void OnServoDriveChanged(object sender, PropertyChangedEventArgs e)
        {
            if (UpdateAllowed)
            {
                if (e.PropertyName == string.Empty || e.PropertyName == "ObjectValue")
                {
                    OnServoDriveChangedInternal(sender, e);
                }
            }
        }

        #endregion

        #region [MotorConfigurationContainer]

        /// <summary>
        /// Disposes and clears the cached motor container after a relevant change, unless the motor
        /// container is being applied or none is cached.
        /// </summary>
        private void OnMotorChangedInternal(object sender, PropertyChangedEventArgs e)
        {
            if (IsInApplyMotorConfigurationContainerInternal || _motorConfigurationContainer == null)
            {
                return;
            }

            if (e.PropertyName == string.Empty || e.PropertyName == "ObjectValue")
            {
                // Motor invalidation follows the same dispose, clear, notify order as the servo
                // drive container.
                _motorConfigurationContainer?.Dispose();
                _motorConfigurationContainer = null;

                InvokeConfigurationContainerChanged();
                SendMessengerDriveConfigChanged();
            }
        }

        /// <summary>
        /// Entry point for motor parameter notifications; while UpdateAllowed is false they are
        /// dropped without any effect.
        /// </summary>
        private void OnMotorChanged(object sender, PropertyChangedEventArgs e)
        {
            if (UpdateAllowed)
            {
                if (e.PropertyName == string.Empty || e.PropertyName == "ObjectValue")
                {
                    OnMotorChangedInternal(sender, e);
                }
            }
        }

        #endregion MotorConfigurationContainer

        #region [AxisConfigurationContainer]

        /// <summary>
        /// Invalidates the axis container like the other components and additionally turns off the
        /// user-unit and working-stroke auto-reset flags when an axis is still available
        /// afterwards.
        /// </summary>
        private void OnAxisChangedInternal(object sender, PropertyChangedEventArgs e)
        {
            if (IsInApplyAxisConfigurationContainerInternal || _axisConfigurationContainer == null)
            {
                return;
            }

            if (e.PropertyName == string.Empty || e.PropertyName == "ObjectValue")
            {
                _axisConfigurationContainer?.Dispose();
                _axisConfigurationContainer = null;

                InvokeConfigurationContainerChanged();
                SendMessengerDriveConfigChanged();

                // This reads the AxisConfigurationContainer property, not the field that was just
                // set to null, and the property may return a container again. Only if that
                // container has a non-null Axis are both auto-reset flags set to false; otherwise
                // they keep their previous values.
                if (AxisConfigurationContainer?.Axis != null)
                {
                    _initialUserUnitAutoReset = false;
                    _initialWorkingStrokeAutoReset = false;
                }
            }
        }

        /// <summary>
        /// Filters axis parameter notifications by UpdateAllowed and property name before calling
        /// the Internal variant.
        /// </summary>
        private void OnAxisChanged(object sender, PropertyChangedEventArgs e)
        {
            if (UpdateAllowed)
            {
                if (e.PropertyName == string.Empty || e.PropertyName == "ObjectValue")
                {
                    OnAxisChangedInternal(sender, e);
                }
            }
        }

        #endregion AxisConfigurationContainer

        #region [Gear1ConfigurationContainer]

        /// <summary>
        /// Discards the cached gear 1 container after an ObjectValue change, except while gear 1 is
        /// being applied or when no container is cached.
        /// </summary>
        private void OnGear1ChangedInternal(object sender, PropertyChangedEventArgs e)
        {
            if (IsInApplyGear1ConfigurationContainerInternal || _gear1ConfigurationContainer == null)
            {
                return;
            }

            if (e.PropertyName == string.Empty || e.PropertyName == "ObjectValue")
            {
                _gear1ConfigurationContainer?.Dispose();
                _gear1ConfigurationContainer = null;

                InvokeConfigurationContainerChanged();
                SendMessengerDriveConfigChanged();
            }
        }

        /// <summary>
        /// Handler for gear 1 parameter notifications, gated by UpdateAllowed.
        /// </summary>
        private void OnGear1Changed(object sender, PropertyChangedEventArgs e)
        {
            if (UpdateAllowed)
            {
                if (e.PropertyName == string.Empty || e.PropertyName == "ObjectValue")
                {
                    OnGear1ChangedInternal(sender, e);
                }
            }
        }

        #endregion

        #region [Gear2ConfigurationContainer]

        /// <summary>
        /// Discards the cached gear 2 container under the same conditions as gear 1.
        /// </summary>
        private void OnGear2ChangedInternal(object sender, PropertyChangedEventArgs e)
        {
            if (IsInApplyGear2ConfigurationContainerInternal || _gear2ConfigurationContainer == null)
            {
                return;
            }

            if (e.PropertyName == string.Empty || e.PropertyName == "ObjectValue")
            {
                _gear2ConfigurationContainer?.Dispose();
                _gear2ConfigurationContainer = null;

                InvokeConfigurationContainerChanged();
                SendMessengerDriveConfigChanged();
            }
        }

        /// <summary>
        /// Returns the combined ratio of gears 1 to 3 as (numerator, denominator), leaving out
        /// gears whose Integrated flag is set. The fraction is not reduced. Example: gear 1 = 3/1,
        /// gear 2 integrated with 5/2, gear 3 = 4/3 gives (3·4, 1·3) = (12, 3). With no usable gear
        /// the result is (1, 1).
        /// </summary>
        public Tuple<uint, uint> GetCurrentGearFactorWithoutInternalAxisGear()
        {
            uint currentNumerator = 1;
            uint currentDenominator = 1;
            // A gear counts only if its container and Gear exist, the gear is not integrated, and
            // both numerator and denominator hold a value. If either value is missing, the whole
            // gear is skipped so numerator and denominator stay paired.
            if (Gear1ConfigurationContainer?.Gear != null && !Gear1ConfigurationContainer.Gear.Integrated &&
                Gear1ConfigurationContainer.GearNumeratorConfigValueContainer?.ObjectValue != null &&
                Gear1ConfigurationContainer.GearDenominatorConfigValueContainer?.ObjectValue != null)
            {
                // GetAs<uint>() converts the stored value. The ?? 1 fallback applies only if the
                // value container is null at this point, and multiplying by 1 leaves the product
                // unchanged.
                currentNumerator *= Gear1ConfigurationContainer.GearNumeratorConfigValueContainer?.GetAs<uint>() ?? 1;
                currentDenominator *= Gear1ConfigurationContainer.GearDenominatorConfigValueContainer?.GetAs<uint>() ?? 1;
            }

            // Gear 2 is multiplied into the running product under the same conditions as gear 1.
            if (Gear2ConfigurationContainer?.Gear != null && !Gear2ConfigurationContainer.Gear.Integrated &&
                Gear2ConfigurationContainer.GearNumeratorConfigValueContainer?.ObjectValue != null &&
                Gear2ConfigurationContainer.GearDenominatorConfigValueContainer?.ObjectValue != null)
            {
                currentNumerator *= Gear2ConfigurationContainer.GearNumeratorConfigValueContainer?.GetAs<uint>() ?? 1;
                currentDenominator *= Gear2ConfigurationContainer.GearDenominatorConfigValueContainer?.GetAs<uint>() ?? 1;
            }

            // Gear 3 is checked last with the same rule. Multiplication is commutative, so the
            // order of the gears does not change the result.
            if (Gear3ConfigurationContainer?.Gear != null && !Gear3ConfigurationContainer.Gear.Integrated &&
                Gear3ConfigurationContainer.GearNumeratorConfigValueContainer?.ObjectValue != null &&
                Gear3ConfigurationContainer.GearDenominatorConfigValueContainer?.ObjectValue != null)
            {
                currentNumerator *= Gear3ConfigurationContainer.GearNumeratorConfigValueContainer?.GetAs<uint>() ?? 1;
                currentDenominator *= Gear3ConfigurationContainer.GearDenominatorConfigValueContainer?.GetAs<uint>() ?? 1;
            }
            return new Tuple<uint, uint>(currentNumerator, currentDenominator);
        }
        
        /// <summary>
        /// Handler for gear 2 parameter notifications; it passes sender and event arguments through
        /// unchanged.
        /// </summary>
        private void OnGear2Changed(object sender, PropertyChangedEventArgs e)
        {
            if (UpdateAllowed)
            {
                if (e.PropertyName == string.Empty || e.PropertyName == "ObjectValue")
                {
                    OnGear2ChangedInternal(sender, e);
                }
            }
        }

        #endregion Gear2ConfigurationContainer

        #region [Gear3ConfigurationContainer]

        /// <summary>
        /// Discards the cached gear 3 container after a relevant change from any of the four gear 3
        /// parameters declared above.
        /// </summary>
        private void OnGear3ChangedInternal(object sender, PropertyChangedEventArgs e)
        {
            if (IsInApplyGear3ConfigurationContainerInternal || _gear3ConfigurationContainer == null)
            {
                return;
            }

            if (e.PropertyName == string.Empty || e.PropertyName == "ObjectValue")
            {
                _gear3ConfigurationContainer?.Dispose();
                _gear3ConfigurationContainer = null;

                InvokeConfigurationContainerChanged();
                SendMessengerDriveConfigChanged();
            }
        }

        /// <summary>
        /// Receives the PropertyChanged events of the gear 3 ident-code, id, numerator and
        /// denominator parameters.
        /// </summary>
        private void OnGear3Changed(object sender, PropertyChangedEventArgs e)
        {
            if (UpdateAllowed)
            {
                if (e.PropertyName == string.Empty || e.PropertyName == "ObjectValue")
                {
                    OnGear3ChangedInternal(sender, e);
                }
            }
        }

        #endregion [Gear3ConfigurationContainer]

        #region [GearTrainConfigurationContainer]
        /// <summary>
        /// Reacts to the public gear-train numerator and denominator parameters. The property name
        /// is checked first; the update then requires UpdateAllowed and that none of gears 1 to 3
        /// is being applied, so gear-train changes caused by applying a gear container are ignored.
        /// </summary>
        private void OnGearTrainChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == string.Empty || e.PropertyName == "ObjectValue")
            {
                if (UpdateAllowed && !IsInApplyGear1ConfigurationContainerInternal && !IsInApplyGear2ConfigurationContainerInternal && !IsInApplyGear3ConfigurationContainerInternal)
                {
                    // OnGearTrainChangedInternal runs on a thread-pool task, so the
                    // PropertyChanged call returns before the work is done and the work runs on
                    // another thread. sender and e are captured by the lambda.
                    System.Threading.Tasks.Task.Run(() =>
                    {
                        OnGearTrainChangedInternal(sender, e);
                    });
                }
            }
        }
        #endregion [GearTrainConfigurationContainer]

        #region [MountingKitConfigurationContainer]

        /// <summary>
        /// Discards the cached mounting kit container when the id, ident-code or inertia parameter
        /// changes its value, unless the container is being applied or none is cached.
        /// </summary>
        private void OnMountigKitChangedInternal(object sender, PropertyChangedEventArgs e)
        {
            if (IsInApplyMountingKitConfigurationContainerInternal || _mountingKitConfigurationContainer == null)
            {
                return;
            }

            if (e.PropertyName == string.Empty || e.PropertyName == "ObjectValue")
            {
                _mountingKitConfigurationContainer?.Dispose();
                _mountingKitConfigurationContainer = null;

                InvokeConfigurationContainerChanged();
                SendMessengerDriveConfigChanged();
            }
        }

        /// <summary>
        /// Entry point for mounting kit parameter notifications, gated by UpdateAllowed and the
        /// property name like the other component handlers.
        /// </summary>
        private void OnMountigKitChanged(object sender, PropertyChangedEventArgs e)
        {
            if (UpdateAllowed)
            {
                if (e.PropertyName == string.Empty || e.PropertyName == "ObjectValue")
                {
                    OnMountigKitChangedInternal(sender, e);
                }
            }
        }

        #endregion MountingKitConfigurationContainer

        #endregion ConfigurationContainers

        #endregion [Methods]
    }
}
