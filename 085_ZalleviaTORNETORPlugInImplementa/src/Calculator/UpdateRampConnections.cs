/*
 * Classifies four ramp values for one axis into a code from 0 to 4. Each of the first four
 * operands is converted with MapToDeviceValueAcceleration.CalculateDeviceValue, so the values are
 * compared as rounded device integers and not as the display values entered. The code then shows
 * which pairs match.
 */
using System;

using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;

using Zallevia.TORNETOR.PlugInBase.Drives.Calculations.Calculators;
using Zallevia.TORNETOR.PlugInBase.Drives;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Calculator
{
	///<summary>KC009442 / 2009-12-11:	created, used in Variable cmmx.motionTask.motionTaskList.Set.ListAccMode</summary>
	public class UpdateRampConnections : EnhancedFunctionCalc<ICMMXBaseVarsT>
	{
		#region Construction
		///<summary>KC009442 / 2009-12-11:	created</summary>
		public UpdateRampConnections(IEditorServiceProvider serviceProvider) : base(serviceProvider) { }
		#endregion

		///<summary>KC009442 / 2009-12-11:	created</summary>
		protected override int RequiredOperands { get { return 5; } }

		///<summary>KC009442 / 2009-12-11:	created</summary>
		protected override int MaxOperands { get { return RequiredOperands; } }

		///<summary>KC009442 / 2009-12-11:	created</summary>
		protected override string Operation { get { return "UpdateRampConnections"; } }

		///<summary>KC009442 / 2009-12-11:	copied from Zallevia.TORNETOR.PlugInImplementation.PhysicalDevices.Controllers.GDBase.XXX_FI_Changes.Properties.CheckAccOrDecForCOnnections</summary>
		protected override Variant Calculate()
		{
			// The axis index is the last of the five operands; operands 0 to 3 are the values to
			// compare.
			int axisIndex = Operands[4].Var.Value.IntValue;
			
			// Comparing after rounding means display values that map to the same device integer
			// count as equal, such as 2.5001 and 2.4999 when the scale is 1000.
			Int64 newAccMin = MapToDeviceValueAcceleration.CalculateDeviceValue(ServiceProvider, axisIndex, Operands[0].Var.Value.DoubleValue);
			Int64 newVelMin = MapToDeviceValueAcceleration.CalculateDeviceValue(ServiceProvider, axisIndex, Operands[1].Var.Value.DoubleValue);

			Int64 newAccMax = MapToDeviceValueAcceleration.CalculateDeviceValue(ServiceProvider, axisIndex, Operands[2].Var.Value.DoubleValue);
			Int64 newVelMax = MapToDeviceValueAcceleration.CalculateDeviceValue(ServiceProvider, axisIndex, Operands[3].Var.Value.DoubleValue);

			// Operands 0 and 2 form one pair, and operands 1 and 3 form the other.
			bool accSame = newAccMin == newAccMax;
			bool velSame = newVelMin == newVelMax;

			// True only when all four device values are equal, because both pairs match and the
			// first value of each pair matches the other.
			bool bothSame = newAccMin == newVelMin && accSame && velSame;

			// The checks run from most to least specific: all four equal gives 4, both pairs equal
			// but different from each other gives 3, only the first pair gives 1, and only the
			// second pair gives 2. For example, 10, 20, 10, 30 gives 1.
			if (bothSame)
			{
				return (Variant)(int)4;
			}
			else
			{
				if(accSame && velSame)
				{
					return (Variant)(int)3;
				}
				else
				{
					if(accSame)
					{
						return (Variant)(int)1;
					}
					else
					{
						if(velSame)
						{
							return (Variant)(int)2;
						}
					}
				}
			}

            // Reached only when neither pair matches, such as 10, 20, 15, 30.
            return (Variant)(int)0;
		}
	}
}
