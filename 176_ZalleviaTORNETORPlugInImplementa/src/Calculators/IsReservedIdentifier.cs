/*
 * Expression function that checks whether its first operand's string value appears among the
 * elements of the array passed as its second operand. The static matcher compares values exactly,
 * or lowercases both sides first when asked to ignore case.
 */
using System;

using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Logging;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Calculators
{
	public class IsReservedIdentifier : FunctionCalc
	{
		protected override Variant Calculate() 
		{ 
			string toBeChecked  = Operands[0].Var.Value.StringValue;
			ArrayVar reservedNames = (ArrayVar)Operands[1].Var;

			// Passes false, so the check is case-sensitive: "Foo" does not match "foo".
			return IsArrayContainingName(reservedNames, toBeChecked, false);
		}

		
		public static bool IsArrayContainingName(ArrayVar variable, string name, bool ignoreCasing) 
		{ 
			if (ignoreCasing)
				name = name.ToLower();

			foreach (SimpleVar v in variable) 
			{ 
				string value;
				
				if (ignoreCasing)
					value = v.Value.StringValue.ToLower();
				else
					value = v.Value.StringValue;

				if (name == value) 
					return true;    
			}
			return false;
		}


		protected override string Operation { get { return "IsReservedIdentifier"; } }
		protected override int RequiredOperands { get { return 2; } }
		protected override int MaxOperands { get { return RequiredOperands; } }
	}
}
