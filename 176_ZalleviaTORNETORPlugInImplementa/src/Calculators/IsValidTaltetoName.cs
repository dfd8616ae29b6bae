/*
 * Decides whether a single string operand is an acceptable name and returns the result as a
 * Variant. The string must be empty, or be at most 32 characters long and match the identifier
 * pattern.
 */
using System.Text.RegularExpressions;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Calculators
{
	public class IsValidTaltetoName : FunctionCalc
	{
		public static readonly string ValidationRegexString = @"^[a-zA-Z_][a-zA-Z_0-9]*$";
		
		static readonly Regex validNameExpression = new Regex(ValidationRegexString, RegexOptions.ExplicitCapture | RegexOptions.Compiled);
		
		protected override Variant Calculate()
		{
			string name = this.Operands[0].Var.Value.StringValue;
			
			// An empty name counts as valid. Otherwise both the length and the pattern must hold:
			// "_a1" passes, while "1a" fails because it starts with a digit.
			if (name.Length == 0 || (name.Length <= 32 && validNameExpression.Match(name).Success))
				return true;
			else
				return false;
		}
	
		protected override string Operation { get { return "IsValidTaltetoName"; } }
		
		protected override int RequiredOperands { get { return 1; } }
		
		protected override int MaxOperands { get { return this.RequiredOperands; } }
	}
}
