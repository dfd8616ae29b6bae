#region Using Directives

using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Zallevia.Drives.Configuration.Contract;
using Zallevia.Tool.Drives.CommonLibBase;
using Zallevia.Tool.Drives.CommonLibBase.Parameters;
using Zallevia.Tool.Drives.Interfaces;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Helper;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Logic.DriveComponents;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Drives.Interfaces.Messenger.MessageArgs;
using Zallevia.Tool.Drives.LogicBase.Helper;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using static Zallevia.Tool.Drives.LogicBase.DriveComponents.DriveComponentsHelper;

#endregion

namespace Zallevia.Tool.Drives.LogicBase.DriveComponents
{
    /// <summary>
    /// This type represents a electric drive containing relevant components.
    /// </summary>
    /// <seealso cref="IElectricDriveComponents" />
    public abstract partial class ElectricDriveComponents : DriveComponents, IElectricDriveComponents
    {

        #region MessageConditions

        /// <summary>
        /// Gets or sets the value indicating whether this instance is in apply the Gear1 configuration container.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is in apply to gear1 configuration container; otherwise, <c>false</c>.
        /// </value>
        public bool IsInApplyGear1ConfigurationContainer
        {
            get
            {
                return _isInApplyGear1ConfigurationContainer;
            }
            set
            {
                // The message is sent only on a real change. Setting the same value again sends
                // nothing, so listeners never see duplicate gear notifications.
                if (_isInApplyGear1ConfigurationContainer == value)
                {
                    return;
                }

                _isInApplyGear1ConfigurationContainer = value;
                // All three gear flags share one message type. The gear is named by the key of the
                // pair ("Gear1", "Gear2" or "Gear3"), and the value is the new state.
                Messenger.Send(MessageTypeDefines.DriveConfigurationIsInApplyGearChanged, new DataMessageArgs<KeyValuePair<string, bool>>(new KeyValuePair<string, bool>("Gear1", value), Sdk.Messenger.Interfaces.LoggingLevel.Debug, "DriveConfigurationIsInApplyGearChanged Gear1"));
            }
        }

        private bool IsInApplyGear2ConfigurationContainerInternal { get; set; }

        /// <summary>
        /// Gets or sets the value indicating whether this instance is in apply the Gear2 configuration container.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is in apply to gear2 configuration container; otherwise, <c>false</c>.
        /// </value>
        public bool IsInApplyGear2ConfigurationContainer
        {
            get
            {
                return _isInApplyGear2ConfigurationContainer;
            }
            set
            {
                if (_isInApplyGear2ConfigurationContainer == value)
                {
                    return;
                }

                _isInApplyGear2ConfigurationContainer = value;
                // This uses the same message type as gear 1 and gear 3. Listeners tell the gears
                // apart by the "Gear2" key.
                Messenger.Send(MessageTypeDefines.DriveConfigurationIsInApplyGearChanged, new DataMessageArgs<KeyValuePair<string, bool>>(new KeyValuePair<string, bool>("Gear2", value), Sdk.Messenger.Interfaces.LoggingLevel.Debug, "DriveConfigurationIsInApplyGearChanged Gear2"));
            }
        }

        private bool IsInApplyGear3ConfigurationContainerInternal { get; set; }

        /// <summary>
        /// Gets or sets the value indicating whether this instance is in apply the Gear3 configuration container.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is in apply to gear3 configuration container; otherwise, <c>false</c>.
        /// </value>
        public bool IsInApplyGear3ConfigurationContainer
        {
            get
            {
                return _isInApplyGear3ConfigurationContainer;
            }
            set
            {
                if (_isInApplyGear3ConfigurationContainer == value)
                {
                    return;
                }

                _isInApplyGear3ConfigurationContainer = value;
                // This uses the same message type as the other gears. Listeners tell the gears
                // apart by the "Gear3" key.
                Messenger.Send(MessageTypeDefines.DriveConfigurationIsInApplyGearChanged, new DataMessageArgs<KeyValuePair<string, bool>>(new KeyValuePair<string, bool>("Gear3", value), Sdk.Messenger.Interfaces.LoggingLevel.Debug, "DriveConfigurationIsInApplyGearChanged Gear3"));
            }
        }

