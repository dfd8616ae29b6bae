using System;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Unit;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Util;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculators.DeadRange
{
	/// <summary>
    /// Serves as common base class for mapping from display to device format resp. in the opposite direction.
	/// </summary>
	internal abstract class MapDeadRange : EnhancedFunctionCalc
	{
		/// <summary>
		/// This scale is 2^32 − 1, one less than the 2^32 used by the cam position calcs.
		/// </summary>
		private const double POSITION_MAP_FACTOR = 4.294967295e9;

		protected MapDeadRange(IEditorServiceProvider serviceProvider)
			: base(serviceProvider) { }

		/// <summary>
        /// Calculates the display value of the dead range from the given device value.
		/// </summary>
        /// <param name="serviceProvider">All editor service providers given by editor sdk</param>
        /// <param name="deviceValue">Device value in Latin units</param>
		/// <returns>Display value of the dead range</returns>
        public static double CalculateDisplayValue(IEditorServiceProvider serviceProvider, long deviceValue)
		{
			double participationFactor = ParamsAccessor.GetParams(serviceProvider).FactorGroup.Position.Value;
			double unitFactor = ParamsAccessor.GetParams(serviceProvider).UnitFactorGroup.Position.Value;

			//Get unit type for determining output format.
			UnitType unitType = serviceProvider.UnitTable["Position"];

			// The device value is divided by the map factor first and then by the two position
			// factors taken from the global parameters.
			double temp = deviceValue / POSITION_MAP_FACTOR / participationFactor / unitFactor;

			// Rounded to the edit precision of the "Position" unit.
			return Math.Round(temp, unitType.EditPrecision);
		}

		/// <summary>
		/// Calculates the device value of the dead range from the given display value.
		/// </summary>
        /// <param name="serviceProvider">All editor service providers given by editor sdk</param>
		/// <param name="displayValue">Display value</param>
		/// <returns>Device value in Latin units</returns>
        public static long CalculateDeviceValue(IEditorServiceProvider serviceProvider, double displayValue)
		{
			double participationFactor = ParamsAccessor.GetParams(serviceProvider).FactorGroup.Position.Value;
			double unitFactor = ParamsAccessor.GetParams(serviceProvider).UnitFactorGroup.Position.Value;

            // Example: display 1.0 with both factors 1 gives 4,294,967,295.
            double temp = (displayValue * participationFactor * unitFactor * POSITION_MAP_FACTOR);

            // Truncates toward zero. The long cast is unchecked for results outside the long
            // range.
            return (long)temp;
		}
	}

    /// <summary>
    /// Implementation of the conversion from display to device value.
    /// </summary>
    internal class MapToDeviceValueDeadRange : MapDeadRange
    {
        /// <summary>
        /// Constructor of the class.
        /// </summary>
        /// <param name="serviceProvider">All editor service providers given by editor sdk</param>
        public MapToDeviceValueDeadRange(IEditorServiceProvider serviceProvider)
            : base(serviceProvider){}

		protected override int RequiredOperands { get { return 1; } }

		protected override int MaxOperands { get { return RequiredOperands; } }

        protected override string Operation { get { return "MapToDeviceValueDeadRange"; } }

		/// <summary>
        /// Calculates the device value of the dead range from the given display value.
		/// </summary>
		/// <returns>Device value in Latin unit</returns>
		protected override Variant Calculate()
		{
			double displayValue = Operands[0].Var.Value.DoubleValue;

			return CalculateDeviceValue(ServiceProvider, displayValue);
		}
    }

    /// <summary>
    /// Implementation of the conversion from device to display value.
    /// </summary>
    internal class MapToDisplayValueDeadRange : MapDeadRange
    {
        /// <summary>
        /// Constructor of the class.
        /// </summary>
        /// <param name="serviceProvider">All editor service providers given by editor sdk</param>
        public MapToDisplayValueDeadRange(IEditorServiceProvider serviceProvider)
            : base(serviceProvider) { }

		protected override int RequiredOperands { get { return 1; } }

		protected override int MaxOperands { get { return RequiredOperands; } }

        protected override string Operation { get { return "MapToDisplayValueDeadRange"; } }

		/// <summary>
        /// Calculates the display value of the dead range from the given device value.
		/// </summary>
		/// <returns>Display value</returns>
		protected override Variant Calculate()
		{
			long deviceValue = Operands[0].Var.Value.LongValue;

			return CalculateDisplayValue(ServiceProvider, deviceValue);
		}
    }
}
