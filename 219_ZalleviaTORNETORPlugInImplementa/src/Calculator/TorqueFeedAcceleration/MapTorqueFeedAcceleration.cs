using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculator.TorqueFeedAcceleration
{
    /// <summary>
    /// Converts torque feed acceleration between device counts and a percentage of the motor's
    /// rated current, using the fixed scale 362.0387.
    /// </summary>
    public abstract class MapTorqueFeedAcceleration : EnhancedFunctionCalc
    {
        protected MapTorqueFeedAcceleration(IEditorServiceProvider serviceProvider)
            : base(serviceProvider)
        {
        }

        /// <summary>
        /// Gives percent of rated current, rounded to the TorqueRegulation edit precision. For
        /// example, with a rated current of 2.0, 724.0774 gives 100.0.
        /// </summary>
        public static double CalculateDisplayValue(IEditorServiceProvider serviceProvider, long deviceValue)
        {
            double motorCurrent = ParamsAccessor.GetParams(serviceProvider).CmmpAs.Motor.Current.RatedCurrent.Value;
            Zallevia.EditorSDK.Unit.UnitType unitType = serviceProvider.UnitTable["TorqueRegulation"];
            // A rated current of zero gives infinity or NaN instead of throwing.
            double torqueFeedAcceleration = (deviceValue / 362.0387d / motorCurrent) * 100.0;
            return System.Math.Round(torqueFeedAcceleration, unitType.EditPrecision);
        }

        /// <summary>
        /// This is the inverse of CalculateDisplayValue. For example, 100% with a rated current of
        /// 2.0 gives 724 after truncation toward zero.
        /// </summary>
        public static long CalculateDeviceValue(IEditorServiceProvider serviceProvider, double displayValue)
        {
            double motorCurrent = ParamsAccessor.GetParams(serviceProvider).CmmpAs.Motor.Current.RatedCurrent.Value;
            double torqueFeedAcceleration = ((displayValue / 100.0) * motorCurrent) * 362.0387d;
            // Because of the truncation, converting back can give a display value slightly below
            // the one that was entered.
            return (long)torqueFeedAcceleration;
        }
    }

    /// <summary>
    /// Map display value to device value.
    /// </summary>
    public class MapToDeviceValueTorqueFeedAcceleration : MapTorqueFeedAcceleration
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MapToDeviceValueTorqueFeedAcceleration"/> class.
        /// </summary>
        public MapToDeviceValueTorqueFeedAcceleration(IEditorServiceProvider serviceProvider)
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
            get { return "MapToDeviceValueTorqueFeedAcceleration"; }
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
    public class MapToDisplayValueTorqueFeedAcceleration : MapTorqueFeedAcceleration
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MapToDisplayValueTorqueFeedAcceleration"/> class.
        /// </summary>
        public MapToDisplayValueTorqueFeedAcceleration(IEditorServiceProvider serviceProvider)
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
            get { return "MapToDisplayValueTorqueFeedAcceleration"; }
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
