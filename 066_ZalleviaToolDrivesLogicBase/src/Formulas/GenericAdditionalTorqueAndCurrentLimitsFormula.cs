using System.Collections.Generic;
using System.Linq;
using System;
using Zallevia.Drives.Configuration.Contract;
using Zallevia.Tool.Drives.CommonLibBase;
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;

namespace Zallevia.Tool.Drives.LogicBase.Formulas
{
    /// <summary>
    /// This formula adds additional torque and current limits for moment and current parameters with physical quantities Moment and RMSCurrent.
    /// </summary>
	public abstract class GenericAdditionalTorqueAndCurrentLimitsFormula : LimitFormulaBase
    {
        /// <summary>
        /// Provides a (possibly empty) list of parameter addresses of moment parameters on which no torque calculated values are set.
        /// </summary>
        protected abstract IEnumerable<ParameterAddress> GetAdditionalMomentBlacklistAddresses { get; }

        /// <summary>
        /// Provides a (possibly empty) list of parameter addresses of current parameters on which no current calculated values are set.
        /// </summary>
        protected abstract IEnumerable<ParameterAddress> GetAdditionalCurrentBlacklistAddresses { get; }

        /// <summary>
        /// Returns parameter address of parameter holding the torque limit.
        /// </summary>
        protected abstract ParameterAddress TorqueLimitParameterAddress { get; }

        /// <summary>
        /// Returns parameter address of the relative current parameter.
        /// </summary>
        protected abstract ParameterAddress IsIGainRelParameterAddress { get; }

        /// <summary>
        /// Provides the physical quantity that represents moment forces.
        /// </summary>
        protected abstract IPhysicalQuantity MomentPhysicalQuantity { get; }

        /// <summary>
        /// Provides the physical quantity that represtents current forces.
        /// </summary>
        protected abstract IPhysicalQuantity RMSCurrentPhysicalQuantity { get; }

        /// <summary>
        /// Returns parameter address of parameter holding max. current of motor.
        /// </summary>
        protected abstract ParameterAddress MotorMaxCurrentParameterAddress { get; }

        /// <summary>
        /// Returns parameter address of input parameter holding rated current of motor.
        /// </summary>
        protected abstract ParameterAddress MotorRatedCurrentToolParameterAddress { get; }

        /// <summary>
        /// Returns parameter address of input parameter holding Torque constant of motor .
        /// </summary>
        protected abstract ParameterAddress MotorTorqueConstantToolParameterAddress { get; }

        /// <summary>
        /// Provide enum entry of Homing method Minus1.
        /// </summary>
        protected abstract EnumEntry HomingMethodMinus1EnumEntry { get; }

        /// <summary>
        /// Provide enum entry of Homing method Minus2.
        /// </summary>
        protected abstract EnumEntry HomingMethodMinus2EnumEntry { get; }

        /// <summary>
        /// Provide enum entry of Homing method Minus17.
        /// </summary>
        protected abstract EnumEntry HomingMethodMinus17EnumEntry { get; }

        /// <summary>
        /// Provide enum entry of Homing method Minus18.
        /// </summary>
        protected abstract EnumEntry HomingMethodMinus18EnumEntry { get; }

        /// <summary>
        /// Returns parameter address of parameter holding the homing method.
        /// </summary>
        protected abstract ParameterAddress HomingMethodParameterAddress { get; }

        /// <summary>
        /// Provides the moment blacklist.
        /// </summary>
        private List<ParameterAddress> MomentParametersBlackList
        {
            get
            {
                var ret = new List<ParameterAddress>();

                // A derived class may return null here, which counts as no extra exclusions.
                if (GetAdditionalMomentBlacklistAddresses != null)
                {
                    ret.AddRange(GetAdditionalMomentBlacklistAddresses);
                }

                return ret;
            }
        }

