/*
 * Translates database records for a motor, a controller and an axis into the Motor, Umrichter and
 * Achse objects used by the closed-loop optimization, copying each value and rescaling several of
 * them. The three static methods share no state and can be called in any order. Each one builds
 * and returns a new object from its single argument. The axis conversion checks every nullable
 * input and substitutes zero when it is absent, while the motor and controller conversions read
 * each Value without such a check.
 */
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess;
using Zallevia.TORNETOR.PlugInBase.Drives.ClosedLoopOptimization;

namespace Zallevia.TORNETOR.PlugInBase.Drives.ClosedLoop
{
    /// <summary>
    /// Has no fields and every member is static, so no instance is needed.
    /// </summary>
    class Converter
    {
        /// <summary>
        /// Creates the sv motor data.
        /// </summary>
        /// <param name="motor">The motor.</param>
        /// <returns></returns>
        public static Motor CreateSvMotor(DatabaseAccess.Domain.Motor motor)
        {
            // Only the inertia is rescaled, by dividing it by 10000, so 25 becomes 0.0025; the
            // other motor values are copied unchanged.
            return new Motor
            {
                J = motor.RotorMomentOfInertia.Value / 10000,
                R = motor.MotorResistor.Value,
                L = motor.MotorInductor.Value,
                kemk = motor.EMKConstant.Value,
                kt = motor.TorqueConstant.Value,
                Typ = (int)motor.MotorType.Value
            };
        }

        /// <summary>
        /// Creates the sv umrichter data.
        /// </summary>
        /// <param name="controller">The controller.</param>
        /// <returns></returns>
        public static Umrichter CreateSvUmrichter(DatabaseAccess.Domain.Controller controller)
        {
            // Tti adds the dead time to the current sampling time before dividing by 1e6, so 62.5
            // and 37.5 give 1e-4; the velocity and position sampling times are divided the same
            // way without that addition.
            return new Umrichter
            {
                R = controller.InternalResistance.Value,
                Tti = (controller.SamplingTimeCurrent.Value + controller.DeadTimeControlLoop.Value) / 1e6,
                Ttv = controller.SamplingTimeVelocity.Value / 1e6,
                Ttx = controller.SamplingTimePosition.Value / 1e6,

                Kv_Lauf_min = (double)controller.AmplificationMinimum.Value,
                Kv_Lauf_max = (double)controller.AmplificationMaximum.Value,
                n_Kv = (int)controller.AmplificationIncrement.Value,

                Tnv_Lauf_min = (double)controller.TimeConstantMinimum.Value,
                Tnv_Lauf_max = (double)controller.TimeConstantMaximum.Value,
                n_Tnv = (int) controller.TimeConstantIncrement.Value,

                KStrom = controller.ScalingFactorCurrent.Value,
                KDreh = controller.ScalingFactorRotation.Value,
                KLage = controller.ScalingFactorPosition.Value,
                KSIDreh = controller.ConversionFactorSpeedController.Value,
                KSILage = controller.ConversionFactorPositionController.Value,
                KSkalDreh = controller.ScalingFactorSpeedController.Value,
                KSkalLage = controller.ScalingFactorPositionController.Value
            };
        }

