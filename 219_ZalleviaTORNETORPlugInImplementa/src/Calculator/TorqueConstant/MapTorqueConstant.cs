using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculator.TorqueConstant
{
    /// <summary>
    /// Converts torque constants with 12 fractional bits. Unlike the other Enhanced mappings, no
    /// parameters are read, so the service provider is only passed to the base.
    /// </summary>
    public abstract class MapTorqueConstant : EnhancedFunctionCalc
    {
        /// <summary>
        /// This is 2^12, so one count equals 1/4096 of a display unit.
        /// </summary>
        private const double TorqueConstantMapFactor = 4096.0;

        protected MapTorqueConstant(IEditorServiceProvider serviceProvider)
            : base(serviceProvider)
        {
        }

        /// <summary>
        /// For example, 6144 gives 1.5. The int is promoted to double, so no integer division
        /// happens.
        /// </summary>
        public static double CalculateDisplayValue(int deviceValue)
        {
            double torqueConstant = deviceValue / TorqueConstantMapFactor;
            return torqueConstant;
        }

        /// <summary>
        /// The cast to int truncates toward zero. For example, 1.5 gives 6144 and 0.0002 gives 0.
        /// </summary>
        public static int CalculateDeviceValue(double displayValue)
        {
            double deviceValue = displayValue * TorqueConstantMapFactor;
            // NaN or a product outside the int range cannot be represented, and the cast does not
            // throw here.
            return (int)deviceValue;
        }
    }

    /// <summary>
    /// Map display value to device value.
    /// </summary>
    public class MapToDeviceValueTorqueConstant : MapTorqueConstant
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MapToDeviceValueTorqueConstant"/> class.
        /// </summary>
        public MapToDeviceValueTorqueConstant(IEditorServiceProvider serviceProvider)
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
            get { return "MapToDeviceValueTorqueConstant"; }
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
            return (Variant)CalculateDeviceValue(displayValue);
        }
    }

    /// <summary>
    /// Map device value to display value.
    /// </summary>
    public class MapToDisplayValueTorqueConstant : MapTorqueConstant
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MapToDisplayValueTorqueConstant"/> class.
        /// </summary>
        public MapToDisplayValueTorqueConstant(IEditorServiceProvider serviceProvider)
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
            get { return "MapToDisplayValueTorqueConstant"; }
        }

        /// <summary>
        /// Perform the operation.
        /// </summary>
        /// <returns>
        /// Return value of type <see cref="Variant"/>.
        /// </returns>
        protected override Variant Calculate()
        {
            int deviceValue = this.Operands[0].Var.Value.IntValue;
            return (Variant)CalculateDisplayValue(deviceValue);
        }
    }
}
