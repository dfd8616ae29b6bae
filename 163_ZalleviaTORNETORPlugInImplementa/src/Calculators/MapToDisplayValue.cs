/*
 * Converts raw device values into display values for a function that takes a typed variable and a
 * value. Calculate resolves the first operand to its underlying variable, tests that variable's
 * runtime type against a fixed sequence of quantity types, and passes the second operand's value
 * to the matching converter. Movement quantities are scaled by ten to a configured accuracy
 * exponent and then divided by their unit factor, while other quantities are only divided by the
 * unit factor; both kinds are rounded to the unit's edit precision. Gain conversion is left to
 * subclasses through an abstract method, and the IP address case yields a dotted string instead of
 * a number.
 */
using System;
using System.Globalization;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Unit;
using Zallevia.TORNETOR.PlugInBase.Drives.Calculations.Calculators;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Calculators
{
    /// <summary>
    /// <para>Calculator that maps a CAN bus value device value e.g. position (encoder increments) to a value to be displayed.</para>
    /// </summary>
    public abstract class MapToDisplayValue : EnhancedFunctionCalc<ICMMOBaseVarsT>
    {
        public MapToDisplayValue(IEditorServiceProvider serviceProvider)
            : base(serviceProvider)
        {
        }

        protected override int RequiredOperands { get { return 2; } }
        protected override int MaxOperands { get { return RequiredOperands; } }

        protected override string Operation
        {
            get { return "MapToDisplayValue"; }
        }

        protected override Variant Calculate()
        {
            // Operand 0 only tells which kind of quantity is meant, through its type, and its own
            // value is never read. Operand 1 carries the raw number to convert.
            Variable ogValue = Operands[0].Var;
            Variable cgValue = ogValue;
            Variant value = Operands[1].Var.Value;

            // A CalcIndirect is replaced by its SourceVar so the type tests see the variable
            // behind it; only this one level is unwrapped.
            if (ogValue is CalcIndirect)
            {
                cgValue = ((CalcIndirect)ogValue).SourceVar;
            }

            // The tests run in this order and the first match returns, so a variable assignable to
            // more than one checked type is handled by whichever test comes first.
            if (typeof(CMMOBaseVarsT.TypePositionT).IsAssignableFrom(cgValue.GetType()))
            {
                return (Variant)CalculatePositionDisplayValue(ServiceProvider, (double)value.LongValue);
            }

            // Working stroke shares the Position unit and the accuracy scaling with position.
            if (typeof(CMMOBaseVarsT.TypeWorkingStrokeT).IsAssignableFrom(cgValue.GetType()))
            {
                return (Variant)CalculatePositionDisplayValue(ServiceProvider, (double)value.LongValue);
            }

            if (typeof(CMMOBaseVarsT.TypeVelocityT).IsAssignableFrom(cgValue.GetType()))
            {
                return (Variant)CalculateVelocityDisplayValue(ServiceProvider, (double)value.LongValue);
            }

            if (typeof(CMMOBaseVarsT.TypeAccelerationT).IsAssignableFrom(cgValue.GetType()))
            {
                return (Variant)CalculateAccelerationDisplayValue(ServiceProvider, (double)value.LongValue);
            }

            if (typeof(CMMOBaseVarsT.TypeTimeT).IsAssignableFrom(cgValue.GetType()))
            {
                // From time onward, most quantities use CalculateDisplayValue, which ignores the
                // accuracy setting. Jerk, position records and feed constant are the exceptions
                // that still scale by it.
                return (Variant)CalculateTimeDisplayValue(ServiceProvider, value.LongValue);
            }
            if (typeof(CMMOBaseVarsT.TypeTimeFineT).IsAssignableFrom(cgValue.GetType()))
            {
                return (Variant)CalculateTimeFineDisplayValue(ServiceProvider, value.LongValue);
            }

            if (typeof(CMMOBaseVarsT.TypeMassT).IsAssignableFrom(cgValue.GetType()))
            {
                return (Variant)CalculateMassDisplayValue(ServiceProvider, value.LongValue);
            }

            if (typeof(CMMOBaseVarsT.TypeCurrentT).IsAssignableFrom(cgValue.GetType()))
            {
                return (Variant)CalculateCurrentDisplayValue(ServiceProvider, value.LongValue);
            }

            if (typeof(CMMOBaseVarsT.TypeTemperatureT).IsAssignableFrom(cgValue.GetType()))
            {
                return (Variant)CalculateTemperatureDisplayValue(ServiceProvider, value.LongValue);
            }

            if (typeof(CMMOBaseVarsT.TypeVoltageT).IsAssignableFrom(cgValue.GetType()))
            {
                return (Variant)CalculateVoltageDisplayValue(ServiceProvider, value.LongValue);
            }

            if (typeof(CMMOBaseVarsT.TypeForceT).IsAssignableFrom(cgValue.GetType()))
            {
                return (Variant)CalculateForceDisplayValue(ServiceProvider, value.LongValue);
            }

            if (typeof(CMMOBaseVarsT.TypeJerkT).IsAssignableFrom(cgValue.GetType()))
            {
                return (Variant)CalculateJerkDisplayValue(ServiceProvider, value.LongValue);
            }

            if (typeof(CMMOBaseVarsT.TypeGainT).IsAssignableFrom(cgValue.GetType()))
            {
                // Gain gets no service provider, and its conversion comes entirely from the
                // subclass's override of CalculateGainDisplayValue.
                return (Variant)CalculateGainDisplayValue(value.LongValue);
            }

            if (typeof(CMMOBaseVarsT.TypeTorqueT).IsAssignableFrom(cgValue.GetType()))
            {
                return (Variant)CalculateTorqueDisplayValue(ServiceProvider, value.LongValue);
            }

            if (typeof(CMMOBaseVarsT.RecordT).IsAssignableFrom(cgValue.GetType()))
            {
                // A record is converted according to its own Type field: the three position record
                // types use Position scaling, and every other record type returns 0 rather than
                // throwing.
                CMMOBaseVarsT.IRecordT tr = cgValue as CMMOBaseVarsT.IRecordT;
                // switch according to record type type
                CMMOBaseVarsT.RecordTypesEnum recordTypeEnum = tr.Type.Value;
                switch (recordTypeEnum)
                {
                    case CMMOBaseVarsT.RecordTypesEnum.GotoPosAbs:
                    case CMMOBaseVarsT.RecordTypesEnum.GotoPosRel:
                    case CMMOBaseVarsT.RecordTypesEnum.JerkLimited:
                        return (Variant)CalculatePositionDisplayValue(ServiceProvider, (double)value.LongValue);

                }

                return (Variant)0;
            }

            // Returns a string rather than a double, so for this type the result Variant holds
            // text.
            if (typeof(CMMOBaseVarsT.TypeIpAddressT).IsAssignableFrom(cgValue.GetType()))
                return (Variant)CalculateIpAddressDisplayValue(value.LongValue);

            if (typeof(CMMOBaseVarsT.TypeFeedConstantT).IsAssignableFrom(cgValue.GetType()))
                return (Variant)CalculateFeedConstantDisplayValue(ServiceProvider, value.LongValue);


            if (typeof(CMMOBaseVarsT.TypeTorqueFeedForwardT).IsAssignableFrom(cgValue.GetType()))
                return (Variant)CalculateTorqueFeedForwardDisplayValue(ServiceProvider, value.LongValue);

            if (typeof(CMMOBaseVarsT.TypeI2TLevelT).IsAssignableFrom(cgValue.GetType()))
                return (Variant)CalculateI2TLevelDisplayValue(ServiceProvider, value.LongValue);

            if (typeof(CMMOBaseVarsT.TypeInductanceT).IsAssignableFrom(cgValue.GetType()))
                return (Variant)CalculateInductanceDisplayValue(ServiceProvider, value.LongValue);

            if (typeof(CMMOBaseVarsT.TypeResistanceT).IsAssignableFrom(cgValue.GetType()))
                return (Variant)CalculateResistanceDisplayValue(ServiceProvider, value.LongValue);


            // A variable type matched by none of the checks above raises NotSupportedException
            // naming that type, so each new quantity type needs its own branch here.
            throw new NotSupportedException(string.Format(CultureInfo.InvariantCulture,"Unsupported variable type: {0}",cgValue.GetType().Name));
        }

        /// <summary>
        /// Uses the accuracy stored in the device's SystemOfMeasurements parameters, read through
        /// ParamsAccessor on each call.
        /// </summary>
        private static double CalculateMovementDisplayValue(IEditorServiceProvider serviceProvider,
                                                            double deviceValue,
                                                            string unitType)
        {
            return CalculateMovementDisplayValue(serviceProvider, deviceValue, unitType,
                                                 ParamsAccessor.GetParams(serviceProvider).CmmoBase.Device.SystemOfMeasurements.
                                                     Accuracy.Value);
        }

        private static double CalculateMovementDisplayValue(IEditorServiceProvider serviceProvider,
                                                            double deviceValue,
                                                            string unitType,
                                                            int accuracy)
        {
            // The unit name selects both the divisor and the rounding precision from the
            // provider's unit table.
            UnitType sysUnit = serviceProvider.UnitTable[unitType];
            return CalculateMovementDisplayValue(deviceValue, accuracy, sysUnit.Factor, sysUnit.EditPrecision);
        }

        private static double CalculateMovementDisplayValue(double deviceValue,
                                                            int accuracy,
                                                            double unitFactor,
                                                            int editPrecision)
        {
            // Formula: display = device × 10^accuracy ÷ factor, then rounded. For example, device
            // 12340 with accuracy -3, factor 1 and edit precision 2 gives 12340 × 0.001 ÷ 1 =
            // 12.34.
            double sysAccFactor = Math.Pow(10, accuracy);
            double tempDisplayValue = deviceValue * sysAccFactor / unitFactor;

            // Math.Round with a digit count uses the default midpoint-to-even rule, so an exact
            // tie goes to the even last digit.
            return Math.Round(tempDisplayValue, editPrecision);
        }

        protected static double CalculateDisplayValue(IEditorServiceProvider serviceProvider,
                                                      double deviceValue,
                                                      string unitType)
        {
            UnitType sysUnit = serviceProvider.UnitTable[unitType];
            // No accuracy exponent is applied here. For example, device 2500 with factor 1000 and
            // edit precision 2 gives 2.5.
            double tempDisplayValue = deviceValue / sysUnit.Factor;

            return Math.Round(tempDisplayValue, sysUnit.EditPrecision);
        }

        /// <summary>
        /// Same scaling as position but with the separate PositionDevice unit entry; Calculate in
        /// this class does not call it.
        /// </summary>
        public static double CalculatePositionDeviceDisplayValue(IEditorServiceProvider serviceProvider, double deviceValue)
        {
            return CalculateMovementDisplayValue(serviceProvider, deviceValue, "PositionDevice");
        }

        /// <summary>
        /// The overloads that take an accuracy skip the stored SystemOfMeasurements accuracy and
        /// use the caller's exponent instead.
        /// </summary>
        public static double CalculatePositionDeviceDisplayValue(IEditorServiceProvider serviceProvider, double deviceValue,
                                                                 int accuracy)
        {
            return CalculateMovementDisplayValue(serviceProvider, deviceValue, "PositionDevice", accuracy);
        }

        /// <summary>
        /// This is the entry point that MapRecordTargetToDisplayValue reuses for record targets.
        /// </summary>
        public static double CalculatePositionDisplayValue(IEditorServiceProvider serviceProvider, double deviceValue)
        {
            return CalculateMovementDisplayValue(serviceProvider, deviceValue, "Position");
        }

        public static double CalculateVelocityDisplayValue(IEditorServiceProvider serviceProvider, double deviceValue)
        {
            return CalculateMovementDisplayValue(serviceProvider, deviceValue, "Velocity");
        }

        public static double CalculateAccelerationDisplayValue(IEditorServiceProvider serviceProvider, double deviceValue)
        {
            return CalculateMovementDisplayValue(serviceProvider, deviceValue, "Acceleration");
        }

        /// <summary>
        /// Subclasses supply the gain conversion, and Calculate calls this for TypeGainT variables
        /// with the raw long value widened to double.
        /// </summary>
        protected abstract double CalculateGainDisplayValue(double deviceValue);

        public static double CalculatePositionDisplayValue(IEditorServiceProvider serviceProvider, double deviceValue,
                                                           int accuracy)
        {
            return CalculateMovementDisplayValue(serviceProvider, deviceValue, "Position", accuracy);
        }

        public static double CalculateVelocityDisplayValue(IEditorServiceProvider serviceProvider, double deviceValue,
                                                           int accuracy)
        {
            return CalculateMovementDisplayValue(serviceProvider, deviceValue, "Velocity", accuracy);
        }

        public static double CalculateAccelerationDisplayValue(IEditorServiceProvider serviceProvider,
                                                               double deviceValue, int accuracy)
        {
            return CalculateMovementDisplayValue(serviceProvider, deviceValue, "Acceleration", accuracy);
        }

        /// <summary>
        /// Time and TimeFine are separate unit entries, so each can carry its own factor and
        /// precision.
        /// </summary>
        public static double CalculateTimeDisplayValue(IEditorServiceProvider serviceProvider, double deviceValue)
        {
            return CalculateDisplayValue(serviceProvider, deviceValue, "Time");
        }

        public static double CalculateTimeFineDisplayValue(IEditorServiceProvider serviceProvider, double deviceValue)
        {
            return CalculateDisplayValue(serviceProvider, deviceValue, "TimeFine");
        }

        public static double CalculateMassDisplayValue(IEditorServiceProvider serviceProvider, double deviceValue)
        {
            return CalculateDisplayValue(serviceProvider, deviceValue, "Mass");
        }

        public static double CalculateCurrentDisplayValue(IEditorServiceProvider serviceProvider, double deviceValue)
        {
            return CalculateDisplayValue(serviceProvider, deviceValue, "Current");
        }

        public static double CalculateTemperatureDisplayValue(IEditorServiceProvider serviceProvider, double deviceValue)
        {
            return CalculateDisplayValue(serviceProvider, deviceValue, "Temperature");
        }

        public static double CalculateVoltageDisplayValue(IEditorServiceProvider serviceProvider, double deviceValue)
        {
            return CalculateDisplayValue(serviceProvider, deviceValue, "Voltage");
        }

        public static double CalculateForceDisplayValue(IEditorServiceProvider serviceProvider, double deviceValue)
        {
            return CalculateDisplayValue(serviceProvider, deviceValue, "Force");
        }

        /// <summary>
        /// Jerk goes through the movement path, so unlike force or torque it is scaled by the
        /// accuracy exponent.
        /// </summary>
        public static double CalculateJerkDisplayValue(IEditorServiceProvider serviceProvider, double deviceValue)
        {
            return CalculateMovementDisplayValue(serviceProvider, deviceValue, "Jerk");
        }

        public static double CalculateTorqueDisplayValue(IEditorServiceProvider serviceProvider, double deviceValue)
        {
            return CalculateDisplayValue(serviceProvider, deviceValue, "Torque");
        }

        private static string CalculateIpAddressDisplayValue(long deviceValue)
        {
            string ipAddress = "";
            // The x8 format gives at least eight lowercase hex digits, and a negative long yields
            // sixteen. The substring below keeps only the last eight, which are the low 32 bits.
            string hex = string.Format(CultureInfo.InvariantCulture, "{0:x8}", deviceValue);
            if (hex.Length >= 8)
            {
                // limit to 8 digits
                hex = hex.Substring(hex.Length - 8);
                // Each pass takes two hex digits, parses them to a value from 0 to 255 and appends
                // it in decimal. Example: 167772161 is 0a000001, which gives 10.0.0.1.
                while (hex.Length >= 2)
                {
                    // separeer numbers with a dot
                    if (!string.IsNullOrEmpty(ipAddress))
                    {
                        // A dot goes before every group except the first, so the four groups
                        // produce three dots.
                        ipAddress += ".";
                    }
                    string digit = hex.Substring(0, 2);
                    int value = int.Parse(digit, NumberStyles.HexNumber, CultureInfo.InvariantCulture);
                    ipAddress += value;
                    hex = hex.Substring(2);
                }
            }
            return ipAddress;
        }

        /// <summary>
        /// Feed constant also takes the movement path and so depends on the accuracy setting.
        /// </summary>
        public static double CalculateFeedConstantDisplayValue(IEditorServiceProvider serviceProvider, double deviceValue)
        {
            return CalculateMovementDisplayValue(serviceProvider, deviceValue, "FeedConstant");
        }

        /// <summary>
        /// The remaining converters divide by their named unit's factor and round, with no accuracy
        /// scaling.
        /// </summary>
        public static double CalculateTorqueFeedForwardDisplayValue(IEditorServiceProvider serviceProvider, double deviceValue)
        {
            return CalculateDisplayValue(serviceProvider, deviceValue, "TorqueFeedForward");
        }

        public static double CalculateI2TLevelDisplayValue(IEditorServiceProvider serviceProvider, double deviceValue)
        {
            return CalculateDisplayValue(serviceProvider, deviceValue, "I2TLevel");
        }

        public static double CalculateInductanceDisplayValue(IEditorServiceProvider serviceProvider, double deviceValue)
        {
            return CalculateDisplayValue(serviceProvider, deviceValue, "Inductance");
        }

        public static double CalculateResistanceDisplayValue(IEditorServiceProvider serviceProvider, double deviceValue)
        {
            return CalculateDisplayValue(serviceProvider, deviceValue, "Resistance");
        }
    }
}