        /// <summary>
        /// Provides the current blacklist.
        /// </summary>
        private List<ParameterAddress> CurrentParametersBlackList
        {
            get
            {
                // The torque limit and relative current parameters are always left out of the
                // generic current bounds, because they get their own special-case bounds further
                // on.
                var ret = new List<ParameterAddress> { TorqueLimitParameterAddress, IsIGainRelParameterAddress };

                // A derived class may return null here, which counts as no extra exclusions.
                if (GetAdditionalCurrentBlacklistAddresses != null)
                {
                    ret.AddRange(GetAdditionalCurrentBlacklistAddresses);
                }

                return ret;
            }
        }

        /// <summary>
        /// Inherited constructor.
        /// </summary>
        /// <param name="messenger"></param>
		/// <param name="logic"></param>
        /// <param name="formulaIsDisabled"></param>
        public GenericAdditionalTorqueAndCurrentLimitsFormula(IMessenger messenger, ILogic logic, bool formulaIsDisabled)
			: base(messenger, logic, formulaIsDisabled)
		{
		}

        /// <inheritdoc />
        protected override void Calculate(IEnumerable<IToolParameter> toolParametersInputs, IEnumerable<IToolValue> internalParametersInputs, IEnumerable<IToolParameter> toolParametersTargets, IEnumerable<IToolValue> internalParametersTargets, string addressString, string propertyName)
		{
            //Don't calculate if one of the input parameters has no value
            if (GetInputToolParameter(this.GearRatioMotorSideParameterAddress) == null ||
                GetInputToolParameter(this.GearRatioDrivingShaftParameterAddress) == null || 
                GetInputToolParameter(this.AxisWorkingStrokeParameterAddress) == null ||
                GetInputToolParameter(this.HomingMethodParameterAddress) == null)
            {
                return;
            }
            //Execute this formula only when the value changed
            if (propertyName != nameof(IToolParameter.ObjectValue) && propertyName != string.Empty)
            {
                return;
            }

            // Only parameters in data storage 1 with no reinit group, whose quantity is moment and
            // which are not excluded, receive the generic torque bound.
            var parametersMoment = Logic.GetDataList(true)?.Where(x => !MomentParametersBlackList.Contains(x.ParameterIdentifier?.ParameterAddress) &&
                                                   x.DataStorageId == 1u &&
                                                   Equals(x.PhysicalQuantity, MomentPhysicalQuantity) &&
                                                   x.ReinitGroup == null).ToList();

            if (parametersMoment == null)
            {
                return;
            }

            // Only parameters in data storage 1 with no reinit group, whose quantity is RMS
            // current and which are not excluded, receive the generic current bound.
            var parametersCurrent = Logic.GetDataList(true)?.Where(x => !CurrentParametersBlackList.Contains(x.ParameterIdentifier?.ParameterAddress) &&
                                                 x.DataStorageId == 1u &&
                                                 Equals(x.PhysicalQuantity, RMSCurrentPhysicalQuantity) &&
                                                 x.ReinitGroup == null).ToList();

            if (parametersCurrent == null)
            {
                return;
            }

            // A missing gear ratio part becomes 0. It is then passed to GetIgtr, which works out
            // the overall ratio.
            uint gearRatio1 = (uint) (GetInputToolParameter(this.GearRatioMotorSideParameterAddress)?.GetAs<uint>() ?? 0);
            uint gearRatio2 = (uint) (GetInputToolParameter(this.GearRatioDrivingShaftParameterAddress)?.GetAs<uint>() ?? 0);

            double ratedTorqueMotor;
            double maximumTorqueMotor;
            double ratedTorqueServoDrive;
            double maximumTorqueServoDrive;
            double ratedTorqueGear;
            double maximumTorqueGear;
            double ratedTorqueMountingKit;
            double maximumTorqueMountingKit;
            double ratedTorqueAxis;
            double maximumTorqueAxis;

            ratedTorqueMotor = Double.PositiveInfinity;
            maximumTorqueMotor = Double.PositiveInfinity;

            // Positive infinity stands for an unknown value throughout this method, meaning it
            // sets no bound.
            var iMaxMotor = this.GetInputToolParameter(this.MotorMaxCurrentParameterAddress)?.GetAs<double>() ?? Double.PositiveInfinity;
            var i_nennMotor = this.GetInputToolParameter(this.MotorRatedCurrentToolParameterAddress)?.GetAs<double>() ?? Double.PositiveInfinity;
            // The torque constant is read directly through Logic rather than through the formula's
            // input set. When it is missing it becomes positive infinity, which makes the motor
            // and servo drive limits unbounded.
            var km_Motor = Logic?.GetToolParameter(this.MotorTorqueConstantToolParameterAddress, true)?.GetAs<double>() ?? Double.PositiveInfinity;
            var i_gtr = this.GetIgtr(gearRatio1, gearRatio2);

            var torqueMotor = ComputeTorqueMotor(km_Motor, i_gtr, i_nennMotor, iMaxMotor);
            ratedTorqueMotor = torqueMotor.Item1;
            maximumTorqueMotor = torqueMotor.Item2;

            var servoDrive = ElectricDriveComponents?.ServoDriveConfigurationContainer?.ServoDrive;
            var iMaxCtr = this.GetIMaxCtr(servoDrive);
            var iNennCtr = this.GetINennCtr(servoDrive);
            var torqueServoDrive = ComputeTorqueServoDrive(km_Motor, i_gtr, iNennCtr, iMaxCtr);
            ratedTorqueServoDrive = torqueServoDrive.Item1;
            maximumTorqueServoDrive = torqueServoDrive.Item2;

            var gear1 = ElectricDriveComponents?.Gear1ConfigurationContainer?.Gear;
            var gear2 = ElectricDriveComponents?.Gear2ConfigurationContainer?.Gear;
            var gear3 = ElectricDriveComponents?.Gear3ConfigurationContainer?.Gear;
            var torqueGear = ComputeTorqueGear(gear1, gear2, gear3, i_gtr);
            ratedTorqueGear = torqueGear.Item1;
            maximumTorqueGear = torqueGear.Item2;

            var mountingKit = ElectricDriveComponents?.MountingKitConfigurationContainer?.MountingKit;
            var torqueMountingKit = ComputeTorqueMountingKit(mountingKit);
            ratedTorqueMountingKit = torqueMountingKit.Item1;
            maximumTorqueMountingKit = torqueMountingKit.Item2;

            var axis = ElectricDriveComponents?.AxisConfigurationContainer?.Axis;
            var workingStroke = this.GetWorkingStroke(this.GetInputToolParameter(this.AxisWorkingStrokeParameterAddress));
            var maximumTorque = this.GetMaximumTorqueAxis(this.GetInputToolParameter(this.AxisMaximumTorqueParameterAddress));
            var torqueAxis = ComputeTorqueAxis(axis, workingStroke, maximumTorque);
            ratedTorqueAxis = torqueAxis.Item1;
            maximumTorqueAxis = torqueAxis.Item2;

            // Each component reports positive infinity when its data is missing, so the minimum
            // only takes the components that are known. If every value is infinite, the result
            // stays infinite and the bounds are cleared.
            double ratedLowTorqueMotorSystem = (new List<double> { ratedTorqueMotor, ratedTorqueServoDrive, ratedTorqueGear,
                                        ratedTorqueMountingKit, ratedTorqueAxis }).Min();
            double maximumLowTorqueMotorSystem = (new List<double> {maximumTorqueMotor, maximumTorqueServoDrive, maximumTorqueGear,
                                        maximumTorqueMountingKit, maximumTorqueAxis }).Min();

            // Converts the torque limit back to a current by dividing by the gear ratio and the
            // torque constant. Example: a limit of 10 with i_gtr 2 and km 0.5 gives 10 / 2 / 0.5 =
            // 10. When km or i_gtr is infinite the result is infinity, so the current parameters
            // have their bounds cleared.
            double maximumHighTorqueMotorSystem = (Double.IsPositiveInfinity(km_Motor) || Double.IsPositiveInfinity(i_gtr))
                ? Double.PositiveInfinity
                : maximumLowTorqueMotorSystem / i_gtr / km_Motor;

            // Issue reporting is held off while many bounds change, and the same token switches it
            // back on at the end. Every path between the two calls must reach the enable call, or
            // reporting stays off.
            DisableStateToken disableState = new DisableStateToken();
            Logic?.DataIssueManager?.DisableIssueReporting(disableState);

            SetAdditionalMaximum(parametersMoment, maximumLowTorqueMotorSystem);
            SetAdditionalMaximum(parametersCurrent, maximumHighTorqueMotorSystem);

            var homingMethodParameter = GetInputToolParameter(this.HomingMethodParameterAddress);

            // The torque limit parameter only gets the special bound for the homing methods listed
            // in TorqueLimitEnabled. For any other method its additional bounds are removed.
            SetAdditionalMaximumSpecialCase(GetInputToolParameter(this.TorqueLimitParameterAddress), ratedTorqueMotor,
                ratedLowTorqueMotorSystem, MomentPhysicalQuantity, TorqueLimitEnabled(homingMethodParameter));
            // The relative current parameter always takes the special-case path, using the same
            // torque-based ratio.
            SetAdditionalMaximumSpecialCase(GetInputToolParameter(this.IsIGainRelParameterAddress), ratedTorqueMotor,
                ratedLowTorqueMotorSystem, RMSCurrentPhysicalQuantity);

            Logic?.DataIssueManager?.EnableIssueReporting(disableState);
        }

