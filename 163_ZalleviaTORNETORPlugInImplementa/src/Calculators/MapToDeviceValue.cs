/*
 * Converts one editor operand from its display value to the integer stored on the device, choosing
 * the conversion from the runtime type of the variable behind the operand. Calculate tests that
 * type against a fixed sequence of unit types and passes the value to one of the public static
 * helpers, each of which fixes a unit key in the service provider's unit table. Position,
 * velocity, acceleration, jerk and feed constant go through CalculateMovementDeviceValue, which
 * first divides by a power of ten taken from the plug-in's accuracy setting; the other units go
 * straight through CalculateDeviceValue. Gain is left to derived classes, records convert their
 * target position, and IP addresses are packed from their dotted string.
 */
using System;
using System.Globalization;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Unit;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Calculators
{
    /// <summary>
    /// Derived classes only have to supply the gain conversion; every other unit type is handled by
    /// this class.
    /// </summary>
    public abstract class MapToDeviceValue : Zallevia.TORNETOR.PlugInBase.Drives.Calculations.Calculators.EnhancedFunctionCalc<ICMMOBaseVarsT>
    {
        /// <summary>
        /// Called for gain variables only and given no service provider, so the subclass alone
        /// decides the scaling and rounding.
        /// </summary>
        protected abstract long CalculateGainDeviceValue(double displayValue);

        public MapToDeviceValue(IEditorServiceProvider serviceProvider) : base(serviceProvider)
        {
        }
        /// <summary>
        /// RequiredOperands and MaxOperands are both 1, so the function takes exactly one operand.
        /// </summary>
        protected override int RequiredOperands
        {
            get
            {
                return 1;
            }
        }
        protected override int MaxOperands
        {
            get
            {
                return RequiredOperands;
            }
        }
        
        protected override string Operation
        {
            get
            {
                return "MapToDeviceValue";
            }
        }
        protected override Zallevia.EditorSDK.Data.Variant Calculate()
        {
            Zallevia.EditorSDK.Data.Variable variable = Operands[0].Var;
            // variableType decides which conversion applies, while variable still supplies the
            // value that is converted.
            Zallevia.EditorSDK.Data.Variable variableType = variable;
            // For an indirect property only the type test uses the source variable; the value
            // passed on is still read from the indirect itself.
            if (variable as Zallevia.EditorSDK.Data.CalcIndirect != null)
            {
                /* variable is indirect property, so get type off source variable */
                variableType = ((Zallevia.EditorSDK.Data.CalcIndirect)variable).SourceVar;
            }

            // The tests run in this order and the first match returns, so a type assignable to two
            // listed types takes the earlier branch. Position and working stroke both use the
            // position conversion.
            if (typeof(CMMOBaseVarsT.TypePositionT).IsAssignableFrom(variableType.GetType()))
            {
                return CalculatePositionDeviceValue(ServiceProvider, variable.Value.DoubleValue);
            }
            if (typeof(CMMOBaseVarsT.TypeWorkingStrokeT).IsAssignableFrom(variableType.GetType()))
            {
                return CalculatePositionDeviceValue(ServiceProvider, variable.Value.DoubleValue);
            }
            if (typeof(CMMOBaseVarsT.TypeVelocityT).IsAssignableFrom(variableType.GetType()))
            {
                return CalculateVelocityDeviceValue(ServiceProvider, variable.Value.DoubleValue);
            }
            if (typeof(CMMOBaseVarsT.TypeAccelerationT).IsAssignableFrom(variableType.GetType()))
            {
                return CalculateAccelerationDeviceValue(ServiceProvider, variable.Value.DoubleValue);
            }
            if (typeof(CMMOBaseVarsT.TypeTimeT).IsAssignableFrom(variableType.GetType()))
            {
                return CalculateTimeDeviceValue(ServiceProvider, variable.Value.DoubleValue);
            }

            if (typeof(CMMOBaseVarsT.TypeTimeFineT).IsAssignableFrom(variableType.GetType()))
            {
                return CalculateTimeFineDeviceValue(ServiceProvider, variable.Value.DoubleValue);
            }

            if (typeof(CMMOBaseVarsT.TypeMassT).IsAssignableFrom(variableType.GetType()))
            {
                return CalculateMassDeviceValue(ServiceProvider, variable.Value.DoubleValue);
            }
            if (typeof(CMMOBaseVarsT.TypeCurrentT).IsAssignableFrom(variableType.GetType()))
            {
                return CalculateCurrentDeviceValue(ServiceProvider, variable.Value.DoubleValue);
            }
            if (typeof(CMMOBaseVarsT.TypeVoltageT).IsAssignableFrom(variableType.GetType()))
            {
                return CalculateVoltageDeviceValue(ServiceProvider, variable.Value.DoubleValue);
            }
            if (typeof(CMMOBaseVarsT.TypeTemperatureT).IsAssignableFrom(variableType.GetType()))
            {
                return CalculateTemperatureDeviceValue(ServiceProvider, variable.Value.DoubleValue);
            }
            if (typeof(CMMOBaseVarsT.TypeForceT).IsAssignableFrom(variableType.GetType()))
            {
                return CalculateForceDeviceValue(ServiceProvider, variable.Value.DoubleValue);
            }
            if (typeof(CMMOBaseVarsT.TypeJerkT).IsAssignableFrom(variableType.GetType()))
            {
                return CalculateJerkDeviceValue(ServiceProvider, variable.Value.DoubleValue);
            }
            // This is the only branch that calls the abstract method, and it passes no service
            // provider.
            if (typeof(CMMOBaseVarsT.TypeGainT).IsAssignableFrom(variableType.GetType()))
            {
                return CalculateGainDeviceValue(variable.Value.DoubleValue);
            }
            if (typeof(CMMOBaseVarsT.TypeInductanceT).IsAssignableFrom(variableType.GetType()))
            {
                return CalculateInductanceDeviceValue(ServiceProvider, variable.Value.DoubleValue);
            }
            if (typeof(CMMOBaseVarsT.TypeResistanceT).IsAssignableFrom(variableType.GetType()))
            {
                return CalculateResistanceDeviceValue(ServiceProvider, variable.Value.DoubleValue);
            }

            if (typeof(CMMOBaseVarsT.TypeTorqueT).IsAssignableFrom(variableType.GetType()))
            {
                return CalculateTorqueDeviceValue(ServiceProvider, variable.Value.DoubleValue);
            }

            // A record has no single display value. Relative, absolute and synchronized-start
            // motion records convert their target X as a position, and every other record type
            // yields 0.
            if (typeof(CMMOBaseVarsT.RecordT).IsAssignableFrom(variableType.GetType()))
            {
                // The record is read from variableType, so for an indirect operand it is the
                // source record that is inspected.
                var record = variableType as CMMOBaseVarsT.IRecordT;
                var type = record.Type;

                switch (type.Value)
                {
                    case CMMOBaseVarsT.RecordTypesEnum.RelativeMotion:
                    case CMMOBaseVarsT.RecordTypesEnum.AbsoluteMotion:
                    case CMMOBaseVarsT.RecordTypesEnum.SynchronizedMotionStart:
                        return CalculatePositionDeviceValue(ServiceProvider, record.TargetX.Value);
                }
                return 0;
            }
            // The address is converted from the string value rather than the double value used by
            // every other branch.
            if (typeof(CMMOBaseVarsT.TypeIpAddressT).IsAssignableFrom(variableType.GetType()))
            {
                return CalculateIpAddressDeviceValue(variable.Value.StringValue);

            }

            if (typeof(CMMOBaseVarsT.TypeFeedConstantT).IsAssignableFrom(variableType.GetType()))
            {
                return CalculateFeedConstantDeviceValue(ServiceProvider, variable.Value.DoubleValue);
            }
            
            // Both limited torque feed-forward types share the same conversion.
            if (typeof(CMMOBaseVarsT.TypeTorqueFeedForwardLimitedT).IsAssignableFrom(variableType.GetType()) || typeof(CMMOBaseVarsT.TypeTorqueFeedForwardRecordLimitedT).IsAssignableFrom(variableType.GetType()))
            {
                return CalculateTorqueFeedForwardDeviceValue(ServiceProvider, variable.Value.DoubleValue);
            }
            if (typeof(CMMOBaseVarsT.TypeI2TLevelT).IsAssignableFrom(variableType.GetType()))
            {
                return CalculateI2TDeviceValue(ServiceProvider, variable.Value.DoubleValue);
            }
            // Any type not matched above raises NotSupportedException with the type name, so a new
            // variable type needs its own branch here.
            throw new NotSupportedException("Unsupported variable type: " + variableType.GetType().Name);

        }

        /// <summary>
        /// Converts movement quantities by dividing the display value by 10 to the power of the
        /// accuracy setting, then multiplying by the unit factor and rounding. Example: accuracy 2,
        /// display value 1234 and factor 1000 give 1234 / 100 * 1000 = 12340.
        /// </summary>
        private static long CalculateMovementDeviceValue(IEditorServiceProvider serviceProvider, double displayValue, string unitType)
        {
            // unitType must be a key that the unit table knows.
            var type = serviceProvider.UnitTable[unitType];

            // An accuracy of 0 gives a multiplier of 1, which leaves the display value unscaled.
            var multiplicator =
                Math.Pow(10, ParamsAccessor.GetParams(serviceProvider)
                    .CmmoBase.Plugin.SystemOfMeasurements.Accuracy.Value);

            var deviceValue = (displayValue / multiplicator) * type.Factor;

            // Convert.ToInt64 rounds to the nearest integer, sending halves to the even neighbour.
            // It throws OverflowException for NaN or for a result outside the long range.
            return Convert.ToInt64(deviceValue);
        }

        /// <summary>
        /// Plain unit conversion without the accuracy scaling. For example, 2.5 with a unit factor
        /// of 1000 gives 2500, and it rounds the same way as the movement path.
        /// </summary>
        protected static long CalculateDeviceValue(IEditorServiceProvider serviceProvider, double displayValue, string unitType)
        {
            UnitType type = serviceProvider.UnitTable[unitType];
            return Convert.ToInt64(displayValue * type.Factor);
        }

        /// <summary>
        /// Each public helper only fixes the unit key. The position, velocity, acceleration, jerk
        /// and feed constant helpers take the accuracy-scaled path, and the rest take the plain
        /// one.
        /// </summary>
        public static long CalculatePositionDeviceValue(IEditorServiceProvider serviceProvider, double displayValue)
        {
            return CalculateMovementDeviceValue(serviceProvider, displayValue, "Position");
        }
        public static long CalculateVelocityDeviceValue(IEditorServiceProvider serviceProvider, double displayValue)
        {
            return CalculateMovementDeviceValue(serviceProvider, displayValue, "Velocity");
        }
        public static long CalculateAccelerationDeviceValue(IEditorServiceProvider serviceProvider, double displayValue)
        {
            return CalculateMovementDeviceValue(serviceProvider, displayValue, "Acceleration");
        }
        public static long CalculateTimeDeviceValue(IEditorServiceProvider serviceProvider, double displayValue)
        {
            return CalculateDeviceValue(serviceProvider, displayValue, "Time");
        }
        public static long CalculateTimeFineDeviceValue(IEditorServiceProvider serviceProvider, double displayValue)
        {
            return CalculateDeviceValue(serviceProvider, displayValue, "TimeFine");
        }
        public static long CalculateMassDeviceValue(IEditorServiceProvider serviceProvider, double displayValue)
        {
            return CalculateDeviceValue(serviceProvider, displayValue, "Mass");
        }
        public static long CalculateCurrentDeviceValue(IEditorServiceProvider serviceProvider, double displayValue)
        {
            return CalculateDeviceValue(serviceProvider, displayValue, "Current");
        }
        public static long CalculateVoltageDeviceValue(IEditorServiceProvider serviceProvider, double displayValue)
        {
            return CalculateDeviceValue(serviceProvider, displayValue, "Voltage");
        }
        public static long CalculateTemperatureDeviceValue(IEditorServiceProvider serviceProvider, double displayValue)
        {
            return CalculateDeviceValue(serviceProvider, displayValue, "Temperature");
        }
        public static long CalculateForceDeviceValue(IEditorServiceProvider serviceProvider, double displayValue)
        {
            return CalculateDeviceValue(serviceProvider, displayValue, "Force");
        }
        public static long CalculateJerkDeviceValue(IEditorServiceProvider serviceProvider, double displayValue)
        {
            // Jerk is scaled by the accuracy setting like the other movement units.
            return CalculateMovementDeviceValue(serviceProvider, displayValue, "Jerk");
        }
        public static long CalculateInductanceDeviceValue(IEditorServiceProvider serviceProvider, double displayValue)
        {
            return CalculateDeviceValue(serviceProvider, displayValue, "Inductance");
        }
        public static long CalculateResistanceDeviceValue(IEditorServiceProvider serviceProvider, double displayValue)
        {
            return CalculateDeviceValue(serviceProvider, displayValue, "Resistance");
        }
        public static long CalculateTorqueDeviceValue(IEditorServiceProvider serviceProvider, double displayValue)
        {
            return CalculateDeviceValue(serviceProvider, displayValue, "Torque");
        }
        /// <summary>
        /// The feed constant also takes the accuracy-scaled path, not the plain factor conversion.
        /// </summary>
        public static long CalculateFeedConstantDeviceValue(IEditorServiceProvider serviceProvider, double displayValue)
        {
            return CalculateMovementDeviceValue(serviceProvider, displayValue, "FeedConstant");
        }
        public static long CalculateI2TLevelDeviceValue(IEditorServiceProvider serviceProvider, double displayValue)
        {
            return CalculateDeviceValue(serviceProvider, displayValue, "I2TLevel");
        }

        public static long CalculateTorqueFeedForwardDeviceValue(IEditorServiceProvider serviceProvider,
            double displayValue)
        {
            return CalculateDeviceValue(serviceProvider, displayValue, "TorqueFeedForward");
        }
        
        /// <summary>
        /// Same conversion as CalculateI2TLevelDeviceValue, with the same I2TLevel key; this is the
        /// helper Calculate uses for I2T level variables.
        /// </summary>
        public static long CalculateI2TDeviceValue(IEditorServiceProvider serviceProvider,
            double displayValue)
        {
            return CalculateDeviceValue(serviceProvider, displayValue, "I2TLevel");
        }
        
        public static int CalculateIpAddressDeviceValue(string displayValue)
        {
            // The parts are not counted. Five or more parts give more than eight digits, and the
            // final parse then throws OverflowException.
            string[] numbers = displayValue.Split('.');
            string deviceValue = "";

            foreach(string n in numbers)
            {
                string hex = "";
                int number;

                // A part that does not parse adds nothing to the string, which shifts the
                // following parts one byte to the left.
                if (int.TryParse(n, NumberStyles.Number, CultureInfo.InvariantCulture, out number))
                {
                    hex = string.Format(CultureInfo.InvariantCulture, "{0:x}", number).ToUpper(CultureInfo.InvariantCulture);

                    hex = hex.Substring(hex.IndexOf("x", StringComparison.Ordinal) + 1);

                    // Single-digit values are padded to two digits so that every part keeps its
                    // own byte position.
                    if(hex.Length == 1)
                    {
                        hex = "0" + hex;
                    }
                }

                deviceValue += hex;
            }


            // HexNumber parsing reads up to eight digits as a two's-complement int. If no part
            // parsed, the string is empty and this throws FormatException.
            return int.Parse(deviceValue, NumberStyles.HexNumber, CultureInfo.InvariantCulture);
        }
    }
}
