using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculator.TorqueSmall
{
    /// <summary>
    /// Torque as a percentage of rated current for registers with one tenth of MapTorque's scale,
    /// 9268.2 instead of 92682.
    /// </summary>
    public abstract class MapTorqueSmall : EnhancedFunctionCalc
    {
        protected MapTorqueSmall(IEditorServiceProvider serviceProvider)
            : base(serviceProvider)
        {
        }

        /// <summary>
        /// Rounds to the Torque edit precision. For example, with a rated current of 1.0, 9268
        /// gives about 99.998, which shows as 100.0 at one decimal.
        /// </summary>
        public static double CalculateDisplayValue(IEditorServiceProvider serviceProvider, long deviceValue)
        {
            double motorCurrent = ParamsAccessor.GetParams(serviceProvider).CmmpAs.Motor.Current.RatedCurrent.Value;
            Zallevia.EditorSDK.Unit.UnitType unitType = serviceProvider.UnitTable["Torque"];
            // A rated current of zero gives infinity or NaN instead of throwing.
            double torque = (deviceValue / 9268.2 / motorCurrent) * 100.0;
            return System.Math.Round(torque, unitType.EditPrecision);
        }

        /// <summary>
        /// This is the inverse of CalculateDisplayValue. For example, 100% with a rated current of
        /// 1.0 gives 9268, because 9268.2 is truncated toward zero.
        /// </summary>
        public static long CalculateDeviceValue(IEditorServiceProvider serviceProvider, double displayValue)
        {
            double motorCurrent = ParamsAccessor.GetParams(serviceProvider).CmmpAs.Motor.Current.RatedCurrent.Value;
            double torque = ((displayValue / 100.0) * motorCurrent) * 9268.2;
            // The fractional part of the scale means whole percentages usually do not map to exact
            // counts.
            return (long)torque;
        }
    }

    /// <summary>
    /// Map display value to device value.
    /// </summary>
    public class MapToDeviceValueTorqueSmall : MapTorqueSmall
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MapToDeviceValueTorqueSmall"/> class.
        /// </summary>
        public MapToDeviceValueTorqueSmall(IEditorServiceProvider serviceProvider)
            : base(serviceProvider)
        {
        }

        /// <summary>
        /// Gets the required number of operands.
        /// </summary>
        protected override int RequiredOperands
        {
            get { return 1; }
        }

        /// <summary>
        /// Gets the maximum number of operands.
        /// </summary>
        protected override int MaxOperands
        {
            get { return this.RequiredOperands; }
        }

        /// <summary>
        /// Gets the operation.
        /// </summary>
        protected override string Operation
        {
            get { return "MapToDeviceValueTorqueSmall"; }
        }

        /// <summary>
        /// Perform the operation.
        /// </summary>
        /// <returns>
        /// Return value of type <see cref="Variant"/>.
        /// </returns>
        protected override Variant Calculate()
        {
            double displayValue = this.Operands[0].Var.Value.DoubleValue;
            return (Variant)CalculateDeviceValue(ServiceProvider, displayValue);
        }
    }

    /// <summary>
    /// Map device value to display value.
    /// </summary>
    public class MapToDisplayValueTorqueSmall : MapTorqueSmall
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MapToDisplayValueTorqueSmall"/> class.
        /// </summary>
        public MapToDisplayValueTorqueSmall(IEditorServiceProvider serviceProvider)
            : base(serviceProvider)
        {
        }

        /// <summary>
        /// Gets the required number of operands.
        /// </summary>
        protected override int RequiredOperands
        {
            get { return 1; }
        }

        /// <summary>
        /// Gets the maximum number of operands.
        /// </summary>
        protected override int MaxOperands
        {
            get { return this.RequiredOperands; }
        }

        /// <summary>
        /// Gets the operation.
        /// </summary>
        protected override string Operation
        {
            get { return "MapToDisplayValueTorqueSmall"; }
        }

        /// <summary>
        /// Perform the operation.
        /// </summary>
        /// <returns>
        /// Return value of type <see cref="Variant"/>.
        /// </returns>
        protected override Variant Calculate()
        {
            long deviceValue = this.Operands[0].Var.Value.LongValue;
            return (Variant)CalculateDisplayValue(ServiceProvider, deviceValue);
        }
    }
}