        /// <summary>
        /// Compute Torque of Motor
        /// </summary>
        /// <param name="km">Torque constant of motor</param>
        /// <param name="iGtr">System gear ratio</param>
        /// <param name="iNennMotor">I rated of motor</param>
        /// <param name="iMaxMotor">I max of motor</param>
        /// <returns></returns>
        protected Tuple<double, double> ComputeTorqueMotor(double km, double iGtr, double iNennMotor, double iMaxMotor)
        {
            // Without a torque constant or gear ratio, no torque can be derived from current, so
            // both limits are unbounded.
            if (Double.IsPositiveInfinity(km) || Double.IsPositiveInfinity(iGtr))
            {
                return new Tuple<double, double>(Double.PositiveInfinity, Double.PositiveInfinity);
            }

            var ratedTorqueMotor = Double.PositiveInfinity;
            var maximumTorqueMotor = Double.PositiveInfinity;

            if (!Double.IsPositiveInfinity(iNennMotor))
            {
                // Torque equals torque constant times current times gear ratio. Example: km 0.5,
                // rated current 4 and i_gtr 3 give 6.
                ratedTorqueMotor = km * iNennMotor * iGtr;
            }
            if (!Double.IsPositiveInfinity(iMaxMotor))
            {
                maximumTorqueMotor = km * iMaxMotor * iGtr;
            }

            return new Tuple<double, double>(ratedTorqueMotor, maximumTorqueMotor);
        }

