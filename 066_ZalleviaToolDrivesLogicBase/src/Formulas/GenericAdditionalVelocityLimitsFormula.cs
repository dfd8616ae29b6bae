namespace Zallevia.Tool.Drives.LogicBase.Formulas
{
    using Zallevia.Drives.Configuration.Contract;
    using Zallevia.Tool.Drives.CommonLibBase;
    using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
    using Zallevia.Tool.Drives.Interfaces.DataModel;
    using Zallevia.Tool.Drives.Interfaces.Definitions;
    using Zallevia.Tool.Drives.Interfaces.Logic;
    using Zallevia.Tool.Drives.Interfaces.Logic.DriveComponents;
    using Zallevia.Tool.Drives.Interfaces.Messenger;
    using Zallevia.Tool.Sdk.Messenger.Interfaces;
    using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
    using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Class for generic additional velocity limits formula.
    /// </summary>
    public abstract class GenericAdditionalVelocityLimitsFormula : LimitFormulaBase
    {
        /// <summary>
        /// Gets the additional blacklist addresses to not apply additional constraints.
        /// </summary>
        protected abstract IEnumerable<ParameterAddress> GetAdditionalBlacklistAddresses { get; }

        /// <summary>
        /// Gets the physical quantity of the speed like rotation speed.
        /// </summary>
        public abstract IPhysicalQuantity SpeedPhysicalQuantity { get; }

        /// <summary>
        /// Gets the physical unit definition of the RPM motor unit.
        /// </summary>
        public abstract PhysicalUnitDefinition RevolutionPerMinuteMotorUnitDefinition { get; }

        private List<ParameterAddress> Blacklist
        {
            get
            {
                var blacklist = new List<ParameterAddress>();
                if (GetAdditionalBlacklistAddresses != null)
                {
                    blacklist.AddRange(GetAdditionalBlacklistAddresses);
                }

                return blacklist;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GenericAdditionalVelocityLimitsFormula"/> class.
        /// </summary>
        /// <param name="messenger">The messenger instance.</param>
        /// <param name="logic">The logic instance.</param>
        /// <param name="formulaIsDisabled">Flag indicating if the formula is disabled.</param>
        public GenericAdditionalVelocityLimitsFormula(IMessenger messenger, ILogic logic, bool formulaIsDisabled) : base(messenger, logic, formulaIsDisabled) { }

        /// <inheritdoc/>
        protected override void Calculate(IEnumerable<IToolParameter> toolParametersInputs, IEnumerable<IToolValue> internalParametersInputs, IEnumerable<IToolParameter> toolParametersTargets, IEnumerable<IToolValue> internalParametersTargets, string addressString, string propertyName)
        {
            IToolParameter motorSideGearRatio = GetInputToolParameter(this.GearRatioMotorSideParameterAddress);
            IToolParameter drivingShaftGearRatio = GetInputToolParameter(this.GearRatioDrivingShaftParameterAddress);
            IToolParameter axisWorkingStroke = GetInputToolParameter(this.AxisWorkingStrokeParameterAddress);
            // All three gear and stroke inputs must be present, otherwise the parameters keep
            // their current limits.
            if (motorSideGearRatio == null || drivingShaftGearRatio == null || axisWorkingStroke == null)
            {
                return;
            }

            // The limits are recomputed only for a value change or an unnamed, full recalculation.
            // Changes to other properties are ignored.
            if (propertyName != nameof(motorSideGearRatio.ObjectValue) && propertyName != string.Empty)
            {
                return;
            }

            // Without a maximum motor speed there is nothing to anchor the limits to, so the
            // existing extrema are left untouched rather than removed.
            if ((ElectricDriveComponents?.MotorConfigurationContainer?.MotorMaxRevolutions) is null)
            {
                return;
            }

            // Only factory-default, non-blacklisted speed parameters outside any reinit group get
            // the extra limits. The blacklist is rebuilt on every access, here once per candidate
            // parameter.
            var velocityParameters = this.Logic.GetDataList(true)?
                .Where((x) => !this.Blacklist.Contains(x.ParameterIdentifier?.ParameterAddress)
                    && x.DataStorageId == (uint)DataStorageType.FactoryDefault
                    && Equals(x.PhysicalQuantity, this.SpeedPhysicalQuantity)
                    && x.ReinitGroup == null).ToList();
            if (velocityParameters == null || !velocityParameters.Any())
            {
                return;
            }

            // A gear ratio that cannot be read as uint ends the calculation without changing any
            // limits.
            uint? motorSideGearRatioValue = (motorSideGearRatio as ICalculatable)?.GetAs<uint>();
            if (motorSideGearRatioValue == null)
            {
                return;
            }

            uint? drivingShaftGearRatioValue = (drivingShaftGearRatio as ICalculatable)?.GetAs<uint>();
            // A zero driving-shaft ratio is rejected here before it reaches the gear-train
            // calculation.
            if (drivingShaftGearRatioValue == null || drivingShaftGearRatioValue.Value == 0)
            {
                return;
            }

            var workingStroke = this.GetWorkingStroke(axisWorkingStroke);
            // An infinite stroke marks an unknown stroke, and no limits are applied then.
            if (double.IsPositiveInfinity(workingStroke))
            {
                return;
            }

            var userUnitConverter = this.Logic.CreateUserUnitConverter();
            // Without a converter, the axis limit for synchronous linear motors could not be
            // computed, so the calculation stops.
            if (userUnitConverter == null)
            {
                return;
            }

            // The gear train scales motor-side speeds against factory units. Every limit below is
            // expressed on the motor side.
            var gearTrain = this.GetIgtr(motorSideGearRatioValue.Value, drivingShaftGearRatioValue.Value);

            IController servoDrive = ElectricDriveComponents?.ServoDriveConfigurationContainer?.ServoDrive;
            IMotorConfigurationContainer motorConfigurationContainer = ElectricDriveComponents?.MotorConfigurationContainer;
            IAxis axis = ElectricDriveComponents?.AxisConfigurationContainer?.Axis;
            IGearConfigurationContainer gear1 = ElectricDriveComponents?.Gear1ConfigurationContainer;
            IGearConfigurationContainer gear2 = ElectricDriveComponents?.Gear2ConfigurationContainer;
            IGearConfigurationContainer gear3 = ElectricDriveComponents?.Gear3ConfigurationContainer;
            IMountingKit mountingKit = ElectricDriveComponents?.MountingKitConfigurationContainer?.MountingKit;

            var maximumRotationSpeedMotor = this.ComputeMaximumRotationSpeedMotor(motorConfigurationContainer);

            // in rpm
            var maximumRotationSpeedMotorCtr = this.ComputeMaximumRotationSpeedMotorCtr(servoDrive, motorConfigurationContainer);

            // in rpm
            var maximumRotationSpeedGear = this.ComputeMaximumRotationSpeedGear(gear1, gear2, gear3);

            // in rpm
            var maximumRotationSpeedMountingKit = this.ComputeMaximumRotationSpeedMountingKit(mountingKit, gearTrain);

            // in rpm
            var maximumRotationSpeedAxis = this.ComputeMaximumRotationSpeedAxis(gearTrain, workingStroke, axis, userUnitConverter);
            // This check comes after the per-source computations but before the division. A zero,
            // negative or NaN gear train clears both extra extrema instead of setting limits.
            if (!(gearTrain > 0d))
            {
                foreach (var toolParameter in velocityParameters)
                {
                    toolParameter?.RemoveAdditionalMaximum();
                    toolParameter?.RemoveAdditionalMinimum();
                }

                return;
            }

            // Each source returns positive infinity when it has no data, so Min picks the tightest
            // known limit. The motor-side rpm is then divided by the gear train into factory
            // units, e.g. min(3000, 4500, ∞, ∞, 2800) = 2800 rpm with gearTrain 4 gives 700.
            var velocityConstraintInFactoryUnit = new List<double>()
            {
                maximumRotationSpeedMotor, maximumRotationSpeedMotorCtr, maximumRotationSpeedGear, maximumRotationSpeedMountingKit, maximumRotationSpeedAxis,
            }.Min() / gearTrain;

            // Configure speed limits
            foreach (var velocityParameter in velocityParameters)
            {
                velocityParameter.SetAdditionalExtremaPhysicalUnitDefinitionWithCalculation(this.RevolutionPerMinuteMotorUnitDefinition);
                // A symmetric minimum is tried first and only succeeds for parameters whose
                // default is negative. Those keep a range of ±limit.
                if (this.CanSetAdditionalMinimumTo(velocityParameter, this.Minus(velocityConstraintInFactoryUnit)))
                {
                    velocityParameter.SetAdditionalMinimumAs<double>(this.Minus(velocityConstraintInFactoryUnit));
                    if (this.CanSetAdditionalMaximumTo(velocityParameter, velocityConstraintInFactoryUnit))
                    {
                        velocityParameter.SetAdditionalMaximumAs<double>(velocityConstraintInFactoryUnit);
                    }
                    else
                    {
                        velocityParameter.RemoveAdditionalMaximum();
                    }
                }
                else
                {
                    // Parameters that cannot take the minimum lose any earlier one and get only
                    // the upper bound.
                    velocityParameter.RemoveAdditionalMinimum();
                    if (this.CanSetAdditionalMaximumTo(velocityParameter, velocityConstraintInFactoryUnit))
                    {
                        velocityParameter.SetAdditionalMaximumAs<double>(velocityConstraintInFactoryUnit);
                    }
                    else
                    {
                        velocityParameter.RemoveAdditionalMaximum();
                    }
                }
            }
        }

        /// <inheritdoc/>
        protected override bool CanSetAdditionalMinimumAdditonalCondition(IToolParameter toolParameter, object objectValue)
        {
            // The minimum may only be set when the default converts to double and is negative. A
            // missing or non-convertible default always yields false.
            if (toolParameter != null && toolParameter.ObjectDefault != null && Calculator.ConvertTo<double>(toolParameter != null ? toolParameter.ObjectDefault : null).Value)
            {
                return Calculator.ConvertTo<double>(toolParameter != null ? toolParameter.ObjectDefault : null).Key < 0;
            }

            return false;
        }

        /// <summary>
        /// Computes the maximum rotation speed in RPM motor.
        /// </summary>
        /// <param name="motorConfigurationContainer">The motor Configuration Container.</param>
        /// <returns>returns the maximum rotation speed in RPM motor.</returns>
        protected double ComputeMaximumRotationSpeedMotor(IMotorConfigurationContainer motorConfigurationContainer)
        {
            // Positive infinity stands for "no limit" throughout this class and is filtered out by
            // the Min calls.
            var velocity = double.PositiveInfinity;
            // A user-defined motor is limited only by its entered maximum revolutions. Catalog
            // encoder and brake limits are not consulted for it.
            if (motorConfigurationContainer.IsMotorUserDefined)
            {
                if (motorConfigurationContainer.MotorMaxRevolutions?.GetAs<double>() != null)
                {
                    velocity = (double)motorConfigurationContainer.MotorMaxRevolutions?.GetAs<double>();
                }
            }
            else
            {
                var velocityConstraints = new List<double>();
                double? motorMaxRevolutions = motorConfigurationContainer.MotorMaxRevolutions?.GetAs<double>();
                if (motorMaxRevolutions != null)
                {
                    double maximumRevolutionSpeed = (double)motorMaxRevolutions;
                    velocityConstraints.Add(maximumRevolutionSpeed);
                }

                if (motorConfigurationContainer.Motor?.EncoderRotationSpeed != null)
                {
                    double encoderRotationSpeed = (double)motorConfigurationContainer.Motor?.EncoderRotationSpeed;
                    velocityConstraints.Add(encoderRotationSpeed);
                }

                if (motorConfigurationContainer.Motor?.BrakeRotationSpeed != null)
                {
                    double brakeRotationSpeed = (double)motorConfigurationContainer.Motor?.BrakeRotationSpeed;
                    velocityConstraints.Add(brakeRotationSpeed);
                }

                // If no catalog value is present, the result stays infinite.
                if (velocityConstraints.Any())
                {
                    velocity = velocityConstraints.Min();
                }
            }

            return velocity;
        }

        /// <summary>
        /// Computes the maximum rotational speed based on Motor CTR.
        /// </summary>
        /// <param name="servoDrive">The servo drive.</param>
        /// <param name="motorConfigurationContainer">The motor Configuration Container.</param>
        /// <returns>returns the maximum rotational speed based on Motor CTR.</returns>
        protected double ComputeMaximumRotationSpeedMotorCtr(IController servoDrive, IMotorConfigurationContainer motorConfigurationContainer)
        {
            // Any missing electrical value returns infinity, so this source then does not restrict
            // the speed.
            var rpmCtr = double.PositiveInfinity;
            var uzk = this.GetUzk(servoDrive);
            if (double.IsPositiveInfinity(uzk))
            {
                return double.PositiveInfinity;
            }

            if (this.IsServo(motorConfigurationContainer))
            {
                // Servo motor
                double wzk = this.GetWzk(servoDrive);
                if (double.IsPositiveInfinity(wzk))
                {
                    return double.PositiveInfinity;
                }

                double km = this.GetKm(motorConfigurationContainer);
                if (double.IsPositiveInfinity(km))
                {
                    return double.PositiveInfinity;
                }

                // The factor √2·1.5/√3 and the 60/(2π) conversion turn the voltage and torque
                // constant into rpm. Example: wzk 1, uzk 48, km 0.1 gives
                // 60·48·1.2247/(0.6283·1.732) ≈ 3241 rpm.
                rpmCtr = 60 * wzk * uzk * Math.Sqrt(2) * 1.5 / (2 * Math.PI * km * Math.Sqrt(3));
            }
            else if (this.IsStepper(motorConfigurationContainer))
            {
                // Stepper motor
                double rm = this.GetMotorResistance(motorConfigurationContainer);
                if (double.IsPositiveInfinity(rm))
                {
                    return double.PositiveInfinity;
                }

                // This value is infinite for user-defined motors, which makes a stepper with a
                // user-defined motor unlimited by this source.
                double imax = this.GetMaximumCurrentFieldWeakening(motorConfigurationContainer);
                if (double.IsPositiveInfinity(imax))
                {
                    return double.PositiveInfinity;
                }

                double kemk = this.GetKemk(motorConfigurationContainer);
                if (double.IsPositiveInfinity(kemk))
                {
                    return double.PositiveInfinity;
                }

                double p = this.GetP(motorConfigurationContainer);
                if (double.IsPositiveInfinity(p))
                {
                    return double.PositiveInfinity;
                }

                double l = this.GetMotorInductance(motorConfigurationContainer);
                if (double.IsPositiveInfinity(l))
                {
                    return double.PositiveInfinity;
                }

                // The product of the two square roots equals √(uzk² − (rm·imax)²). The result is
                // divided by the back-EMF plus inductive term and converted from rad/s to rpm.
                rpmCtr = Math.Sqrt(uzk + (rm * imax)) * Math.Sqrt(uzk - (rm * imax)) / (kemk + (p * l * imax)) * 60 / (2 * Math.PI);
            }

            return rpmCtr;
        }

        /// <summary>
        /// Computes the maximum rotation speed in RPM gears.
        /// </summary>
        /// <param name="gear1">The gear1.</param>
        /// <param name="gear2">The gear2.</param>
        /// <param name="gear3">The gear3.</param>
        /// <returns>returns the maximum rotation speed gears.</returns>
        protected double ComputeMaximumRotationSpeedGear(IGearConfigurationContainer gear1, IGearConfigurationContainer gear2, IGearConfigurationContainer gear3)
        {
            double velocityConstraint1 = gear1?.Gear?.MaximumRotarySpeed ?? double.PositiveInfinity;
            double velocityConstraint2 = gear2?.Gear?.MaximumRotarySpeed ?? double.PositiveInfinity;
            double velocityConstraint3 = gear3?.Gear?.MaximumRotarySpeed ?? double.PositiveInfinity;

            // Absent gears or gears without a rated speed count as infinity. The smallest rated
            // speed of the three gears wins.
            double velocity = new List<double>() { velocityConstraint1, velocityConstraint2, velocityConstraint3 }.Min();

            return velocity;
        }

        private double GetGearRatio(IGearConfigurationContainer gear)
        {
            // A user-defined gear uses numerator over denominator, with each defaulting to 1. A
            // near-zero denominator yields ratio 1 instead of dividing.
            if (gear != null && gear.IsUserDefined)
            {
                double nominator = gear?.GearNumeratorConfigValueContainer?.GetAs<double>() ?? 1;
                double denominator = gear?.GearDenominatorConfigValueContainer?.GetAs<double>() ?? 1;
                if (denominator < double.Epsilon)
                {
                    return 1;
                }

                return nominator / denominator;
            }

            if (gear?.Gear == null)
            {
                return 1;
            }

            // A non-positive catalog ratio is treated as 1, a neutral ratio.
            if (gear?.Gear?.GearRatio < double.Epsilon)
            {
                return 1;
            }

            return gear.Gear.GearRatio;
        }

        /// <summary>
        /// Computes the maximum rotation speed in RPM.
        /// </summary>
        /// <param name="mountingKit">The mounting kit.</param>
        /// <param name="gearTrain">The gear Train.</param>
        /// <returns>returns the maximum rotation speed in RPM.</returns>
        protected double ComputeMaximumRotationSpeedMountingKit(IMountingKit mountingKit, double gearTrain)
        {
            // The clutch speed is multiplied by the gear train so that the later division by
            // gearTrain restores the clutch's own speed. A missing kit or clutch means no limit.
            return (mountingKit?.Clutch?.MaximumRotarySpeed * gearTrain) ?? double.PositiveInfinity;
        }

        /// <summary>
        /// Computes the maximum rotation speed in RPM.
        /// </summary>
        /// <param name="axis">The axis.</param>
        /// <param name="gearTrain">The gear train.</param>
        /// <param name="workingStroke">The working stroke in m.</param>
        /// <param name="userUnitConverter">The userUnitConverter.</param>
        /// <returns>returns the maximum rotation speed in RPM.</returns>
        protected double ComputeMaximumRotationSpeedAxis(double gearTrain, double workingStroke, IAxis axis, UserUnitConverter userUnitConverter)
        {
            // A zero gear train would make every axis limit zero, so the axis is treated as
            // unlimited instead.
            if (Math.Abs(gearTrain) < double.Epsilon)
            {
                return double.PositiveInfinity;
            }

            var velocity = double.PositiveInfinity;
            double vMaxAchse = this.GetVMaxAchse(axis);
            if (double.IsPositiveInfinity(vMaxAchse))
            {
                return double.PositiveInfinity;
            }

            // d is read before the branches because both the belt formula and the standard spindle
            // case use it.
            double d = this.GetD(axis);
            if (this.IsToothBelt(axis))
            {
                if (double.IsPositiveInfinity(d))
                {
                    return double.PositiveInfinity;
                }

                // rpm = (60 * gear * axisSpeed) / (PI * d)
                velocity = 60 * gearTrain * vMaxAchse / (Math.PI * d);
            }
            else if (this.IsSpindle(axis))
            {
                // υ in m/s,  n in rpm, i in 1, s1 in mm, l in mm, l0 in mm, E in N/mm², rho in kg/dm³
                double lambda = this.GetLambda(axis);
                if (double.IsPositiveInfinity(lambda))
                {
                    return double.PositiveInfinity;
                }

                double s1 = this.GetS1(axis);
                if (double.IsPositiveInfinity(s1))
                {
                    return double.PositiveInfinity;
                }

                double l = workingStroke;
                if (double.IsPositiveInfinity(l))
                {
                    return double.PositiveInfinity;
                }

                double e = this.GetE(axis);
                if (double.IsPositiveInfinity(e))
                {
                    return double.PositiveInfinity;
                }

                double rho = this.GetRho(axis);
                if (double.IsPositiveInfinity(rho))
                {
                    return double.PositiveInfinity;
                }

                double h = this.GetH(axis);
                if (double.IsPositiveInfinity(h))
                {
                    return double.PositiveInfinity;
                }

                // Calculate nSpindleRotaryOrLinear in rpm only considering axis velocity
                velocity = 60 * gearTrain * vMaxAchse / h;

                double nCritical = double.PositiveInfinity;
                if (axis?.ForceTransferPrincipleID.Id == (uint)DatabaseEnumEntry.ForceTransferPrincipleID.SpindleEnclosed)
                {
                    // Special case for ball screw - enclosed
                    double minLength = this.GetMinLength(axis);
                    if (double.IsPositiveInfinity(minLength))
                    {
                        return double.PositiveInfinity;
                    }

                    // Below the minimum length the enclosed screw has no critical-speed limit. At
                    // or above it, the axis speed is used as the critical value.
                    if (l >= minLength)
                    {
                        nCritical = vMaxAchse;
                    }

                    // Else nCritical will be set to positive infinity, i.e. no limit
                }
                else
                {
                    // Standard case
                    double l0 = this.GetL0(axis);
                    if (double.IsPositiveInfinity(l0))
                    {
                        return double.PositiveInfinity;
                    }

                    if (double.IsPositiveInfinity(d))
                    {
                        return double.PositiveInfinity;
                    }

                    // This guard keeps the squared length in the denominator from being zero.
                    if (l0 + l <= 0)
                    {
                        return double.PositiveInfinity;
                    }

                    /* h in mm, e in N/mm², s1 in mm, rho in kg/dm³, l0 in mm, l in mm, vcrit in m/s */
                    nCritical = h * (d * Math.Pow(lambda, 2)) / (8 * Math.PI * s1) * (1 / Math.Pow(l0 + l, 2)) * Math.Sqrt(e / rho);
                }

                // rpm, limit from Ball screw critical speed, nCritical in min-I*mm
                double nCrit = 60 * gearTrain * nCritical / h;

                // The spindle is limited by the lower of the axis-speed limit and the
                // critical-speed limit.
                velocity = Math.Min(velocity, nCrit);
            }
            else if (this.IsERMB(axis))
            {
                // Limit for synchronous linear motors
                vMaxAchse = this.GetVMaxAchseInRpm(axis, userUnitConverter);
                // For this axis type the axis speed is first converted to rpm and then scaled by
                // the gear train.
                velocity = vMaxAchse * gearTrain;
            }

            return velocity;
        }

        /// <summary>
        /// Gets the VMaxAchse value from axis.
        /// </summary>
        /// <param name="axis">The axis which has maximum velocity value.</param>
        /// <returns>it returns the value that is the absolute value of the maximum axis speed.</returns>
        protected double GetVMaxAchse(IAxis axis)
        {
            if (axis?.MaximumVelocity == null)
            {
                return double.PositiveInfinity;
            }

            return axis.MaximumVelocity.Value;
        }

        /// <summary>
        /// Gets the VMaxAchse value from axis in RPM.
        /// </summary>
        /// <param name="axis">The axis which has maximum velocity value.</param>
        /// <param name="userUnitConverter">The userUnitConverter.</param>
        /// <returns>it returns the value that is the absolute value of the maximum axis speed in RPM.</returns>
        protected double GetVMaxAchseInRpm(IAxis axis, UserUnitConverter userUnitConverter)
        {
            // The converter writes into this variable only on success. Both failure paths fall
            // through to infinity.
            float vMaxAchse = 0f;
            if (axis?.MaximumVelocity == null)
            {
                return double.PositiveInfinity;
            }

            if (userUnitConverter == null)
            {
                return double.PositiveInfinity;
            }

            // Linear axes convert from linear velocity and all others from angular velocity.
            if (axis != null && axis.Linear)
            {
                // linear RPM = m/s
                if (userUnitConverter.ConvertUnitV(UserUnit.LINEAR_VELOCITY, UserUnit.ROTATION_SPEED, (float)axis.MaximumVelocity.Value, ref vMaxAchse))
                {
                    return vMaxAchse;
                }
            }
            else
            {
                // angular RPM = rad/s
                if (userUnitConverter.ConvertUnitV(UserUnit.ANGULAR_VELOCITY, UserUnit.ROTATION_SPEED, (float)axis.MaximumVelocity.Value, ref vMaxAchse))
                {
                    return vMaxAchse;
                }
            }

            return double.PositiveInfinity;
        }

        /// <summary>
        /// Gets minimum length value from axis.
        /// </summary>
        /// <param name="axis">The axis which has minimum length.</param>
        /// <returns>it returns the value that is the absolute value of the minimum axis length in m.</returns>
        protected double GetMinLength(IAxis axis)
        {
            // in m
            return (axis?.MinimumLength / 1000.0) ?? double.PositiveInfinity;
        }

        /// <summary>
        /// Gets the rho (material density) value from axis.
        /// </summary>
        /// <param name="axis">The axis which has rho (material density) value.</param>
        /// <returns>it returns the value that is the absolute value of the material density of the ball screw (in SI-units).</returns>
        protected double GetRho(IAxis axis)
        {
            // in kg/dm³
            return (axis?.MaterialDensity * 1000000) ?? double.PositiveInfinity;
        }

        /// <summary>
        /// Gets the L0 (NullLength) value from axis.
        /// </summary>
        /// <param name="axis">The axis which has L0 (NullLength) value.</param>
        /// <returns>it returns the value of the NullLength.</returns>
        protected double GetL0(IAxis axis)
        {
            // in m
            return (axis?.NullLength / 1000.0) ?? double.PositiveInfinity;
        }

        /// <summary>
        /// Gets the UZk (load voltage) value from servo drive.
        /// </summary>
        /// <param name="servoDrive">The controller drive.</param>
        /// <returns>it returns the value that is the absolute value of the controller voltage.</returns>
        protected double GetUzk(IController servoDrive)
        {
            // in V
            return servoDrive?.LoadVoltage ?? double.PositiveInfinity;
        }

        /// <summary>
        /// Gets the WZk (efficiency load voltage) value from servo drive.
        /// </summary>
        /// <param name="servoDrive">The controller drive.</param>
        /// <returns>it returns the value that is the absolute value of efficiency load voltage.</returns>
        protected double GetWzk(IController servoDrive)
        {
            return servoDrive?.EfficiencyLoadVoltage ?? double.PositiveInfinity;
        }

        /// <summary>
        /// Gets the Km (motor torque constant) value from motor.
        /// </summary>
        /// <param name="motorConfigurationContainer">The motor configuration.</param>
        /// <returns>it returns the value that is the absolute value of the motor torque constant.</returns>
        protected double GetKm(IMotorConfigurationContainer motorConfigurationContainer)
        {
            return motorConfigurationContainer?.MotorTorqueConstant != null ? motorConfigurationContainer.MotorTorqueConstant.GetAs<double>() : double.PositiveInfinity;
        }

        /// <summary>
        /// Gets the Kemk (motor emk constant) value from motor.
        /// </summary>
        /// <param name="motorConfigurationContainer">The motor configuration.</param>
        /// <returns>it returns the value that is the absolute value of the EMK at 2000rpm.</returns>
        protected double GetKemk(IMotorConfigurationContainer motorConfigurationContainer)
        {
            return motorConfigurationContainer?.MotorEMKConstant != null ? motorConfigurationContainer.MotorEMKConstant.GetAs<double>() : double.PositiveInfinity;
        }

        /// <summary>
        /// Gets the Rm (motor resistance) value from motor.
        /// </summary>
        /// <param name="motorConfigurationContainer">The motor configuration.</param>
        /// <returns>it returns the value that is the absolute value of the motor resistance.</returns>
        protected double GetMotorResistance(IMotorConfigurationContainer motorConfigurationContainer)
        {
            return motorConfigurationContainer?.MotorResistance != null ? motorConfigurationContainer.MotorResistance.GetAs<double>() : double.PositiveInfinity;
        }

        /// <summary>
        /// Gets the L (motor inductance) value from motor.
        /// </summary>
        /// <param name="motorConfigurationContainer">The motor configuration.</param>
        /// <returns>it returns the value that is the absolute value of the motor inductance.</returns>
        protected double GetMotorInductance(IMotorConfigurationContainer motorConfigurationContainer)
        {
            return motorConfigurationContainer?.MotorInductance != null ? motorConfigurationContainer.MotorInductance.GetAs<double>() : double.PositiveInfinity;
        }

        /// <summary>
        /// Gets the maximum Current Field Weakening.
        /// </summary>
        /// <param name="motorConfigurationContainer">The motor configuration.</param>
        /// <returns>the maximum Current Field Weakening.</returns>
        protected double GetMaximumCurrentFieldWeakening(IMotorConfigurationContainer motorConfigurationContainer)
        {
            double maximumCurrentFieldWeakening = double.PositiveInfinity;
            // User-defined motors provide no field-weakening current, so infinity is returned.
            if (motorConfigurationContainer.IsMotorUserDefined)
            {
                return maximumCurrentFieldWeakening;
            }

            return motorConfigurationContainer.Motor?.MaximumCurrentFieldWeakening != null ? motorConfigurationContainer.Motor.MaximumCurrentFieldWeakening.Value : maximumCurrentFieldWeakening;
        }

        /// <summary>
        /// Gets the P (motor pole pairs) value from motor.
        /// </summary>
        /// <param name="motorConfigurationContainer">The motor configuration.</param>
        /// <returns>it returns the value that is the absolute value of the motor permanent magnet pole pairs.</returns>
        protected double GetP(IMotorConfigurationContainer motorConfigurationContainer)
        {
            return motorConfigurationContainer?.MotorPolePairs != null ? motorConfigurationContainer.MotorPolePairs.GetAs<double>() : double.PositiveInfinity;
        }

        /// <summary>
        /// Gets whether motor type is Servo.
        /// </summary>
        /// <param name="motorConfigurationContainer">The motor configuration.</param>
        /// <returns>it returns whether the motor type is Servo.</returns>
        protected bool IsServo(IMotorConfigurationContainer motorConfigurationContainer)
        {
            return motorConfigurationContainer != null && motorConfigurationContainer.MotorType?.GetAs<int>() == (int)DatabaseEnumEntry.MotorType.Servo;
        }

        /// <summary>
        /// Gets whether motor type is Stepper.
        /// </summary>
        /// <param name="motorConfigurationContainer">The motor configuration.</param>
        /// <returns>it returns whether the motor type is Stepper.</returns>
        protected bool IsStepper(IMotorConfigurationContainer motorConfigurationContainer)
        {
            return motorConfigurationContainer != null && motorConfigurationContainer.MotorType?.GetAs<int>() == (int)DatabaseEnumEntry.MotorType.Stepper;
        }

        /// <inheritdoc/>
        protected override void RegisterMessenger()
        {
            // Base registration runs first, and deregistration undoes it in reverse order.
            base.RegisterMessenger();
            this.Messenger?.Register<MessageArgs>(MessageTypeDefines.DriveConfigurationChanged, this.DriveConfigurationChangedMethod);
        }

        /// <inheritdoc/>
        protected override void DeregisterMessenger()
        {
            this.Messenger?.Deregister<MessageArgs>(MessageTypeDefines.DriveConfigurationChanged, this.DriveConfigurationChangedMethod);
            base.DeregisterMessenger();
        }

        private void DriveConfigurationChangedMethod(MessageArgs obj)
        {
            // Any drive configuration change triggers a full recalculation of the limits.
            this.TriggerCalculation();
        }
    }
}
