/*
 * Holds the motor, encoder, brake, temperature-sensor, axis and gear parameters of an electric
 * drive, and hooks each one's PropertyChanged event to a change handler. Motor-related parameters
 * feed OnMotorChanged, axis-related ones feed OnAxisChanged, and the two gear groups feed
 * OnGear1Changed and OnGear2Changed. Almost every setter follows one order: detach the handler
 * from the instance being replaced, store the new reference, then attach the handler to it.
 * Because of this, only the instance currently held in a field can trigger its group's handler.
 * The PlotGeneratorBindingParameter attribute tags many of these properties with a binding target.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Zallevia.Tool.Drives.Common.Lib.MarkFunctionPool;
using Zallevia.Tool.Drives.Interfaces;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic.DriveComponents;

namespace Zallevia.Tool.Drives.LogicBase.DriveComponents
{
    public abstract partial class ElectricDriveComponents
        :DriveComponents, IElectricDriveComponents
    {
        #region private IToolParameter

        /// <summary>
        /// Torque constant (KMNQ/M).
        /// </summary>
        [PlotGeneratorBindingParameter(PlotGeneratorBindingTarget.MotorTorqueConstant)]
        private IToolParameter MotorTorqueConstantToolParameter
        {
            // The getter returns the stored reference unchanged, so it is null until a parameter
            // has been assigned. Code reading this or any sibling property must allow for null.
            get => _motorTorqueConstantToolParameter;
            set
            {
                // Detaching from the outgoing instance first means a torque constant parameter
                // that has been swapped out can no longer call OnMotorChanged.
                if (_motorTorqueConstantToolParameter != null)
                {
                    _motorTorqueConstantToolParameter.PropertyChanged -= OnMotorChanged;
                }

                // The field is overwritten only after the old instance is unhooked, so the old
                // subscription is always removed from the instance that actually had it.
                _motorTorqueConstantToolParameter = value;
                // Assigning null leaves the field null with no handler attached. Assigning the
                // same instance again runs one removal and one addition, so it keeps a single
                // subscription instead of gaining a second.
                if (_motorTorqueConstantToolParameter != null)
                {
                    _motorTorqueConstantToolParameter.PropertyChanged += OnMotorChanged;
                }
            }
        }

        /// <summary>
        /// Stator resistance (20°C) RST. 
        /// </summary>
        [PlotGeneratorBindingParameter(PlotGeneratorBindingTarget.MotorStatorResistance)]
        private IToolParameter MotorResistanceToolParameter
        {
            // Like the torque constant getter, this returns whatever was last assigned, including
            // null.
            get => _motorResistanceToolParameter;
            set
            {
                // Resistance changes go to the same OnMotorChanged handler as torque constant
                // changes, so that handler receives the same kind of call for both.
                if (_motorResistanceToolParameter != null)
                {
                    _motorResistanceToolParameter.PropertyChanged -= OnMotorChanged;
                }

                // Example: assigning parameter A and then parameter B leaves A with no
                // OnMotorChanged subscription from this class and B with exactly one.
                _motorResistanceToolParameter = value;
                // The null check skips subscription when the property is being cleared, so a null
                // assignment only unhooks the previous value.
                if (_motorResistanceToolParameter != null)
                {
                    _motorResistanceToolParameter.PropertyChanged += OnMotorChanged;
                }
            }
        }

        /// <summary>
        /// Stator inductance (60°C, LCR meter RS) LST
        /// </summary>
        [PlotGeneratorBindingParameter(PlotGeneratorBindingTarget.MotorStatorInductance)]
        private IToolParameter MotorInductanceToolParameter
        {
            // The getter performs no lookup or creation and simply exposes the stored inductance
            // parameter.
            get => _motorInductanceToolParameter;
            set
            {
                // Unhooking before replacement keeps a stale inductance parameter from driving
                // motor handling after a new one is assigned.
                if (_motorInductanceToolParameter != null)
                {
                    _motorInductanceToolParameter.PropertyChanged -= OnMotorChanged;
                }

                _motorInductanceToolParameter = value;
                if (_motorInductanceToolParameter != null)
                {
                    // From this point on, any PropertyChanged raised by the new inductance
                    // parameter reaches OnMotorChanged.
                    _motorInductanceToolParameter.PropertyChanged += OnMotorChanged;
                }
            }
        }

        /// <summary>
        /// Rotor moment of inertia incl. holding brake JROLE+.
        /// </summary>
        [PlotGeneratorBindingParameter(PlotGeneratorBindingTarget.MotorRotorInertia)]
        private IToolParameter MotorRotorInertiaToolParameter
        {
            get => _motorRotorInertiaToolParameter;
            set
            {
                // The rotor inertia parameter follows the same detach, store, attach order.
                // Reordering those steps would leave the old instance subscribed, or subscribe the
                // new one twice.
                if (_motorRotorInertiaToolParameter != null)
                {
                    _motorRotorInertiaToolParameter.PropertyChanged -= OnMotorChanged;
                }

                _motorRotorInertiaToolParameter = value;
                if (_motorRotorInertiaToolParameter != null)
                {
                    // Once attached, inertia changes reach OnMotorChanged through the same path as
                    // the electrical motor values above.
                    _motorRotorInertiaToolParameter.PropertyChanged += OnMotorChanged;
                }
            }
        }

        /// <summary>
        /// Pole pair number pp.
        /// </summary>
        [PlotGeneratorBindingParameter(PlotGeneratorBindingTarget.MotorNumberOfPlotPairs)]
        private IToolParameter MotorPolePairsToolParameter
        {
            get => _motorPolePairsToolParameter;
            set
            {
                // The pole pair parameter is guarded the same way, so clearing it to null removes
                // its handler without any further action.
                if (_motorPolePairsToolParameter != null)
                {
                    _motorPolePairsToolParameter.PropertyChanged -= OnMotorChanged;
                }

                _motorPolePairsToolParameter = value;
                if (_motorPolePairsToolParameter != null)
                {
                    // The pole pair count, once assigned, triggers the shared motor handler like
                    // the other motor characteristics.
                    _motorPolePairsToolParameter.PropertyChanged += OnMotorChanged;
                }
            }
        }

        /// <summary>
        /// Encoder protocol at A. 
        /// </summary>
        private IToolParameter MotorEncoderProtocolToolParameter
        {
            // The encoder protocol parameter carries no PlotGeneratorBindingParameter attribute,
            // unlike most motor parameters here.
            get => _motorEncoderProtocolToolParameter;
            set
            {
                if (_motorEncoderProtocolToolParameter != null)
                {
                    // Even without a binding attribute, the setter keeps the same subscription
                    // rule, so encoder protocol changes still reach OnMotorChanged.
                    _motorEncoderProtocolToolParameter.PropertyChanged -= OnMotorChanged;
                }

                _motorEncoderProtocolToolParameter = value;
                if (_motorEncoderProtocolToolParameter != null)
                {
                    _motorEncoderProtocolToolParameter.PropertyChanged += OnMotorChanged;
                }
            }
        }

        /// <summary>
        /// Motor type.
        /// Round motor, linear motor, round motor (C6)
        /// </summary>
        [PlotGeneratorBindingParameter(PlotGeneratorBindingTarget.MotorType)]
        public IToolParameter MotorTypeToolParameter
        {
            // This property is public, so code outside the class can replace the motor type
            // parameter. The setter's subscription handling still applies to those assignments.
            get => _motorTypeToolParameter;
            set
            {
                // An external caller that assigns a new motor type parameter automatically unhooks
                // the previous one here; no separate cleanup call is needed.
                if (_motorTypeToolParameter != null)
                {
                    _motorTypeToolParameter.PropertyChanged -= OnMotorChanged;
                }

                _motorTypeToolParameter = value;
                if (_motorTypeToolParameter != null)
                {
                    // A motor type change is routed to the same handler as the physical motor
                    // constants, not to a separate one.
                    _motorTypeToolParameter.PropertyChanged += OnMotorChanged;
                }
            }
        }

        /// <summary>
        /// Gets or sets the tool parameter for the holding brake option.
        /// </summary>
        [PlotGeneratorBindingParameter(PlotGeneratorBindingTarget.IsMotorBrakeAvailable)]
        private IToolParameter IsBrakeAvailableToolParameter
        {
            get => _isBrakeAvailableToolParameter;
            set
            {
                // The brake availability parameter is private but sits in the same OnMotorChanged
                // group as the motor constants.
                if (_isBrakeAvailableToolParameter != null)
                {
                    _isBrakeAvailableToolParameter.PropertyChanged -= OnMotorChanged;
                }

                _isBrakeAvailableToolParameter = value;
                if (_isBrakeAvailableToolParameter != null)
                {
                    // After attachment, toggling brake availability on this instance reaches
                    // OnMotorChanged.
                    _isBrakeAvailableToolParameter.PropertyChanged += OnMotorChanged;
                }
            }
        }

        /// <summary>
        /// Type of temperature sensor in the motor.
        /// None, KTY83-122, KTY84-130, PT1000, PTC resistor
        /// </summary>
        [PlotGeneratorBindingParameter(PlotGeneratorBindingTarget.MotorTemperatureSensorType)]
        private IToolParameter MotorTemperatureSensorTypToolParameter
        {
            get => _motorTemperatureSensorTypToolParameter;
            set
            {
                // The temperature sensor type parameter follows the same detach-before-replace
                // order, keyed on the field name as it stands.
                if (_motorTemperatureSensorTypToolParameter != null)
                {
                    _motorTemperatureSensorTypToolParameter.PropertyChanged -= OnMotorChanged;
                }

                _motorTemperatureSensorTypToolParameter = value;
                if (_motorTemperatureSensorTypToolParameter != null)
                {
                    // Changes to the sensor type reach OnMotorChanged in the same way as changes
                    // to the sensor characteristic parameter below.
                    _motorTemperatureSensorTypToolParameter.PropertyChanged += OnMotorChanged;
                }
            }
        }

        /// <summary>
        /// Gets or sets characteristics and functional parameters of the temperature sensor.
        /// The sensor transmits its sensor characteristic curve as text.
        /// Step 1: The text is divided into parts according to the number of sensor sections.
        /// Step 2: The parts of the text are divided into four areas, separated by semicolons:
        /// 1. sensor section, 2. gradient K1 end value, 3. constant B1, 4. limit temperature t_temp_lim.
        /// </summary>
        private IToolParameter TemperatureSensorCharacteristicToolParameter
        {
            get => _temperatureSensorCharacteristicToolParameter;
            set
            {
                // The setter does nothing with the characteristic text itself. It only moves the
                // change subscription from the old parameter object to the new one.
                if (_temperatureSensorCharacteristicToolParameter != null)
                {
                    _temperatureSensorCharacteristicToolParameter.PropertyChanged -= OnMotorChanged;
                }

                _temperatureSensorCharacteristicToolParameter = value;
                if (_temperatureSensorCharacteristicToolParameter != null)
                {
                    // Any PropertyChanged from the new characteristic parameter, such as an edited
                    // curve text, reaches OnMotorChanged.
                    _temperatureSensorCharacteristicToolParameter.PropertyChanged += OnMotorChanged;
                }
            }
        }

        /// <summary>
        /// Gets or sets the tool parameter for brake closing delay time.
        /// </summary>
        private IToolParameter MotorBrakeOneClosingDelayTimeToolParameter
        {
            get => _motorBrakeOneClosingDelayTimeToolParameter;
            set
            {
                // The closing delay parameter has no binding attribute but is still wired into the
                // motor handler group.
                if (_motorBrakeOneClosingDelayTimeToolParameter != null)
                {
                    _motorBrakeOneClosingDelayTimeToolParameter.PropertyChanged -= OnMotorChanged;
                }

                _motorBrakeOneClosingDelayTimeToolParameter = value;
                if (_motorBrakeOneClosingDelayTimeToolParameter != null)
                {
                    // Closing delay changes are reported through OnMotorChanged, the same handler
                    // used for the opening delay below.
                    _motorBrakeOneClosingDelayTimeToolParameter.PropertyChanged += OnMotorChanged;
                }
            }
        }

        /// <summary>
        /// Gets or sets the tool parameter for brake opening delay time.
        /// </summary>
        private IToolParameter MotorBrakeOneOpeningDelayTimeToolParameter
        {
            get => _motorBrakeOneOpeningDelayTimeToolParameter;
            set
            {
                // The opening delay uses the same guarded unhook, so replacing it never leaves two
                // delay instances subscribed.
                if (_motorBrakeOneOpeningDelayTimeToolParameter != null)
                {
                    _motorBrakeOneOpeningDelayTimeToolParameter.PropertyChanged -= OnMotorChanged;
                }

                _motorBrakeOneOpeningDelayTimeToolParameter = value;
                if (_motorBrakeOneOpeningDelayTimeToolParameter != null)
                {
                    // With this subscription in place, both brake delay times, once assigned, feed
                    // motor change handling.
                    _motorBrakeOneOpeningDelayTimeToolParameter.PropertyChanged += OnMotorChanged;
                }
            }
        }

        /// <summary>
        /// Gets or sets the customer thermal time constant of the motor.
        /// </summary>
        private IToolParameter MotorI2TTimeUser
        {
            get => _motori2TTimeUser;
            set
            {
                // Here the property name and the field name differ from the ToolParameter suffix
                // pattern, but the subscription logic is identical.
                if (_motori2TTimeUser != null)
                {
                    _motori2TTimeUser.PropertyChanged -= OnMotorChanged;
                }

                _motori2TTimeUser = value;
                if (_motori2TTimeUser != null)
                {
                    // A change to the user thermal time constant reaches OnMotorChanged once this
                    // handler is attached.
                    _motori2TTimeUser.PropertyChanged += OnMotorChanged;
                }
            }
        }

        /// <summary>
        /// For purely open-loop control in the motor configuration the selection 
        /// of the closed and open loop control is fixed.
        /// This parameter is still a system parameter to adapt older patches.
        /// </summary>
        private IToolParameter PureOpenLoopToolParameter
        {
            get => _pureOpenLoopToolParameter;
            set
            {
                // The pure open-loop parameter is tracked like the other motor parameters, so its
                // changes reach OnMotorChanged.
                if (_pureOpenLoopToolParameter != null)
                {
                    _pureOpenLoopToolParameter.PropertyChanged -= OnMotorChanged;
                }

                _pureOpenLoopToolParameter = value;
                if (_pureOpenLoopToolParameter != null)
                {
                    // Attaching here makes a switch of the open-loop selection on this instance
                    // reach the shared motor handler.
                    _pureOpenLoopToolParameter.PropertyChanged += OnMotorChanged;
                }
            }
        }

        /// <summary>
        /// In the open loop manual setpoint for field-forming current (I_d) of the motor.
        /// </summary>
        private IToolParameter IdSetpointParameter
        {
            get => _idSetpointParameter;
            set
            {
                // The I_d setpoint parameter uses a field named without the ToolParameter suffix
                // but follows the same detach, store, attach order.
                if (_idSetpointParameter != null)
                {
                    _idSetpointParameter.PropertyChanged -= OnMotorChanged;
                }

                _idSetpointParameter = value;
                if (_idSetpointParameter != null)
                {
                    // Setpoint edits on the new instance reach OnMotorChanged from here on.
                    _idSetpointParameter.PropertyChanged += OnMotorChanged;
                }
            }
        }

        /// <summary>
        /// Electr. location of mechanical zero-pt at rotating (0-360°)/linear motors.
        /// </summary>
        private IToolParameter MotorZeroAngleLocationParameter
        {
            get => _motorZeroAngleLocationParameter;
            set
            {
                // The zero-angle location parameter is unhooked first, so only the latest
                // assignment reports angle changes.
                if (_motorZeroAngleLocationParameter != null)
                {
                    _motorZeroAngleLocationParameter.PropertyChanged -= OnMotorChanged;
                }

                _motorZeroAngleLocationParameter = value;
                if (_motorZeroAngleLocationParameter != null)
                {
                    // Angle changes are grouped with the motor parameters and reach
                    // OnMotorChanged.
                    _motorZeroAngleLocationParameter.PropertyChanged += OnMotorChanged;
                }
            }
        }

        /// <summary>
        /// No referencing of the motor encoder required.
        /// </summary>
        private IToolParameter EncoderIsAlwaysReferencedToolParameter
        {
            get => _encoderIsAlwaysReferencedToolParameter;
            set
            {
                // The always-referenced flag is guarded the same way, so a null assignment simply
                // detaches it.
                if (_encoderIsAlwaysReferencedToolParameter != null)
                {
                    _encoderIsAlwaysReferencedToolParameter.PropertyChanged -= OnMotorChanged;
                }

                _encoderIsAlwaysReferencedToolParameter = value;
                if (_encoderIsAlwaysReferencedToolParameter != null)
                {
                    // Toggling this flag on the stored instance reaches OnMotorChanged.
                    _encoderIsAlwaysReferencedToolParameter.PropertyChanged += OnMotorChanged;
                }
            }
        }

        /// <summary>
        /// Gets or sets the gear factor for motor encoder.
        /// </summary>
        private IToolParameter GearFactorToolParameter
        {
            get => _gearFactorToolParameter;
            set
            {
                // Although it concerns the motor encoder's gear factor, this parameter belongs to
                // the motor handler group, not the gear 1 or gear 2 groups below.
                if (_gearFactorToolParameter != null)
                {
                    _gearFactorToolParameter.PropertyChanged -= OnMotorChanged;
                }

                _gearFactorToolParameter = value;
                if (_gearFactorToolParameter != null)
                {
                    // Gear factor changes therefore reach OnMotorChanged, not OnGear1Changed or
                    // OnGear2Changed.
                    _gearFactorToolParameter.PropertyChanged += OnMotorChanged;
                }
            }
        }

        /// <summary>
        /// The transfer function (time constant T of 1st order lag element) can be changed in the transfer 
        /// from the evaluation electronics to the position/linear measuring system.
        /// </summary>
        private IToolParameter TimeConstantVelocityFilterToolParameter
        {
            get => _timeConstantVelocityFilterToolParameter;
            set
            {
                // The velocity filter time constant is tracked in the motor group with the same
                // replacement rule.
                if (_timeConstantVelocityFilterToolParameter != null)
                {
                    _timeConstantVelocityFilterToolParameter.PropertyChanged -= OnMotorChanged;
                }

                _timeConstantVelocityFilterToolParameter = value;
                if (_timeConstantVelocityFilterToolParameter != null)
                {
                    // Once attached, a change to the filter time constant reaches OnMotorChanged.
                    _timeConstantVelocityFilterToolParameter.PropertyChanged += OnMotorChanged;
                }
            }
        }

        /// <summary>
        /// Length of cable between motor and controller.
        /// </summary>
        private IToolParameter MotorCableLengthToolParameter
        {
            get => _motorCableLengthToolParameter;
            set
            {
                // The cable length parameter completes the private motor group and is unhooked
                // before replacement.
                if (_motorCableLengthToolParameter != null)
                {
                    _motorCableLengthToolParameter.PropertyChanged -= OnMotorChanged;
                }

                _motorCableLengthToolParameter = value;
                if (_motorCableLengthToolParameter != null)
                {
                    // Cable length changes reach OnMotorChanged like every other parameter in this
                    // motor group.
                    _motorCableLengthToolParameter.PropertyChanged += OnMotorChanged;
                }
            }
        }

        /// <summary>
        /// Encoder type enumeration value. (Rotatory Sin/Cos, Rotatory Redundant Sin/Cos, Linear TTL, Linear SIN/COS, ...)
        /// </summary>
        [PlotGeneratorBindingParameter(PlotGeneratorBindingTarget.MotorEncoderType)]
        public IToolValue MotorEncoderTypeInternalParameter
        {
            // This property is typed as IToolValue rather than IToolParameter, but the setter
            // relies only on PropertyChanged, so it is handled the same way.
            get => _motorEncoderTypeInternalParameter;
            set
            {
                // Being public, the encoder type value can be replaced from outside, and the old
                // value still loses its OnMotorChanged subscription here.
                if (_motorEncoderTypeInternalParameter != null)
                {
                    _motorEncoderTypeInternalParameter.PropertyChanged -= OnMotorChanged;
                }

                _motorEncoderTypeInternalParameter = value;
                if (_motorEncoderTypeInternalParameter != null)
                {
                    // Encoder type changes on the stored value reach OnMotorChanged.
                    _motorEncoderTypeInternalParameter.PropertyChanged += OnMotorChanged;
                }
            }
        }

        /// <summary>
        /// Gets or sets the Multiturn Support of highest resolution position measuring system in [revolutions].
        /// </summary>
        [PlotGeneratorBindingParameter(PlotGeneratorBindingTarget.MotorEncoderMultiturnSupport)]
        public IToolParameter MultiturnSupportToolParameter
        {
            get => _multiturnSupportToolParameter;
            set
            {
                // The public multiturn support parameter uses the same guard, so external
                // reassignment never leaves two subscriptions behind.
                if (_multiturnSupportToolParameter != null)
                {
                    _multiturnSupportToolParameter.PropertyChanged -= OnMotorChanged;
                }

                _multiturnSupportToolParameter = value;
                if (_multiturnSupportToolParameter != null)
                {
                    // Multiturn support changes are reported to the motor handler, not the axis
                    // handler.
                    _multiturnSupportToolParameter.PropertyChanged += OnMotorChanged;
                }
            }
        }

        /// <summary>
        /// continuous stall torque of the motor.
        /// </summary>
        [PlotGeneratorBindingParameter(PlotGeneratorBindingTarget.MotorMaxTorque)]
        public IToolValue MotorMaxTorqueInternalParameter
        {
            // The maximum torque is an IToolValue exposed publicly, and its getter may return null
            // until a value has been assigned.
            get => _motorMaxTorqueInternalParameter;
            set
            {
                // Unhooking the previous torque value keeps only the currently stored one linked
                // to OnMotorChanged.
                if (_motorMaxTorqueInternalParameter != null)
                {
                    _motorMaxTorqueInternalParameter.PropertyChanged -= OnMotorChanged;
                }

                _motorMaxTorqueInternalParameter = value;
                if (_motorMaxTorqueInternalParameter != null)
                {
                    _motorMaxTorqueInternalParameter.PropertyChanged += OnMotorChanged;
                }
            }
        }

        /// <summary>
        /// rated torque of the motor.
        /// </summary>
        [PlotGeneratorBindingParameter(PlotGeneratorBindingTarget.MotorRatedTorque)]
        public IToolValue MotorRatedTorqueInternalParameter
        {
            get => _motorRatedTorqueInternalParameter;
            set
            {
                // The rated torque value is paired with the maximum torque above and uses the same
                // public replacement path.
                if (_motorRatedTorqueInternalParameter != null)
                {
                    _motorRatedTorqueInternalParameter.PropertyChanged -= OnMotorChanged;
                }

                _motorRatedTorqueInternalParameter = value;
                if (_motorRatedTorqueInternalParameter != null)
                {
                    // Rated torque changes reach OnMotorChanged once this subscription is made.
                    _motorRatedTorqueInternalParameter.PropertyChanged += OnMotorChanged;
                }
            }
        }

        /// <summary>
        /// Axis ID
        /// </summary>
        [PlotGeneratorBindingParameter(PlotGeneratorBindingTarget.AxisId)]
        private IToolParameter AxisIdToolParameter
        {
            // From here on the properties form the axis group. Their subscriptions go to
            // OnAxisChanged instead of OnMotorChanged.
            get => _axisIdToolParameter;
            set
            {
                if (_axisIdToolParameter != null)
                {
                    // Detaching OnAxisChanged from the previous axis ID parameter stops a replaced
                    // axis from reporting into this instance.
                    _axisIdToolParameter.PropertyChanged -= OnAxisChanged;
                }

                _axisIdToolParameter = value;
                if (_axisIdToolParameter != null)
                {
                    // After this line, an axis ID change on the new instance reaches
                    // OnAxisChanged.
                    _axisIdToolParameter.PropertyChanged += OnAxisChanged;
                }
            }
        }

        /// <summary>
        /// Axis Ident code
        /// </summary>
        [PlotGeneratorBindingParameter(PlotGeneratorBindingTarget.AxisIdentCode)]
        private IToolParameter AxisIdentCodeToolParameter 
        {
            get => _axisIdentCodeToolParameter;
            set
            {
                // The ident code parameter is swapped with the same detach, store, attach order
                // used throughout the axis group.
                if (_axisIdentCodeToolParameter != null)
                {
                    _axisIdentCodeToolParameter.PropertyChanged -= OnAxisChanged;
                }

                _axisIdentCodeToolParameter = value;
                if (_axisIdentCodeToolParameter != null)
                {
                    // Ident code changes share OnAxisChanged with the axis ID.
                    _axisIdentCodeToolParameter.PropertyChanged += OnAxisChanged;
                }
            }
        }

        /// <summary>
        /// Gets the feed constant numerator for linear axes.
        /// </summary>
        private IToolParameter FeedConstantNumeratorToolParameter
        {
            get => _feedConstantNumeratorToolParameter;
            // Unlike its neighbours, this setter only stores the reference and attaches no
            // handler, so numerator changes raise no call from this class.
            set => _feedConstantNumeratorToolParameter = value;
        }

        /// <summary>
        /// Gets the feed constant denominator for linear axes.
        /// </summary>
        private IToolParameter FeedConstantDenominatorToolParameter
        {
            get => _feedConstantDenominatorToolParameter;
            // The denominator is stored the same way, without any PropertyChanged subscription.
            set => _feedConstantDenominatorToolParameter = value;
        }

        /// <summary>
        /// Feed constant of the axis. (mm/U)
        /// </summary>
        [PlotGeneratorBindingParameter(PlotGeneratorBindingTarget.FeedConstant)]
        private IToolValue FeedConstantValueParameter
        {
            // The feed constant is an IToolValue and is watched directly through OnAxisChanged.
            get => _feedConstantValueParameter;
            set
            {
                // Replacing the feed constant value unhooks the old one first, so only one feed
                // constant instance is linked at a time.
                if (_feedConstantValueParameter != null)
                {
                    _feedConstantValueParameter.PropertyChanged -= OnAxisChanged;
                }

                _feedConstantValueParameter = value;
                if (_feedConstantValueParameter != null)
                {
                    _feedConstantValueParameter.PropertyChanged += OnAxisChanged;
                }
            }
        }

        /// <summary>
        /// Gets the working stroke of the axis.
        /// </summary>
        [PlotGeneratorBindingParameter(PlotGeneratorBindingTarget.WorkingStroke)]
        private IToolParameter WorkingStrokeToolParameter
        {
            // The working stroke getter returns the stored parameter or null.
            get => _workingStrokeToolParameter;
            set
            {
                // The working stroke parameter is unhooked from OnAxisChanged before the new one
                // is stored.
                if (_workingStrokeToolParameter != null)
                {
                    _workingStrokeToolParameter.PropertyChanged -= OnAxisChanged;
                }

                _workingStrokeToolParameter = value;
                if (_workingStrokeToolParameter != null)
                {
                    _workingStrokeToolParameter.PropertyChanged += OnAxisChanged;
                }
            }
        }

        /// <summary>
        /// Describes whether a software limit is available or not.
        /// </summary>
        [PlotGeneratorBindingParameter(PlotGeneratorBindingTarget.AxisUnlimited)]
        private IToolParameter UnlimitedToolParameter
        {
            get => _unlimitedToolParameter;
            set
            {
                // The unlimited flag follows the same guarded replacement and reports into
                // OnAxisChanged.
                if (_unlimitedToolParameter != null)
                {
                    _unlimitedToolParameter.PropertyChanged -= OnAxisChanged;
                }

                _unlimitedToolParameter = value;
                if (_unlimitedToolParameter != null)
                {
                    // Switching the unlimited flag on the stored instance reaches OnAxisChanged.
                    _unlimitedToolParameter.PropertyChanged += OnAxisChanged;
                }
            }
        }

        /// <summary>
        /// Gets an axis setup
        /// </summary>
        private IToolParameter AxisSetupToolParameter
        {
            get => _axisSetupToolParameter;
            set
            {
                // The axis setup parameter carries no binding attribute but is still wired to
                // OnAxisChanged.
                if (_axisSetupToolParameter != null)
                {
                    _axisSetupToolParameter.PropertyChanged -= OnAxisChanged;
                }

                _axisSetupToolParameter = value;
                if (_axisSetupToolParameter != null)
                {
                    _axisSetupToolParameter.PropertyChanged += OnAxisChanged;
                }
            }
        }

        /// <summary>
        /// Gets the movement limit weighted torque.
        /// </summary>
        [PlotGeneratorBindingParameter(PlotGeneratorBindingTarget.AxisMaximumTorque)]
        private IToolParameter AxisMaximumTorqueToolParameter
        {
            get => _axisMaximumTorqueToolParameter;
            set
            {
                // The maximum axis torque belongs to the axis group, so its changes go to
                // OnAxisChanged, not to the motor handler used for motor torque.
                if (_axisMaximumTorqueToolParameter != null)
                {
                    _axisMaximumTorqueToolParameter.PropertyChanged -= OnAxisChanged;
                }

                _axisMaximumTorqueToolParameter = value;
                if (_axisMaximumTorqueToolParameter != null)
                {
                    _axisMaximumTorqueToolParameter.PropertyChanged += OnAxisChanged;
                }
            }
        }

        /// <summary>
        /// Gets the handling type.
        /// </summary>
        [PlotGeneratorBindingParameter(PlotGeneratorBindingTarget.AxisHandlingType)]
        private IToolParameter UserUnitToolParameter
        {
            // This property's binding target is the handling type, and its changes are reported
            // through the axis handler.
            get => _userUnitToolParameter;
            set
            {
                // Replacing this parameter detaches OnAxisChanged from the previous instance
                // before the new one is stored.
                if (_userUnitToolParameter != null)
                {
                    _userUnitToolParameter.PropertyChanged -= OnAxisChanged;
                }

                _userUnitToolParameter = value;
                if (_userUnitToolParameter != null)
                {
                    _userUnitToolParameter.PropertyChanged += OnAxisChanged;
                }
            }
        }

        /// <summary>
        /// Gear 1 Id
        /// </summary>
        [PlotGeneratorBindingParameter(PlotGeneratorBindingTarget.Gear1Id)]
        private IToolParameter Gear1IdToolParameter
        {
            // Gear 1 parameters form their own group. Each of them subscribes to OnGear1Changed.
            get => _gear1IdToolParameter;
            set
            {
                if (_gear1IdToolParameter != null)
                {
                    // Unhooking here keeps a replaced gear 1 ID parameter from calling
                    // OnGear1Changed.
                    _gear1IdToolParameter.PropertyChanged -= OnGear1Changed;
                }

                _gear1IdToolParameter = value;
                if (_gear1IdToolParameter != null)
                {
                    _gear1IdToolParameter.PropertyChanged += OnGear1Changed;
                }
            }
        }

        /// <summary>
        /// The gear 1 ident code parameter is bound to its plot generator target and follows the
        /// gear 1 subscription rule.
        /// </summary>
        [PlotGeneratorBindingParameter(PlotGeneratorBindingTarget.Gear1IvdentCode)]
        private IToolParameter Gear1IdentCodeToolParameter
        {
            get => _gear1IdentCodeToolParameter;
            set
            {
                if (_gear1IdentCodeToolParameter != null)
                {
                    // The old ident code instance is detached from OnGear1Changed before the field
                    // is overwritten.
                    _gear1IdentCodeToolParameter.PropertyChanged -= OnGear1Changed;
                }

                _gear1IdentCodeToolParameter = value;
                if (_gear1IdentCodeToolParameter != null)
                {
                    _gear1IdentCodeToolParameter.PropertyChanged += OnGear1Changed;
                }
            }
        }

        /// <summary>
        /// The gear 1 numerator is one half of the gear 1 ratio. Its changes reach OnGear1Changed.
        /// </summary>
        [PlotGeneratorBindingParameter(PlotGeneratorBindingTarget.Gear1Numerator)]
        private IToolParameter Gear1NumeratorToolParameter
        {
            get => _gear1NumeratorToolParameter;
            set
            {
                if (_gear1NumeratorToolParameter != null)
                {
                    // Detach-first replacement keeps at most one gear 1 numerator linked to the
                    // handler.
                    _gear1NumeratorToolParameter.PropertyChanged -= OnGear1Changed;
                }

                _gear1NumeratorToolParameter = value;
                if (_gear1NumeratorToolParameter != null)
                {
                    _gear1NumeratorToolParameter.PropertyChanged += OnGear1Changed;
                }
            }
        }

        /// <summary>
        /// The gear 1 denominator pairs with the numerator above and uses the same handler.
        /// </summary>
        [PlotGeneratorBindingParameter(PlotGeneratorBindingTarget.Gear1Denominator)]
        private IToolParameter Gear1DenominatorToolParameter
        {
            get => _gear1DenominatorToolParameter;
            set
            {
                if (_gear1DenominatorToolParameter != null)
                {
                    _gear1DenominatorToolParameter.PropertyChanged -= OnGear1Changed;
                }

                _gear1DenominatorToolParameter = value;
                if (_gear1DenominatorToolParameter != null)
                {
                    // After attachment, a denominator change reaches OnGear1Changed, just as a
                    // numerator change does.
                    _gear1DenominatorToolParameter.PropertyChanged += OnGear1Changed;
                }
            }
        }

        /// <summary>
        /// Gear 2 parameters mirror gear 1 but report into OnGear2Changed, so the two gears'
        /// changes stay on separate handlers.
        /// </summary>
        [PlotGeneratorBindingParameter(PlotGeneratorBindingTarget.Gear2Id)]
        private IToolParameter Gear2IdToolParameter
        {
            get => _gear2IdToolParameter;
            set
            {
                if (_gear2IdToolParameter != null)
                {
                    // The previous gear 2 ID instance loses its OnGear2Changed subscription before
                    // replacement.
                    _gear2IdToolParameter.PropertyChanged -= OnGear2Changed;
                }

                _gear2IdToolParameter = value;
                if (_gear2IdToolParameter != null)
                {
                    _gear2IdToolParameter.PropertyChanged += OnGear2Changed;
                }
            }
        }

        /// <summary>
        /// The gear 2 ident code parameter is bound to its plot generator target and reports to
        /// OnGear2Changed.
        /// </summary>
        [PlotGeneratorBindingParameter(PlotGeneratorBindingTarget.Gear2IdentCode)]
        private IToolParameter Gear2IdentCodeToolParameter
        {
            get => _gear2IdentCodeToolParameter;
            set
            {
                if (_gear2IdentCodeToolParameter != null)
                {
                    // Unhooking first means only the current gear 2 ident code can trigger gear 2
                    // handling.
                    _gear2IdentCodeToolParameter.PropertyChanged -= OnGear2Changed;
                }

                _gear2IdentCodeToolParameter = value;
                if (_gear2IdentCodeToolParameter != null)
                {
                    _gear2IdentCodeToolParameter.PropertyChanged += OnGear2Changed;
                }
            }
        }

        /// <summary>
        /// The gear 2 numerator is one half of the gear 2 ratio and is watched by OnGear2Changed.
        /// </summary>
        [PlotGeneratorBindingParameter(PlotGeneratorBindingTarget.Gear2Numerator)]
        private IToolParameter Gear2NumeratorToolParameter
        {
            get => _gear2NumeratorToolParameter;
            set
            {
                if (_gear2NumeratorToolParameter != null)
                {
                    // The old numerator is detached before the new one is stored, so reassignment
                    // never doubles the subscription.
                    _gear2NumeratorToolParameter.PropertyChanged -= OnGear2Changed;
                }

                _gear2NumeratorToolParameter = value;
                if (_gear2NumeratorToolParameter != null)
                {
                    _gear2NumeratorToolParameter.PropertyChanged += OnGear2Changed;
                }
            }
        }

        /// <summary>
        /// The gear 2 denominator completes the gear 2 group with the same subscription rule.
        /// </summary>
        [PlotGeneratorBindingParameter(PlotGeneratorBindingTarget.Gear2Denominator)]
        private IToolParameter Gear2DenominatorToolParameter
        {
            get => _gear2DenominatorToolParameter;
            set
            {
                if (_gear2DenominatorToolParameter != null)
                {
                    _gear2DenominatorToolParameter.PropertyChanged -= OnGear2Changed;
                }

                _gear2DenominatorToolParameter = value;
                if (_gear2DenominatorToolParameter != null)
                {
                    // After attachment, a change to either gear 2 ratio term reaches
                    // OnGear2Changed.
                    _gear2DenominatorToolParameter.PropertyChanged += OnGear2Changed;
                }
            }
        }
        #endregion
    }
}