        /// <summary>
        /// Compute Torque Servo Drive
        /// </summary>
        /// <param name="km">Torque constant of motor</param>
        /// <param name="iGtr">System gear ratio</param>
        /// <param name="iNennCtr">I rated of controller</param>
        /// <param name="iMaxCtr">I max of controller</param>
        /// <returns></returns>
        protected Tuple<double, double> ComputeTorqueServoDrive(double km, double iGtr, double iNennCtr, double iMaxCtr)
        {
            // Without a torque constant or gear ratio, no torque can be derived from current, so
            // both limits are unbounded.
            if (Double.IsPositiveInfinity(km) || Double.IsPositiveInfinity(iGtr))
            {
                return new Tuple<double, double>(Double.PositiveInfinity, Double.PositiveInfinity);
            }

            var ratedTorqueServoDrive = Double.PositiveInfinity;
            var maximumTorqueServoDrive = Double.PositiveInfinity;

            if (!Double.IsPositiveInfinity(iNennCtr))
            {
                // Uses the same km times current times gear ratio as the motor, but with the
                // controller's currents.
                ratedTorqueServoDrive = km * iNennCtr * iGtr;
            }
            if (!Double.IsPositiveInfinity(iMaxCtr))
            {
                maximumTorqueServoDrive = km * iMaxCtr * iGtr;
            }

            return new Tuple<double, double>(ratedTorqueServoDrive, maximumTorqueServoDrive);
        }