        private bool IsInApplyMountingKitConfigurationContainerInternal { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is in apply the MountingKit configuration container..
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is in apply the MountingKit configuration container.; otherwise, <c>false</c>.
        /// </value>
        public bool IsInApplyMountingKitConfigurationContainer
        {
            get
            {
                return _isInApplyMountingKitConfigurationContainer;
            }
            set
            {
                // The message goes out only when the value actually changes.
                if (_isInApplyMountingKitConfigurationContainer == value)
                {
                    return;
                }

                _isInApplyMountingKitConfigurationContainer = value;
                // The mounting kit uses its own message type with a plain bool argument, with no
                // key needed.
                Messenger.Send(MessageTypeDefines.DriveConfigurationIsInApplyMountingKitChanged, new BoolMessageArgs(value, Sdk.Messenger.Interfaces.LoggingLevel.Debug, "DriveConfigurationIsInApplyMountingKitChanged"));
            }
        }


        private bool IsInApplyConnectionShaftConfigurationContainerInternal { get; set; }

        /// <summary>
        /// Gets or sets the value indicating whether this instance is in apply the Connection Shaft configuration container.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is in apply the Connection Shaft configuration container; otherwise, <c>false</c>.
        /// </value>
        public bool IsInApplyConnectionShaftConfigurationContainer
        {
            get
            {
                return _isInApplyConnectionShaftConfigurationContainer;
            }
            set
            {
                // The message goes out only when the value actually changes.
                if (_isInApplyConnectionShaftConfigurationContainer == value)
                {
                    return;
                }

                _isInApplyConnectionShaftConfigurationContainer = value;
                // The connection shaft has its own message type, and its argument carries only the
                // new state.
                Messenger.Send(MessageTypeDefines.DriveConfigurationIsInApplyConnectionShaftChanged, new BoolMessageArgs(value, Sdk.Messenger.Interfaces.LoggingLevel.Debug, "DriveConfigurationIsInApplyConnectionShaftChanged"));
            }
        }

        private bool IsInApplyMotorConfigurationContainerInternal { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is in apply the Motor configuration container.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is in apply the Motor configuration container; otherwise, <c>false</c>.
        /// </value>
        public bool IsInApplyMotorConfigurationContainer
        {
            get
            {
                return _isInApplyMotorConfigurationContainer;
            }
            set
            {
                // The message goes out only when the value actually changes.
                if (_isInApplyMotorConfigurationContainer == value)
                {
                    return;
                }

                _isInApplyMotorConfigurationContainer = value;
                // The motor has its own message type, and its argument carries only the new state.
                Messenger.Send(MessageTypeDefines.DriveConfigurationIsInApplyMotorChanged, new BoolMessageArgs(value, Sdk.Messenger.Interfaces.LoggingLevel.Debug, "DriveConfigurationIsInApplyMotorChanged"));
            }
        }
        #endregion

        #region IElectricDriveComponents members

        #region Containers

        /// <summary>
        /// Gets the servo drive configuration container.
        /// </summary>
        /// <value>
        /// The servo drive configuration container.
        /// </value>
        public IServoDriveConfigurationContainer ServoDriveConfigurationContainer
        {
            get
            {
                // Double-checked creation: the outer check skips the lock once the container
                // exists. The inner check stops a second thread that waited on the lock from
                // building and validating a second container.
                if (_servoDriveConfigurationContainer == null)
                {
                    lock (servoDriveContainerCreationLock)
                    {
                        if (_servoDriveConfigurationContainer == null)
                        {
                            _servoDriveConfigurationContainer = new ServoDriveConfigurationContainer(Logic,
                                                                                                     ServoDriveIdentCodeToolParameter,
                                                                                                     ServoDriveSupplyVoltageValueParameter);
                            // Validation runs once per container, only when the cached instance is
                            // first created. Later reads return the cached container without
                            // validating again.
                            Validate("ServoDrive");
                        }
                    }
                }

                return _servoDriveConfigurationContainer;
            }
        }

        /// <summary>
        /// Gets the axis configuration container.
        /// </summary>
        /// <value>
        /// The axis configuration container.
        /// </value>
        public IAxisConfigurationContainer AxisConfigurationContainer
        {
            get
            {
                if (_axisConfigurationContainer == null)
                {
                    lock (axisContainerCreationLock)
                    {
                        if (_axisConfigurationContainer == null)
                        {
                            _axisConfigurationContainer = new AxisConfigurationContainer(Logic,
                                                                                         AxisIdToolParameter,
                                                                                         AxisIdentCodeToolParameter,
                                                                                         AxisSetupToolParameter,
                                                                                         FeedConstantValueParameter,
                                                                                         UnlimitedToolParameter,
                                                                                         WorkingStrokeToolParameter,
                                                                                         UserUnitToolParameter,
                                                                                         PhysicalUnitMeter,
                                                                                         PhysicalUnitRevolution,
                                                                                         MeterEnumEntry,
                                                                                         RevolutionSecondsBasedEnumEntry,
                                                                                         RevolutionMinutesBasedEnumEntry);

                            // The integrated flag is read from the axis right after the axis
                            // container is built. Gear 2 is created with this flag, so the order
                            // in which the axis and gear 2 are first accessed decides which value
                            // gear 2 is built with.
                            _isGear2Integrated = _axisConfigurationContainer?.Axis?.InternalGearPresent ?? false;
                            // The field is read directly, not through the property, so this step
                            // never creates gear 2. If gear 2 already exists, it is marked as
                            // internal here after the fact. If it does not exist yet, it picks up
                            // the flag through its constructor later.
                            var gear = _gear2ConfigurationContainer;
                            if (_isGear2Integrated)
                            {
                                // Only a gear container that already holds a gear is marked. An
                                // empty container keeps its current internal-gear state.
                                if(gear?.Gear != null)
                                {
                                    gear.IsInternalGear = true;
                                }
                            }


                            // Validation runs inside the lock, after the integrated-gear step.
                            // Validation of the axis therefore already sees gear 2 marked as
                            // internal, when gear 2 exists.
                            Validate("Axis");
                        }
                    }
                }

                // This runs on every read, not only on first creation. The working-stroke value
                // containers always get the current converter of the tool parameter, even if that
                // parameter's converter was replaced after the axis container was created.
                if (_axisConfigurationContainer != null)
                {
                    // When the tool parameter or its converter is null, the converters already set
                    // on the value containers stay as they are and are not cleared.
                    if (WorkingStrokeToolParameter?.UserUnitConverter != null)
                    {
                        if (_axisConfigurationContainer.WorkingStrokeUConfigValueContainer != null)
                        {
                            _axisConfigurationContainer.WorkingStrokeUConfigValueContainer.UserUnitConverter = WorkingStrokeToolParameter.UserUnitConverter;
                        }

                        if (_axisConfigurationContainer.WorkingStrokeMMConfigValueContainer != null)
                        {
                            _axisConfigurationContainer.WorkingStrokeMMConfigValueContainer.UserUnitConverter = WorkingStrokeToolParameter.UserUnitConverter;
                        }

                        if (_axisConfigurationContainer.WorkingStrokeConfigValueContainer != null)
                        {
                            _axisConfigurationContainer.WorkingStrokeConfigValueContainer.UserUnitConverter = WorkingStrokeToolParameter.UserUnitConverter;
                        }
                    }
                }

                return _axisConfigurationContainer;
            }
        }

        /// <summary>
        /// Gets the motor configuration container.
        /// </summary>
        /// <value>
        /// The motor configuration container.
        /// </value>
        public IMotorConfigurationContainer MotorConfigurationContainer
        {
            get
            {
                if (_motorConfigurationContainer == null)
                {
                    lock (motorContainerCreationLock)
                    {
                        if (_motorConfigurationContainer == null)
                        {
                            // The motor container comes from a factory method and not from a
                            // constructor, so the concrete type is decided there. It is validated
                            // once on first creation, like the other containers.
                            _motorConfigurationContainer = CreateDataModelBasedMotorConfigurationContainer(Logic,
                                                                                                           MotorIdToolParameter,
                                                                                                           MotorIdentCodeToolParameter,
                                                                                                           MotorRatedCurrentToolParameter,
                                                                                                           MotorMaxCurrentToolParameter,
                                                                                                           MotorVoltageToolParameter,
                                                                                                           MotorMaxRevolutionsToolParameter,
                                                                                                           MotorRatedVelocityToolParameter,
                                                                                                           MotorTorqueConstantToolParameter,
                                                                                                           MotorResistanceToolParameter,
                                                                                                           MotorInductanceToolParameter,
                                                                                                           MotorRotorInertiaToolParameter,
                                                                                                           MotorPolePairsToolParameter,
                                                                                                           MotorEncoderProtocolToolParameter,
                                                                                                           IsBrakeAvailableToolParameter,
                                                                                                           MotorTemperatureSensorTypToolParameter,
                                                                                                           TemperatureSensorCharacteristicToolParameter,
                                                                                                           MotorI2TTimeUser,
                                                                                                           MotorTypeToolParameter,
                                                                                                           MotorEncoderTypeInternalParameter,
                                                                                                           MotorMaxTorqueInternalParameter,
                                                                                                           MotorRatedTorqueInternalParameter,
                                                                                                           MotorEMKConstantInternalParameter,
                                                                                                           MotorStilStandCurrentToolParameter,
                                                                                                           MotorCableLengthToolParameter);

                            // The key passed to Validate names the component. Each cached
                            // container uses its own key.
                            Validate("Motor");
                        }
                    }
                }

                return _motorConfigurationContainer;
            }
        }

        #region MotorEmkJupParameter
        /// <summary>
        /// Gets or sets the motor emk constant internal parameter.
        /// </summary>
        /// <value>
        /// The motor emk constant internal parameter.
        /// </value>
        public IToolValue MotorEMKConstantInternalParameter
        {
            get
            {
                return _motorEmkConstantInternalParameter;
            }
            set
            {
                // This is a plain assignment with no change subscription. Unlike the parameters
                // above, it does not trigger motor change handling.
                _motorEmkConstantInternalParameter = value;
            }
        }
        #endregion

        /// <summary>
        /// Gets the mounting kit configuration container.
        /// </summary>
        /// <value>
        /// The mounting kit configuration container.
        /// </value>
        public IMountingKitConfigurationContainer MountingKitConfigurationContainer
        {
            get
            {
                if (_mountingKitConfigurationContainer == null)
                {
                    lock (mountingKitContainerCreationLock)
                    {
                        if (_mountingKitConfigurationContainer == null)
                        {
                            _mountingKitConfigurationContainer = new MountingKitConfigurationContainer(Logic,
                                                                                                       MountingKitIdToolParameter,
                                                                                                       MountingKitInertiaToolParameter);
                            Validate("MountingKit");
                        }
                    }
                }

                return _mountingKitConfigurationContainer;
            }
        }

        /// <summary>
        /// Gets the gear configuration container.
        /// </summary>
        /// <value>
        /// The gear configuration container.
        /// </value>
        public IGearConfigurationContainer Gear1ConfigurationContainer
        {
            get
            {
                if (_gear1ConfigurationContainer == null)
                {
                    lock (gear1ContainerCreationLock)
                    {
                        if (_gear1ConfigurationContainer == null)
                        {
                            // The last argument is the internal-gear flag. Gear 1 and gear 3 are
                            // always created as non-internal.
                            _gear1ConfigurationContainer = new GearConfigurationContainer(Logic,
                                                                                          Gear1IdToolParameter,
                                                                                          Gear1IdentCodeToolParameter,
                                                                                          Gear1NumeratorToolParameter,
                                                                                          Gear1DenominatorToolParameter,
                                                                                          false);
                            Validate("Gear1");
                        }
                    }
                }

                return _gear1ConfigurationContainer;
            }
        }

        /// <summary>
        /// Gets the gear configuration container.
        /// </summary>
        /// <value>
        /// The gear configuration container.
        /// </value>
        public IGearConfigurationContainer Gear2ConfigurationContainer
        {
            get
            {
                if (_gear2ConfigurationContainer == null)
                {
                    lock (gear2ContainerCreationLock)
                    {
                        if (_gear2ConfigurationContainer == null)
                        {
                            // Gear 2 takes its internal flag from the axis. If the axis container
                            // has not been read yet, the flag keeps its default value here.
                            _gear2ConfigurationContainer = new GearConfigurationContainer(Logic,
                                                                                          Gear2IdToolParameter,
                                                                                          Gear2IdentCodeToolParameter,
                                                                                          Gear2NumeratorToolParameter,
                                                                                          Gear2DenominatorToolParameter,
                                                                                          _isGear2Integrated);
                            Validate("Gear2");
                        }
                    }
                }

                return _gear2ConfigurationContainer;
            }
        }

        /// <summary>
        /// Gets the gear configuration container.
        /// </summary>
        /// <value>
        /// The gear configuration container.
        /// </value>
        public IGearConfigurationContainer Gear3ConfigurationContainer
        {
            get
            {
                if (_gear3ConfigurationContainer == null)
                {
                    lock (gear3ContainerCreationLock)
                    {
                        if (_gear3ConfigurationContainer == null)
                        {
                            _gear3ConfigurationContainer = new GearConfigurationContainer(Logic,
                                                                                          Gear3IdToolParameter,
                                                                                          Gear3IdentCodeToolParameter,
                                                                                          Gear3NumeratorToolParameter,
                                                                                          Gear3DenominatorToolParameter,
                                                                                          false);
                            Validate("Gear3");
                        }
                    }
                }

                return _gear3ConfigurationContainer;
            }
        }

        /// <summary>
        /// Gets the connection shaft configuration container.
        /// </summary>
        /// <value>
        /// The connection shaft configuration container.
        /// </value>
        public IConnectionShaftConfigurationContainer ConnectionShaftConfigurationContainer
        {
            get
            {
                if (_connectionShaftConfigurationContainer == null)
                {
                    lock (connectionShaftContainerCreationLock)
                    {
                        if (_connectionShaftConfigurationContainer == null)
                        {
                            // The container is cached and validated once on first access, under
                            // its own lock. Each component has a separate lock, so building one
                            // container never blocks the building of another.
                            _connectionShaftConfigurationContainer = new ConnectionShaftConfigurationContainer(Logic,
                                                                                                               ConnectionShaftIdToolParameter,
                                                                                                               ConnectionShaftLengthToolParameter);
                            Validate("ConnectionShaft");
                        }
                    }
                }

                return _connectionShaftConfigurationContainer;
            }
        }

        /// <summary>
        /// Gets the relevant gear.
        /// </summary>
        public IGear RelevantGear
        {
            get
            {
                IGear relevantGear;
                // Only gears that exist are collected, so the ID filters below never see a null
                // gear.
                List<IGear> allGears = new List<IGear>();
                // Reading the three container properties creates and validates any container that
                // does not yet exist. Asking for the relevant gear can therefore trigger
                // validation of all three gears.
                IGear gear1 = Gear1ConfigurationContainer?.Gear;
                IGear gear2 = Gear2ConfigurationContainer?.Gear;
                IGear gear3 = Gear3ConfigurationContainer?.Gear;

                if (gear1 != null)
                {
                    allGears.Add(gear1);
                }
                if (gear2 != null)
                {
                    allGears.Add(gear2);
                }
                if (gear3 != null)
                {
                    allGears.Add(gear3);
                }

                // A gear counts as relevant when it has an identification ID other than 6 or 10.
                // Gears are checked in order 1, 2, 3, so the lowest-numbered such gear wins.
                // Example: gear1 with ID 10 and gear2 with ID 4 gives gear2.
                if (allGears.Where(g => g.IdentificationId.HasValue && g.IdentificationId.Value != 6 && g.IdentificationId.Value != 10).FirstOrDefault() != null)
                {
                    // This repeats the same query as the condition. The first match from the
                    // condition is the value returned here.
                    relevantGear = allGears.Where(g => g.IdentificationId.HasValue && g.IdentificationId.Value != 6 && g.IdentificationId.Value != 10).FirstOrDefault();
                }
                else
                {
                    // Used only when no gear passed the rule above. The first gear with ID exactly
                    // 6 is taken. If none has ID 6, the result is null, so gears without an ID or
                    // with only ID 10 never give a relevant gear.
                    relevantGear = allGears.Where(g => g.IdentificationId.HasValue && g.IdentificationId.Value == 6).FirstOrDefault();
                }

                return relevantGear;
            }
        }

        /// <summary>
        /// Gets the drive components validator.
        /// </summary>
        /// <value>
        /// The drive components validator.
        /// </value>
        public DriveComponentsValidator DriveComponentsValidator
        {
            // The validator is created only when the logic and its drive component service exist.
            // Until then this property returns null, and it is retried on every read until
            // creation succeeds.
            get
            {
                // Cachen der Validator Instanz, dadurch auch Cachen der erstellten Scopes und der auf der Technology gezogenen Elements.
                if (_driveComponentsValidator == null)
                {
                    if (Logic?.DriveComponentService != null)
                    {
                        // Once created, the instance is kept for the lifetime of this object.
                        // Scopes and elements it has already built are reused on later
                        // validations.
                        _driveComponentsValidator = CreateDriveComponentsValidator(Logic.DriveComponentService);
                    }
                }

                return _driveComponentsValidator;
            }
        }
        #endregion

        #region Create new configuration container

        /// <summary>
        /// Gets a new axis configuration container instance.
        /// </summary>
        /// <returns>New axis configuration container instance.</returns>
        public IAxisConfigurationContainer GetNewAxisConfigurationContainer()
        {
            // Unlike the cached property, this builds a fresh container on every call, resets it
            // and does not validate it. The cached axis container and the gear 2 internal flag are
            // not touched.
            var container = new AxisConfigurationContainer(Logic,
                                                           AxisIdToolParameter, 
                                                           AxisIdentCodeToolParameter, 
                                                           AxisSetupToolParameter,
                                                           FeedConstantValueParameter,
                                                           UnlimitedToolParameter,
                                                           WorkingStrokeToolParameter,
                                                           UserUnitToolParameter,
                                                           PhysicalUnitMeter,
                                                           PhysicalUnitRevolution,
                                                           MeterEnumEntry,
                                                           RevolutionSecondsBasedEnumEntry,
                                                           RevolutionMinutesBasedEnumEntry);

            // The reset is done before the container is handed out, so callers always get a
            // container in its reset state rather than one holding the current parameter values.
            container.Reset();
            return container;
        }

        /// <summary>
        /// Gets a new servo drive configuration container instance.
        /// </summary>
        /// <returns>New servo drive configuration container instance.</returns>
        public IServoDriveConfigurationContainer GetNewServoDriveConfigurationContainer()
        {
            var container = new ServoDriveConfigurationContainer(Logic,
                                                                 ServoDriveIdentCodeToolParameter,
                                                                 ServoDriveSupplyVoltageValueParameter);
            container.Reset();
            return container;
        }

        /// <summary>
        /// Gets a new motor configuration container instance.
        /// </summary>
        /// <returns>New motor configuration container instance.</returns>
        public IMotorConfigurationContainer GetNewMotorConfigurationContainer()
        {
            // The factory result is cast to the electric container interface so Reset can be
            // called on it. The cast throws if the factory returns a type that does not implement
            // that interface.
            var container = (IElectricDriveConfigurationContainer)CreateDataModelBasedMotorConfigurationContainer(Logic,
                                                                                                                  MotorIdToolParameter,
                                                                                                                  MotorIdentCodeToolParameter,
                                                                                                                  MotorRatedCurrentToolParameter,
                                                                                                                  MotorMaxCurrentToolParameter,
                                                                                                                  MotorVoltageToolParameter,
                                                                                                                  MotorMaxRevolutionsToolParameter,
                                                                                                                  MotorRatedVelocityToolParameter,
                                                                                                                  MotorTorqueConstantToolParameter,
                                                                                                                  MotorResistanceToolParameter,
                                                                                                                  MotorInductanceToolParameter,
                                                                                                                  MotorRotorInertiaToolParameter,
                                                                                                                  MotorPolePairsToolParameter,
                                                                                                                  MotorEncoderProtocolToolParameter,
                                                                                                                  IsBrakeAvailableToolParameter,
                                                                                                                  MotorTemperatureSensorTypToolParameter,
                                                                                                                  TemperatureSensorCharacteristicToolParameter,
                                                                                                                  MotorI2TTimeUser,
                                                                                                                  MotorTypeToolParameter,
                                                                                                                  MotorEncoderTypeInternalParameter,
                                                                                                                  MotorMaxTorqueInternalParameter,
                                                                                                                  MotorRatedTorqueInternalParameter,
                                                                                                                  MotorEMKConstantInternalParameter,
                                                                                                                  MotorStilStandCurrentToolParameter,
                                                                                                                  MotorCableLengthToolParameter);
            container.Reset();
            // The result is cast back to the motor interface that this method returns.
            return (IMotorConfigurationContainer)container;
        }

        /// <summary>
        /// Gets a new gear 1 configuration container instance.
        /// </summary>
        /// <returns>New gear configuration container instance.</returns>
        public IGearConfigurationContainer GetNewGear1ConfigurationContainer()
        {
            // Each call gives a new, reset gear container built on the gear 1 parameters. The
            // cached gear 1 container is not changed.
            var container = new GearConfigurationContainer(Logic,
                                                           Gear1IdToolParameter,
                                                           Gear1IdentCodeToolParameter,
                                                           Gear1NumeratorToolParameter,
                                                           Gear1DenominatorToolParameter,
                                                          false);

            container.Reset();
            return container;
        }

        /// <summary>
        /// Gets a new gear 2 configuration container instance.
        /// </summary>
        /// <returns>New gear configuration container instance.</returns>
        public IGearConfigurationContainer GetNewGear2ConfigurationContainer()
        {
            // A new, reset gear container built on the gear 2 parameters. It is created with the
            // internal flag set to false.
            var container = new GearConfigurationContainer(Logic,
                                                           Gear2IdToolParameter,
                                                           Gear2IdentCodeToolParameter,
                                                           Gear2NumeratorToolParameter,
                                                           Gear2DenominatorToolParameter,
                                                           false);
            container.Reset();
            return container;
        }

        /// <summary>
        /// Gets a new gear 3 configuration container instance.
        /// </summary>
        /// <returns>New gear configuration container instance.</returns>
        public IGearConfigurationContainer GetNewGear3ConfigurationContainer()
        {
            var container = new GearConfigurationContainer(Logic,
                                                           Gear3IdToolParameter,
                                                           Gear3IdentCodeToolParameter,
                                                           Gear3NumeratorToolParameter,
                                                           Gear3DenominatorToolParameter,
                                                          false);

            container.Reset();
            return container;
        }

        /// <summary>
        /// Gets a new mounting kit configuration container instance.
        /// </summary>
        /// <returns>New mounting kit configuration container instance.</returns>
        public IMountingKitConfigurationContainer GetNewMountingKitConfigurationContainer()
        {
            var container = new MountingKitConfigurationContainer(Logic,
                                                                  MountingKitIdToolParameter,
                                                                  MountingKitInertiaToolParameter);
            container.Reset();
            return container;
        }

        /// <summary>
        /// Gets a new connection shaft configuration container instance.
        /// </summary>
        /// <returns>New connection shaft configuration container instance.</returns>
        public IConnectionShaftConfigurationContainer GetNewConnectionShaftConfigurationContainer()
        {
            // This builds the container through a constructor that takes only the length
            // parameter, and the container is returned without a Reset call.
            return new ConnectionShaftConfigurationContainer(ConnectionShaftLengthToolParameter);
        }
        #endregion
        #endregion

        #region private members

        #region Tool parameters

        #region Inheritance Parameters

        /// <summary>
        /// Gets or sets the servo drive ID tool parameter.
        /// <para>Is used to determine wether to invalidate the validation results of the drive components validator.</para>
        /// </summary>
        /// <value>
        /// The servo drive ID tool parameter.
        /// </value>
        private IToolParameter ServoDriveIdToolParameter
        {
            get { return _servoDriveIdToolParameter; }
            set
            {
                // The handler is removed from the old parameter before the field is replaced.
                // Without this step, a dropped parameter would still trigger servo drive change
                // handling.
                if (_servoDriveIdToolParameter != null)
                {
                    _servoDriveIdToolParameter.PropertyChanged -= OnServoDriveChanged;
                }

                _servoDriveIdToolParameter = value;

                // A null value leaves no parameter subscribed. A non-null value is subscribed once
                // per assignment.
                if (_servoDriveIdToolParameter != null)
                {
                    _servoDriveIdToolParameter.PropertyChanged += OnServoDriveChanged;
                }
            }
        }

        /// <summary>
        /// Gets or sets the Servo Drive Identent codest tool parameter.
        /// <para>Is used to determine wether to invalidate the validation results of the drive components validator.</para>
        /// </summary>
        /// <value>
        /// The Servo Drive Identent codes tool parameter.
        /// </value>
        private IToolParameter ServoDriveIdentCodeToolParameter
        {
            get { return _servoDriveIdentCodeToolParameter; }
            set
            {
                // The same unsubscribe-then-subscribe order is used for every watched parameter,
                // so each parameter has at most one handler from this setter.
                if (_servoDriveIdentCodeToolParameter != null)
                {
                    _servoDriveIdentCodeToolParameter.PropertyChanged -= OnServoDriveChanged;
                }

                _servoDriveIdentCodeToolParameter = value;

                if (_servoDriveIdentCodeToolParameter != null)
                {
                    _servoDriveIdentCodeToolParameter.PropertyChanged += OnServoDriveChanged;
                }
            }
        }

        /// <summary>
        /// Gets or sets the servo drive supply voltage tool parameter.
        /// <para>Is used to determine wether to invalidate the validation results of the drive components validator.</para>
        /// </summary>
        /// <value>
        /// The servo drive supply voltage tool parameter.
        /// </value>
        private IToolValue ServoDriveSupplyVoltageValueParameter
        {
            get { return _servoDriveSupplyVoltageValueParameter; }
            set
            {
                // Changes to the supply voltage are routed to the same servo drive handler as the
                // ID and ident code.
                if (_servoDriveSupplyVoltageValueParameter != null)
                {
                    _servoDriveSupplyVoltageValueParameter.PropertyChanged -= OnServoDriveChanged;
                }

                _servoDriveSupplyVoltageValueParameter = value;

                if (_servoDriveSupplyVoltageValueParameter != null)
                {
                    _servoDriveSupplyVoltageValueParameter.PropertyChanged += OnServoDriveChanged;
                }
            }
        }

        #endregion

        #region MotorData
        /// <summary>
        /// Gets or sets the motor ID tool parameter.
        /// <para>Is used to determine wether to invalidate the validation results of the drive components validator.</para>
        /// </summary>
        /// <value>
        /// The motor ID tool parameter.
        /// </value>
        private IToolParameter MotorIdToolParameter
        {
            get { return _motorIdToolParameter; }
            set
            {
                // The handler is detached from the old motor parameter first, so only the current
                // parameter can trigger motor change handling.
                if (_motorIdToolParameter != null)
                {
                    _motorIdToolParameter.PropertyChanged -= OnMotorChanged;
                }

                _motorIdToolParameter = value;

                if (_motorIdToolParameter != null)
                {
                    _motorIdToolParameter.PropertyChanged += OnMotorChanged;
                }
            }
        }

        /// <summary>
        /// Gets or sets the motor Identent codest tool parameter.
        /// <para>Is used to determine wether to invalidate the validation results of the drive components validator.</para>
        /// </summary>
        /// <value>
        /// The motor Identent codes tool parameter.
        /// </value>
        private IToolParameter MotorIdentCodeToolParameter
        {
            get { return _motorIdentCodeToolParameter; }
            set
            {
                if (_motorIdentCodeToolParameter != null)
                {
                    // The ident code shares the motor handler with all other motor parameters
                    // shown here.
                    _motorIdentCodeToolParameter.PropertyChanged -= OnMotorChanged;
                }

                _motorIdentCodeToolParameter = value;

                if (_motorIdentCodeToolParameter != null)
                {
                    _motorIdentCodeToolParameter.PropertyChanged += OnMotorChanged;
                }
            }
        }

        /// <summary>
        /// Gets or sets the motor rated current tool parameter.
        /// <para>Is used to determine wether to invalidate the validation results of the drive components validator.</para>
        /// </summary>
        /// <value>
        /// The motor rated current tool parameter.
        /// </value>
        private IToolParameter MotorRatedCurrentToolParameter
        {
            get { return _motorRatedCurrentToolParameter; }
            set
            {
                // The handler is detached before the field is reassigned. Assigning the same
                // instance again unsubscribes it and then subscribes it once more.
                if (_motorRatedCurrentToolParameter != null)
                {
                    _motorRatedCurrentToolParameter.PropertyChanged -= OnMotorChanged;
                }

                _motorRatedCurrentToolParameter = value;

                if (_motorRatedCurrentToolParameter != null)
                {
                    _motorRatedCurrentToolParameter.PropertyChanged += OnMotorChanged;
                }
            }
        }

        /// <summary>
        /// Gets or sets the motor max current tool parameter.
        /// <para>Is used to determine wether to invalidate the validation results of the drive components validator.</para>
        /// </summary>
        /// <value>
        /// The motor max current tool parameter.
        /// </value>
        private IToolParameter MotorMaxCurrentToolParameter
        {
            get { return _motorMaxCurrentToolParameter; }
            set
            {
                // Same pattern: unsubscribe the old parameter, store the new one, and subscribe it
                // if it is not null.
                if (_motorMaxCurrentToolParameter != null)
                {
                    _motorMaxCurrentToolParameter.PropertyChanged -= OnMotorChanged;
                }

                _motorMaxCurrentToolParameter = value;

                if (_motorMaxCurrentToolParameter != null)
                {
                    _motorMaxCurrentToolParameter.PropertyChanged += OnMotorChanged;
                }
            }
        }

        /// <summary>
        /// Gets or sets the motor still stand current tool parameter.
        /// <para>Is used to determine wether to invalidate the validation results of the drive components validator.</para>
        /// </summary>
        /// <value>
        /// The motor still stand current tool parameter.
        /// </value>
        private IToolParameter MotorStilStandCurrentToolParameter
        {
            get { return _motorStilStandCurrentToolParameter; }
            set
            {
                // Standstill current changes also route to the motor handler.
                if (_motorStilStandCurrentToolParameter != null)
                {
                    _motorStilStandCurrentToolParameter.PropertyChanged -= OnMotorChanged;
                }

                _motorStilStandCurrentToolParameter = value;

                if (_motorStilStandCurrentToolParameter != null)
                {
                    _motorStilStandCurrentToolParameter.PropertyChanged += OnMotorChanged;
                }
            }
        }

        /// <summary>
        /// Gets or sets the motor voltage tool parameter.
        /// <para>Is used to determine wether to invalidate the validation results of the drive components validator.</para>
        /// </summary>
        /// <value>
        /// The motor voltage tool parameter.
        /// </value>
        private IToolParameter MotorVoltageToolParameter
        {
            get { return _motorVoltageToolParameter; }
            set
            {
                // Same pattern, which keeps exactly one motor handler on the current parameter.
                if (_motorVoltageToolParameter != null)
                {
                    _motorVoltageToolParameter.PropertyChanged -= OnMotorChanged;
                }

                _motorVoltageToolParameter = value;

                if (_motorVoltageToolParameter != null)
                {
                    _motorVoltageToolParameter.PropertyChanged += OnMotorChanged;
                }
            }
        }

        /// <summary>
        /// Gets or sets the motor max revolutions tool parameter.
        /// <para>Is used to determine wether to invalidate the validation results of the drive components validator.</para>
        /// </summary>
        /// <value>
        /// The motor max revolutions tool parameter.
        /// </value>
        private IToolParameter MotorMaxRevolutionsToolParameter
        {
            get { return _motorMaxRevolutionsToolParameter; }
            set
            {
                // Same pattern, which keeps exactly one motor handler on the current parameter.
                if (_motorMaxRevolutionsToolParameter != null)
                {
                    _motorMaxRevolutionsToolParameter.PropertyChanged -= OnMotorChanged;
                }

                _motorMaxRevolutionsToolParameter = value;

                if (_motorMaxRevolutionsToolParameter != null)
                {
                    _motorMaxRevolutionsToolParameter.PropertyChanged += OnMotorChanged;
                }
            }
        }

        /// <summary>
        /// Gets or sets the motor rated velocity tool parameter.
        /// <para>Is used to determine wether to invalidate the validation results of the drive components validator.</para>
        /// </summary>
        /// <value>
        /// The motor rated velocity tool parameter.
        /// </value>
        private IToolParameter MotorRatedVelocityToolParameter
        {
            get { return _motorRatedVelocityToolParameter; }
            set
            {
                // Same pattern, which keeps exactly one motor handler on the current parameter.
                if (_motorRatedVelocityToolParameter != null)
                {
                    _motorRatedVelocityToolParameter.PropertyChanged -= OnMotorChanged;
                }

                _motorRatedVelocityToolParameter = value;

                if (_motorRatedVelocityToolParameter != null)
                {
                    _motorRatedVelocityToolParameter.PropertyChanged += OnMotorChanged;
                }
            }
        }
        #endregion
        #endregion
        #endregion
    }
}
