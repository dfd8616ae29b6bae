using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculator.TorqueHoming
{
    /// <summary>
    /// Homing torque as a percentage of rated current, using the same scale, 92682, as MapTorque.
    /// </summary>
    public abstract class TorqueHoming : EnhancedFunctionCalc
    {
        protected TorqueHoming(IEditorServiceProvider serviceProvider)
            : base(serviceProvider)
        {
        }

        /// <summary>
        /// Rounds to the Torque edit precision. For example, with a rated current of 1.0, 92682
        /// gives 100.0 and 46341 gives 50.0.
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
        /// This is the inverse of CalculateDisplayValue. For example, 50% with a rated current of
        /// 2.0 gives 92682. The cast truncates toward zero.
        /// </summary>
        public static long CalculateDeviceValue(IEditorServiceProvider serviceProvider, double displayValue)
        {
            double motorCurrent = ParamsAccessor.GetParams(serviceProvider).CmmpAs.Motor.Current.RatedCurrent.Value;
            double torque = ((displayValue / 100.0) * motorCurrent) * 92682d;
            // Because of the truncation, a value that is entered and then redisplayed can come
            // back slightly lower.
            return (long)torque;
        }
    }

    /// <summary>
    /// Map display value to device value.
    /// </summary>
    public class MapToDeviceValueTorqueHoming : TorqueHoming
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MapToDeviceValueTorqueHoming"/> class.
        /// </summary>
        public MapToDeviceValueTorqueHoming(IEditorServiceProvider serviceProvider)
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
            get { return "MapToDeviceValueTorqueHoming"; }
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
    public class MapToDisplayValueTorqueHoming : TorqueHoming
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MapToDisplayValueTorqueHoming"/> class.
        /// </summary>
        public MapToDisplayValueTorqueHoming(IEditorServiceProvider serviceProvider)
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
            get { return "MapToDisplayValueTorqueHoming"; }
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