        /// <summary>
        /// Compute Torque Gear 
        /// </summary>
        /// <param name="gear1"></param>
        /// <param name="gear2"></param>
        /// <param name="gear3"></param>
        /// <param name="iGtr"></param>
        /// <returns></returns>
        protected Tuple<double, double> ComputeTorqueGear(IGear gear1, IGear gear2, IGear gear3, double iGtr)
        {
            var ratedTorqueGear1 = GetRatedTorqueGear(gear1);
            var ratedTorqueGear2 = GetRatedTorqueGear(gear2);
            var ratedTorqueGear3 = GetRatedTorqueGear(gear3);
            // The weakest of the three gears sets the limit, scaled by the gear ratio. Gears that
            // are missing give positive infinity and drop out of the minimum.
            var ratedTorqueGear = (new List<double> { ratedTorqueGear1, ratedTorqueGear2, ratedTorqueGear3 }).Min() * iGtr;

            var maximumTorqueGear1 = GetMaximumTorqueGear(gear1);
            var maximumTorqueGear2 = GetMaximumTorqueGear(gear2);
            var maximumTorqueGear3 = GetMaximumTorqueGear(gear3);
            var maximumTorqueGear = (new List<double> { maximumTorqueGear1, maximumTorqueGear2, maximumTorqueGear3 }).Min() * iGtr;

            return new Tuple<double, double>(ratedTorqueGear, maximumTorqueGear);
        }

        /// <summary>
        /// Compute Torque Mounting kit
        /// </summary>
        /// <param name="mountingKit"></param>
        /// <returns></returns>
        protected Tuple<double, double> ComputeTorqueMountingKit(IMountingKit mountingKit)
        {
            double maximumTorqueMountingKit = GetMaximumTorqueMountingKit(mountingKit);
            double ratedTorqueMountingKit = GetRatedTorqueMountingKit(mountingKit);
            return new Tuple<double, double>(ratedTorqueMountingKit, maximumTorqueMountingKit);
        }

        /// <summary>
        /// Access to Maximum current of controller
        /// </summary>
        /// <param name="servoDrive"></param>
        /// <returns></returns>
        protected double GetIMaxCtr(IController servoDrive)
        {
            var returnedVal = servoDrive?.MaximumCurrent;
            return returnedVal ?? Double.PositiveInfinity;
        }

        /// <summary>
        /// Access to Rated current of controller
        /// </summary>
        /// <param name="servoDrive"></param>
        /// <returns></returns>
        protected double GetINennCtr(IController servoDrive)
        {
            var returnedVal = servoDrive?.RatedCurrent;
            return returnedVal ?? Double.PositiveInfinity;
        }

        /// <summary>
        /// Access to Maximum torque of gear
        /// </summary>
        /// <param name="gear"></param>
        /// <returns></returns>
        protected double GetMaximumTorqueGear(IGear gear)
        {
            var returnedVal = gear?.Torque;
            return returnedVal ?? Double.PositiveInfinity;
        }

        /// <summary>
        /// Access to Rated torque of gear
        /// </summary>
        /// <param name="gear"></param>
        /// <returns></returns>
        protected double GetRatedTorqueGear(IGear gear)
        {
            // The rated gear torque is always unbounded here, so the gears never lower the rated
            // system torque.
            return Double.PositiveInfinity;
        }

