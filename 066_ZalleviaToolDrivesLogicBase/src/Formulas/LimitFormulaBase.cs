/*
 * Provides shared helpers for formulas that derive torque and limit values from an axis's
 * mechanics. Every axis accessor returns positive infinity when the axis is null, and the
 * parameter readers do the same for a null parameter, so infinity serves as the "not defined"
 * marker through every calculation. ComputeTorqueAxis combines the working stroke, the user's
 * maximum torque and these accessor values into two torque limits. CanSetAdditionalMaximumTo and
 * CanSetAdditionalMinimumTo check a candidate value against a parameter's existing bounds, and
 * derived classes can tighten both checks through virtual hooks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Zallevia.Drives.Configuration.Contract;
using Zallevia.Tool.Drives.CommonLibBase;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Logic.DriveComponents;
using Zallevia.Tool.Drives.LogicBase.DynamicDataDefines;
using Zallevia.Tool.Drives.LogicBase.SubLogics;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.Drives.Interfaces.Logic.SubLogic;
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.Drives.LogicBase.Formulas.CategoryResolvers;
using Zallevia.Tool.Drives.Interfaces;

namespace Zallevia.Tool.Drives.LogicBase.Formulas
{
	public abstract class LimitFormulaBase : Formula
	{
		/// <summary>
		/// Null when Logic is null or when its drive components do not implement
		/// IElectricDriveComponents.
		/// </summary>
		protected IElectricDriveComponents ElectricDriveComponents => Logic?.DriveComponents as IElectricDriveComponents;

		/// <summary>
		/// Derived classes supply these addresses and unit definitions; of them, only
		/// PositionMeterUnitDefinition is read here, in GetWorkingStroke.
		/// </summary>
		protected abstract ParameterAddress AxisWorkingStrokeParameterAddress { get; }

		protected abstract ParameterAddress AxisMaximumTorqueParameterAddress { get; }

		protected abstract ParameterAddress GearRatioMotorSideParameterAddress { get; }

		protected abstract ParameterAddress GearRatioDrivingShaftParameterAddress { get; }

		protected abstract PhysicalUnitDefinition PositionRevolutionUnitDefinition { get; }

		protected abstract PhysicalUnitDefinition PositionMeterUnitDefinition { get; }

		protected LimitFormulaBase(IMessenger messenger, ILogic logic, bool formulaIsDisabled) : base(messenger, logic, formulaIsDisabled)
		{
		}

		/// <summary>
		/// Returns (Item1 = axis torque from the usable and friction forces, Item2 = impact-load
		/// torque); both stay positive infinity for axis types not handled below.
		/// </summary>
		protected Tuple<double, double> ComputeTorqueAxis(IAxis axis, double workingStroke, double inputMaximumTorqueAxis)
		{
			double maximumForceImpactLoad = double.PositiveInfinity;
			double maximumForceAxis = double.PositiveInfinity;
			// Belt-type axes have no stroke-dependent limit, so the user's torque, when set,
			// becomes both results unchanged.
			if (IsToothBelt(axis) || IsERMB(axis))
			{
				if (double.IsPositiveInfinity(inputMaximumTorqueAxis))
				{
					//Exit with default, if user input is not defined
					return new Tuple<double, double>(maximumForceAxis, maximumForceImpactLoad);
				}
				else
				{
					maximumForceImpactLoad = inputMaximumTorqueAxis;
					maximumForceAxis = inputMaximumTorqueAxis;
				}
			}
			else if (IsSpindle(axis))
			{
				//Input parameters
				double spindleDiameter = GetD(axis);

				// Compression force in the axis
				double maximumAxialForce = GetFMaxAchse(axis);
				double durationRatedForce = GetFDauerAchse(axis);
				double eigenValue = GetLambda(axis);

				double safetyFactor = GetE(axis);
				double safetyBucklingLoad = GetS2(axis);
				double eulersBucklingLoad = GetBeta(axis);

				double spindlePitch = GetH(axis);
				double spindleLength = GetNullLength(axis);

				double workingStrokeMeter = workingStroke;

				// Tensile force in the spindle
				double usableForce = GetFNutzaxAchse(axis);
				double frictionParameter = GetFReib0Achse(axis);

				// Compression force in the pistonrod
				double innerPistonDiameter = GetInnerD(axis);
				double outerPistonDiameter = GetOuterD(axis);
				double pistonRodBucklingSafety = GetSafetyBucklingLoadPistonRod(axis);
				double pistonRodEModuleSteel = GetEModPistonRod(axis);
				double pistonRodEulersBucklingLoad = GetEulerPistonRod(axis);
				double nullLengthPistonRod = GetNullLengthPistonRod(axis);

				//Calculation based on spindle length
				double maximumAxialForceSpindle = double.PositiveInfinity;
				// Several of these values are checked but not used in the formula below, so any
				// one of them being undefined suppresses the spindle buckling limit.
				if (!double.IsPositiveInfinity(eigenValue) &&
					!double.IsPositiveInfinity(safetyFactor) &&
					!double.IsPositiveInfinity(safetyBucklingLoad) &&
					!double.IsPositiveInfinity(eulersBucklingLoad) &&
					!double.IsPositiveInfinity(spindlePitch) &&
					!double.IsPositiveInfinity(workingStrokeMeter) &&
					!double.IsPositiveInfinity(usableForce) &&
					!double.IsPositiveInfinity(frictionParameter) &&
					!double.IsPositiveInfinity(spindleDiameter) &&
					!double.IsPositiveInfinity(maximumAxialForce) &&
					!double.IsPositiveInfinity(durationRatedForce))
				{
					// Euler buckling limit of the spindle: it grows with diameter^4 and falls with
					// stroke^2, so doubling the stroke quarters the allowed force.
					maximumAxialForceSpindle = ((eulersBucklingLoad * Math.Pow(Math.PI, 3)) / (safetyBucklingLoad * 64)) * safetyFactor * Math.Pow(spindleDiameter, 4) * 1 / Math.Pow(workingStrokeMeter, 2);
				}

				//Calculation based on piston rod length
				double maximumAxialForcePistonRod = double.PositiveInfinity;
				// The piston-rod limit is independent of the spindle limit. It also uses the
				// working stroke, so that value is included in this guard.
				if (!double.IsPositiveInfinity(innerPistonDiameter) &&
					!double.IsPositiveInfinity(outerPistonDiameter) &&
					!double.IsPositiveInfinity(pistonRodBucklingSafety) &&
					!double.IsPositiveInfinity(pistonRodEModuleSteel) &&
					!double.IsPositiveInfinity(pistonRodEulersBucklingLoad) &&
					!double.IsPositiveInfinity(nullLengthPistonRod) &&
					!double.IsPositiveInfinity(workingStrokeMeter))
				{
					// Buckling limit of a hollow piston rod: (outer^4 - inner^4) gives the tube
					// cross-section, and the buckling length is the stroke plus the rod's null
					// length.
					maximumAxialForcePistonRod = Math.Pow(Math.PI, 3) * pistonRodEModuleSteel *
						(Math.Pow(outerPistonDiameter, 4) - Math.Pow(innerPistonDiameter, 4)) / (
							pistonRodBucklingSafety * 64 * Math.Pow(pistonRodEulersBucklingLoad * (workingStrokeMeter + nullLengthPistonRod), 2));
				}

				// If neither limit could be computed, the axis's own maximum axial force is not
				// used either. Otherwise Min picks the smallest finite force, because infinity
				// never wins. That force is turned into torque by multiplying by pitch / (2*pi).
				// For example, a pitch of 5 read as 0.005 and a force of 1000 give about 0.796.
				if (double.IsPositiveInfinity(maximumAxialForceSpindle) && double.IsPositiveInfinity(maximumAxialForcePistonRod))
				{

					//Exit with default, if user input is not defined
					return new Tuple<double, double>(maximumForceAxis, maximumForceImpactLoad);
				}

				//Determine maximum axial force out of spindle/pistonrod calculation and maximum axial force of axis
				maximumAxialForce = new List<double>() { maximumAxialForceSpindle, maximumAxialForcePistonRod, maximumAxialForce }.Min();

				//Convert maximum axial force to torque
				maximumForceImpactLoad = (spindlePitch / (2 * Math.PI)) * maximumAxialForce;

				//Convert duration rated force to torque
				maximumForceAxis = (spindlePitch / (2 * Math.PI)) * (usableForce + frictionParameter);

			}
			// Item1 is the continuous axis torque and Item2 the impact-load torque; callers must
			// keep this order.
			return new Tuple<double, double>(maximumForceAxis, maximumForceImpactLoad);
		}

		protected double GetD(IAxis axis)
		{
			// Values are scaled by 1/1000 (for example 20 becomes 0.02); a null axis makes the
			// nullable result null, which ?? turns into infinity.
			return axis?.EffectiveDiameter / 1000 ?? double.PositiveInfinity;
		}

		protected double GetInnerD(IAxis axis)
		{
			return axis?.InnerDiameterPistonRod / 1000 ?? double.PositiveInfinity;
		}

		protected double GetOuterD(IAxis axis)
		{
			return axis?.OuterDiameterPistonRod / 1000 ?? double.PositiveInfinity;
		}

		protected double GetFMaxAchse(IAxis axis)
		{
			return axis?.MaximumAxialForce ?? double.PositiveInfinity;
		}

		protected double GetFDauerAchse(IAxis axis)
		{
			return axis?.DurationRatedForce ?? double.PositiveInfinity;
		}

		protected double GetLambda(IAxis axis)
		{
			return axis?.EigenValueFlexuralVibration ?? double.PositiveInfinity;
		}

		protected double GetS1(IAxis axis)
		{
			return axis?.SafetyFactorFlexuralVibration ?? double.PositiveInfinity;
		}

		protected double GetE(IAxis axis)
		{
			// Scaled by 10^6, so 210000 becomes 2.1e11; the piston-rod variant below applies the
			// same factor.
			return axis?.EModuleSteel * Math.Pow(10, 6) ?? double.PositiveInfinity;
		}
		protected double GetSafetyBucklingLoadPistonRod(IAxis axis)
		{
			return axis?.SafetyBucklingLoadPistonRod ?? double.PositiveInfinity;
		}

		protected double GetS2(IAxis axis)
		{
			return axis?.SafetyBucklingLoad ?? double.PositiveInfinity;
		}

		protected double GetBeta(IAxis axis)
		{
			return axis?.EulersBucklingLoad ?? double.PositiveInfinity;
		}

		protected double GetEulerPistonRod(IAxis axis)
		{
			return axis?.EulersBucklingLoadPistonRod ?? double.PositiveInfinity;
		}

		/// <summary>
		/// PistonRodEModuleSteel -> multiply 10 ^ 6 in procedure
		/// </summary>
		protected double GetEModPistonRod(IAxis axis)
		{
			return axis?.EModuleSteelPistonRod * Math.Pow(10, 6) ?? double.PositiveInfinity;
		}

		protected double GetNullLengthPistonRod(IAxis axis)
		{
			return axis?.NullLengthPistonRod / 1000 ?? double.PositiveInfinity;
		}

		protected double GetH(IAxis axis)
		{
			return axis?.SpindlePitch / 1000 ?? double.PositiveInfinity;
		}

		protected double GetNullLength(IAxis axis)
		{
			return axis?.NullLength / 1000 ?? double.PositiveInfinity;
		}

		protected double GetFNutzaxAchse(IAxis axis)
		{
			return axis?.UsableForce ?? double.PositiveInfinity;
		}

		protected double GetFReib0Achse(IAxis axis)
		{
			return axis?.FrictionParameterZ1 ?? double.PositiveInfinity;
		}

		protected bool IsToothBelt(IAxis axis)
		{
			// A null axis compares false against every type, so all three type checks return false
			// for it.
			return (axis?.MechanicalType == (int)MechanicalType.LinearToothBeltAxis) || (axis?.MechanicalType == (int)MechanicalType.LinearToothBeltAxisWith) ? true : false;
		}

		protected bool IsSpindle(IAxis axis)
		{
			return axis?.MechanicalType == (int)MechanicalType.SpindleAxis ? true : false;
		}

		protected bool IsERMB(IAxis axis)
		{
			return axis?.MechanicalType == (int)MechanicalType.ToothedBeltAndPinion ? true : false;
		}

		protected double GetIgtr(uint numerator, uint denominator)
		{
			var result = 1.0;
			// A zero denominator yields the neutral ratio 1.0 instead of a division error; for
			// example, 3 and 1 give 3.0.
			if (denominator != 0)
			{
				result = (double)numerator / (double)denominator;
			}

			return result;

		}

		protected double GetWorkingStroke(IToolParameter workingStrokeParameter)
		{
			if (workingStrokeParameter == null)
			{
				return double.PositiveInfinity;
			}

			// Read with offset in the metre unit definition, then divided by 1000 to match the
			// scaled axis lengths used in ComputeTorqueAxis.
			return (workingStrokeParameter.GetAsWithOffset<double>(PositionMeterUnitDefinition) / 1000);

		}

		protected double GetMaximumTorqueAxis(IToolParameter maximumTorqueAxis)
		{
			if (maximumTorqueAxis == null)
			{
				return double.PositiveInfinity;
			}

			return maximumTorqueAxis.GetAs<double>();
		}

		protected bool CanSetAdditionalMaximumTo(IToolParameter toolParameter, object objectValue)
		{
			var objectFreeMaximumCondition = toolParameter?.ObjectMaximum == null;

			// Calculator.ConvertTo returns a pair whose Value flags a successful conversion and
			// whose Key holds the number; a bound that fails to convert makes its condition false.
			var objectLimitMinimumCondition = toolParameter?.ObjectMinimum != null && Calculator.ConvertTo<double>(toolParameter?.ObjectMinimum).Value ? Calculator.ConvertTo<double>(objectValue).Key >= Calculator.ConvertTo<double>(toolParameter?.ObjectMinimum).Key : false;

			var objectLimitMaximumCondition = toolParameter?.ObjectMaximum != null && Calculator.ConvertTo<double>(toolParameter?.ObjectMaximum).Value ? Calculator.ConvertTo<double>(objectValue).Key <= Calculator.ConvertTo<double>(toolParameter?.ObjectMaximum).Key : false;

			var objectAdditionalMaximumCondition = CanSetAdditionalMaximumAdditionalCondition(toolParameter, objectValue);

			// A candidate passes when the parameter has no maximum, or when it lies within both
			// converted bounds. The non-short-circuit & always runs the hook. A null parameter
			// counts as having no maximum.
			return (objectFreeMaximumCondition || (objectLimitMinimumCondition && objectLimitMaximumCondition)) & objectAdditionalMaximumCondition;
		}

		protected bool CanSetAdditionalMinimumTo(IToolParameter toolParameter, object objectValue)
		{
			var objectFreeMinimumCondition = toolParameter?.ObjectMinimum == null;

			var objectLimitMinimumCondition = toolParameter?.ObjectMinimum != null && Calculator.ConvertTo<double>(toolParameter?.ObjectMinimum).Value ? Calculator.ConvertTo<double>(objectValue).Key >= Calculator.ConvertTo<double>(toolParameter?.ObjectMinimum).Key : false;

			var objectLimitMaximumCondition = toolParameter?.ObjectMaximum != null && Calculator.ConvertTo<double>(toolParameter?.ObjectMaximum).Value ? Calculator.ConvertTo<double>(objectValue).Key <= Calculator.ConvertTo<double>(toolParameter?.ObjectMaximum).Key : false;

			var objectAdditionalMinimumCondition = CanSetAdditionalMinimumAdditonalCondition(toolParameter, objectValue);

			// Mirror of CanSetAdditionalMaximumTo, except that a missing minimum, not a missing
			// maximum, makes the value free.
			return (objectFreeMinimumCondition || (objectLimitMinimumCondition && objectLimitMaximumCondition)) & objectAdditionalMinimumCondition;
		}

		/// <summary>
		/// Hooks for derived classes to add conditions; by default they impose none.
		/// </summary>
		protected virtual bool CanSetAdditionalMinimumAdditonalCondition(IToolParameter toolParameter, object objectValue)
		{
			return true;
		}

		protected virtual bool CanSetAdditionalMaximumAdditionalCondition(IToolParameter toolParameter, object objectValue)
		{
			return true;
		}

		protected double Minus(object objectValue)
        {
			// Negates the converted number, for example to mirror a maximum into a minimum; a
			// failed conversion is not checked here.
			return -Calculator.ConvertTo<double>(objectValue).Key;
        }

		protected bool IsGearNoneOrIntegrated(IGear gear)
        {
			// A missing gear counts as none; otherwise only the two Id values below qualify.
			if (gear == null)
				return true;

			return gear.Id == 6 || gear.Id == 10;
        }
	}
}
