/*
 * Maps a device velocity count to a display value by dividing it by 4096 and rounding to the edit
 * precision of the "Velocity" unit. Calculate reads the single operand as a long and hands it to
 * the public static helper, which other code can call directly; the CmmxBase
 * MapToDeviceValueVelocityIndependent function goes the other way by multiplying by 4096.
 */
using System;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;
using Zallevia.EditorSDK.Unit;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculator
{
    public class MapToDisplayValueVelocityIndependent : EnhancedFunctionCalc 
	{
        public MapToDisplayValueVelocityIndependent(IEditorServiceProvider serviceProvider)
            : base(serviceProvider)
        {
        }
		#region ServiceOperations

        protected override int RequiredOperands
        {
            get { return 1; }
        }
        protected override int MaxOperands
        {
            get { return RequiredOperands; }
        }
        protected override string Operation
        {
            get { return "MapToDisplayValueVelocityIndependent"; }
        }

        protected override Variant Calculate()
        {
            Int64 deviceValue = Operands[0].Var.Value.LongValue;

            return CalculateDisplayValue(ServiceProvider, deviceValue);
        }

        public static Double CalculateDisplayValue(IEditorServiceProvider serviceProvider, Int64 deviceValue)
        {
            // The unit is looked up on every call, so its current EditPrecision sets the number of
            // decimals.
            UnitType displayUnit = serviceProvider.UnitTable["Velocity"];

            // Dividing by 4096.0 keeps the fraction, e.g. 6144 gives 1.5 where integer division
            // would give 1.
            Double displayValue = deviceValue/4096.0;
            return Math.Round(displayValue, displayUnit.EditPrecision);
        }

		#endregion
    }
}