        /// <summary>
        /// Access to Maximum torque of mounting kit
        /// </summary>
        /// <param name="mountingKit"></param>
        /// <returns></returns>
        protected double GetMaximumTorqueMountingKit(IMountingKit mountingKit)
        {
            // The kit's limit is the permissible torque of its clutch. A missing kit or clutch
            // means no limit.
            var returnedVal = mountingKit?.Clutch?.PermissibleTorque;
            return returnedVal ?? Double.PositiveInfinity;
        }

        /// <summary>
        /// Access to Rated torque of mounting kit
        /// </summary>
        /// <param name="mountingKit"></param>
        /// <returns></returns>
        protected double GetRatedTorqueMountingKit(IMountingKit mountingKit)
        {
            // The rated mounting kit torque is always unbounded here, so the kit only limits the
            // maximum.
            return Double.PositiveInfinity;
        }

        /// <summary>
        /// Sets maximum values in future/additional fields of the content parameters.
        /// </summary>
        /// <param name="toolParameters"></param>
        /// <param name="value"></param>
        private void SetAdditionalMaximum(IEnumerable<IToolParameter> toolParameters, double value)
        {
            // Positive infinity means no component gave a limit, so any additional bounds left
            // from an earlier run are removed instead of kept.
            if (!Double.IsPositiveInfinity(value))
            {
                foreach (var toolParameter in toolParameters)
                {
                    // A symmetric bound is tried first: the negative minimum, with the maximum
                    // presumably taken from it. When that is not allowed, the minimum is dropped
                    // and only the maximum is applied. If that is not allowed either, both bounds
                    // are removed.
                    if (CanSetAdditionalMinimumTo(toolParameter, Minus(value)))
                    {
                        toolParameter.SetAdditionalMinimumAs(Minus(value));
                    }
                    else
                    {
                        toolParameter.RemoveAdditionalMinimum();
                        if (CanSetAdditionalMaximumTo(toolParameter, value))
                        {
                            toolParameter.SetAdditionalMaximumAs(value);
                        }
                        else
                        {
                            toolParameter.RemoveAdditionalMaximum();
                        }
                    }
                }
            }
            else
            {
                foreach (var toolParameter in toolParameters)
                {
                    toolParameter.RemoveAdditionalMinimum();
                    toolParameter.RemoveAdditionalMaximum();
                }
            }
        }

