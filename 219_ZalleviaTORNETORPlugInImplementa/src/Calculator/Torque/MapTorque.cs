using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculator.Torque
{
    /// <summary>
    /// Torque as a percentage of rated current, using the scale 92682. The same formula is used by
    /// TorqueHoming.
    /// </summary>
    public abstract class MapTorque : EnhancedFunctionCalc
    {
        protected MapTorque(IEditorServiceProvider serviceProvider)
            : base(serviceProvider)
        {
        }

        /// <summary>
        /// Rounds to the Torque edit precision. For example, with a rated current of 2.0, 185364
        /// gives 100.0.
        /// </summary>
        public static double CalculateDisplayValue(IEditorServiceProvider serviceProvider, long deviceValue)
        {
            double motorCurrent = ParamsAccessor.GetParams(serviceProvider).CmmpAs.Motor.Current.RatedCurrent.Value;
            Zallevia.EditorSDK.Unit.UnitType unitType = serviceProvider.UnitTable["Torque"];
            // A rated current of zero gives infinity or NaN instead of throwing.
            double torque = (deviceValue / 92682d / motorCurrent) * 100.0;
            return System.Math.Round(torque, unitType.EditPrecision);
        }

        /// <summary>
        /// This is the inverse of CalculateDisplayValue. For example, 100% with a rated current of
        /// 2.0 gives 185364. The cast truncates toward zero.
        /// </summary>
        public static long CalculateDeviceValue(IEditorServiceProvider serviceProvider, double displayValue)
        {
            double motorCurrent = ParamsAccessor.GetParams(serviceProvider).CmmpAs.Motor.Current.RatedCurrent.Value;
            double torque = ((displayValue / 100.0) * motorCurrent) * 92682d;
            // NaN or a result outside the long range cannot be represented, and the cast does not
            // throw here.
            return (long)torque;
        }
    }

    /// <summary>
    /// Map display value to device value.
    /// </summary>
    public class MapToDeviceValueTorque : MapTorque
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MapToDeviceValueTorque"/> class.
        /// </summary>
        public MapToDeviceValueTorque(IEditorServiceProvider serviceProvider)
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
            get { return "MapToDeviceValueTorque"; }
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
    public class MapToDisplayValueTorque : MapTorque
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MapToDisplayValueTorque"/> class.
        /// </summary>
        public MapToDisplayValueTorque(IEditorServiceProvider serviceProvider)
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
            get { return "MapToDisplayValueTorque"; }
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