        /// <summary>
        /// Creates the sv DB achse data.
        /// </summary>
        /// <param name="axis">The axis.</param>
        /// <returns></returns>
        public static Achse CreateSvDbAchse(DatabaseAccess.Domain.Axis axis)
        {
            // Every axis field below falls back to 0 when its source has no value.
            Achse achse = new Achse();

            // MEC_TYP copies the type unchanged, and a missing type becomes 0, which matches none
            // of the special cases tested further down.
            achse.MEC_TYP = axis.MechanicalType.HasValue ? axis.MechanicalType.Value : 0;
            achse.ZYL_DURCH = axis.Size.HasValue ? axis.Size.Value : 0;
            // Lengths, strokes, the effective diameter and the spindle pitch are divided by 1000,
            // so a null length of 250 becomes 0.25.
            achse.NULL_LAENG = axis.NullLength.HasValue ? axis.NullLength.Value/1000 : 0;
            achse.LAENG_L13 = axis.NullLengthL13.HasValue ? axis.NullLengthL13.Value/1000 : 0;
            achse.LAENG_L14 = axis.NullLengthL14.HasValue ? axis.NullLengthL14.Value / 1000 : 0;
            achse.LAENG_L06 = axis.NullLengthL06.HasValue ? axis.NullLengthL06.Value / 1000 : 0;
            achse.HUB_RES_AD = axis.RemainingStrokeCover.HasValue ? axis.RemainingStrokeCover.Value/1000 : 0;
            achse.HUB_RES_LD = axis.RemainingStrokeMount.HasValue ? axis.RemainingStrokeMount.Value/1000 : 0;
            achse.WIRK_DURCH = axis.EffectiveDiameter.HasValue ? axis.EffectiveDiameter.Value/1000 : 0;
            achse.F_DAUER = axis.DurationRatedForce.HasValue ? axis.DurationRatedForce.Value : 0;
            achse.M_MAX_K = axis.MaximumDriveTorqueShaft.HasValue ? axis.MaximumDriveTorqueShaft.Value : 0;
            achse.ERMB_I = axis.GearReductionERMB.HasValue ? axis.GearReductionERMB.Value : 0;
            achse.ACHS_PPV = axis.MechanicalType.HasValue ? axis.MechanicalType.Value : 0;
            achse.SPINDEL_ST = axis.SpindlePitch.HasValue ? axis.SpindlePitch.Value / 1000 : 0;

            // With type 5 the inertia is scaled by 1e6; a missing value becomes zero.
            if(axis.MechanicalType==5)//ESBF unit kg/cm2 required
            {
                // A null MechanicalType does not equal 5, so it takes the raw-value branch below.
                achse.TRAEG_HUB = axis.StrokeDependingInertia.HasValue ? axis.StrokeDependingInertia.Value / 1000000 : 0;
            }else
            {
                achse.TRAEG_HUB = axis.StrokeDependingInertia.HasValue ? axis.StrokeDependingInertia.Value : 0;
            }

            // These three inertias are always divided by 1e6 whatever the type, so 3.5 becomes
            // 0.0000035.
            achse.TRAEG_MOMA = axis.MomentOfInertiaActuator.HasValue ? axis.MomentOfInertiaActuator.Value/1000000 : 0;
            achse.TRAEG_MOMB = axis.MomentOfInertiaBSide.HasValue ? axis.MomentOfInertiaBSide.Value/1000000 : 0;
            achse.TRAEG_SP = axis.MomentOfInertiaSpindle.HasValue ? axis.MomentOfInertiaSpindle.Value/1000000 : 0;
            achse.C_STEIF = axis.Stiffness.HasValue ? axis.Stiffness.Value : 0;
            achse.XSI_ZR = axis.ToothBeltConstant.HasValue ? axis.ToothBeltConstant.Value : 0;

            // For types 2 and 7 the mass is multiplied by 0.0001; other types keep the raw
            // value. A missing value becomes 0.
            if(axis.MechanicalType==2 || axis.MechanicalType==7)//EGC or EGSS unit g required
            {
                // Example: a mass of 500 on type 2 becomes 0.05, while a null type fails both
                // tests and keeps 500.
                achse.MASSE_KOLB = axis.MassGuidance.HasValue ? axis.MassGuidance.Value*0.0001 : 0;
            }else
            {
                achse.MASSE_KOLB = axis.MassGuidance.HasValue ? axis.MassGuidance.Value : 0;
            }

            achse.MASSE_STAN = axis.MassSpecific.HasValue ? axis.MassSpecific.Value : 0;
            achse.REIB_Z1 = axis.FrictionParameterZ1.HasValue ? axis.FrictionParameterZ1.Value : 0;
            achse.REIB_Z2 = axis.FrictionParameterZ2.HasValue ? axis.FrictionParameterZ2.Value : 0;
            achse.VORSCHUBKONSTANTE = axis.FeedConstant.HasValue ? axis.FeedConstant.Value : 0;
            // Linear is copied as it is, with no null check or fallback.
            achse.LINEAR = axis.Linear;

            // Returns the filled object, and nothing is cached between calls.
            return achse;
        }
    }
}