        /// <summary>
        /// Sets maximum values in future/additional fields of a content parameter if it is indended that it is different to standard behaviour.
        /// </summary>
        /// <param name="toolParameter"></param>
        /// <param name="ratedTorqueMotor"></param>
        /// <param name="ratedTorqueSystem"></param>
        /// <param name="physicalQuantity"></param>
        /// <param name="setSpecialCaseEnabled"></param>
        private void SetAdditionalMaximumSpecialCase(IToolParameter toolParameter, double ratedTorqueMotor, double ratedTorqueSystem, IPhysicalQuantity physicalQuantity, bool setSpecialCaseEnabled = true)
        {
            // Skips the special-case bounds when either rated torque is unknown (positive
            // infinity) or the motor rating is zero, since the result is divided by the motor
            // rating below; otherwise both additional bounds are removed.
            if (!Double.IsPositiveInfinity(ratedTorqueMotor) && Math.Abs(ratedTorqueMotor) > Double.Epsilon &&
                !Double.IsPositiveInfinity(ratedTorqueSystem) && setSpecialCaseEnabled)
            {
                var unitDef = Logic?.GetActualPhysicalUnitDefinitionForPhysicalQuantity(physicalQuantity);
                var defaultVal = Calculator.ConvertTo<double>(toolParameter.ObjectDefault);
                // When the default cannot be read as a double, it counts as unlimited, so only the
                // 80 % system term can take effect.
                double isMoreThanZero = double.PositiveInfinity;
                if (defaultVal.Value)
                {
                    isMoreThanZero = defaultVal.Key;
                }

                if (unitDef != null)
                {
                    // The limit is the smaller of the default (read as a factor of rated motor
                    // torque) and 80 % of the system rating, then divided by the motor rating to
                    // give a relative value. Example: default 3, rated motor torque 2 and system
                    // rating 5 give min(6, 4) = 4, and 4 / 2 = 2.
                    var maxValueSpecialCase = Math.Min(isMoreThanZero * ratedTorqueMotor, 0.8 * ratedTorqueSystem);
                    maxValueSpecialCase = maxValueSpecialCase / ratedTorqueMotor;

                    // The unit is attached before the extrema are set, so the bounds are read in
                    // the current unit of the physical quantity.
                    toolParameter.SetAdditionalExtremaPhysicalUnitDefinitionWithCalculation(unitDef);

                    if (CanSetAdditionalMinimumTo(toolParameter, Minus(maxValueSpecialCase)))
                    {
                        toolParameter.SetAdditionalMinimumAs(Minus(maxValueSpecialCase));
                    }
                    else
                    {
                        toolParameter.RemoveAdditionalMinimum();
                        if (CanSetAdditionalMaximumTo(toolParameter, maxValueSpecialCase))
                        {
                            toolParameter.SetAdditionalMaximumAs(maxValueSpecialCase);
                        }
                        else
                        {
                            toolParameter.RemoveAdditionalMaximum();
                        }
                    }
                }
            }
            else
            {
                toolParameter.RemoveAdditionalMinimum();
                toolParameter.RemoveAdditionalMaximum();
            }
        }

        /// <inheritdoc />
        protected override bool CanSetAdditionalMinimumAdditonalCondition(IToolParameter toolParameter, object objectValue)
        {
            // A symmetric minimum is only allowed when the parameter's default is a number below
            // zero. A null or non-numeric default refuses it.
            if (toolParameter != null && toolParameter.ObjectDefault != null)
            {
                if (Calculator.ConvertTo<double>(toolParameter != null ? toolParameter.ObjectDefault : null).Value)
                {
                    return Calculator.ConvertTo<double>(toolParameter != null ? toolParameter.ObjectDefault : null).Key < 0;
                }
            }
            return false;
        }

        private bool TorqueLimitEnabled(IToolParameter homingMethodParameter)
        {
            var homingMethod = homingMethodParameter?.GetAs<EnumEntry>();
            // The torque limit takes part only for these four homing methods. A null or unreadable
            // homing method gives false.
            return Equals(homingMethod, HomingMethodMinus1EnumEntry) ||
                    Equals(homingMethod, HomingMethodMinus2EnumEntry) ||
                    Equals(homingMethod, HomingMethodMinus17EnumEntry) ||
                    Equals(homingMethod, HomingMethodMinus18EnumEntry);
        }

        /// <summary>
        /// Overrides the messenger registering to register additional actions when messages are sent
        /// </summary>
        protected override void RegisterMessenger()
        {
            base.RegisterMessenger();
            // The limits also depend on the configured components, not only on parameters, so a
            // configuration change has to trigger a fresh calculation.
            Messenger?.Register(MessageTypeDefines.DriveConfigurationChanged, DriveConfigurationChangedMethod);
        }

        /// <summary>
        /// Overrides the messenger deregistering to deregister additional actions.
        /// </summary>
        protected override void DeregisterMessenger()
        {
            // Deregisters before the base does, the reverse of the order used when registering.
            Messenger?.Deregister(MessageTypeDefines.DriveConfigurationChanged, DriveConfigurationChangedMethod);
            base.DeregisterMessenger();
        }

        private void DriveConfigurationChangedMethod(MessageArgs obj)
        {
            TriggerCalculation();
        }
    }
}
