using System;
using System.Windows.Forms;

using Zallevia.Common;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.DataView;
using Zallevia.EditorSDK.Device;
using Zallevia.EditorSDK.Doc;
using Zallevia.Common.Parameter;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculator
{
	/// <summary>
	/// Checks whether the operand, extended by ".xml", is a valid XML file name.
	/// </summary>
	public class IsValidXMLFilename : Zallevia.EditorSDK.Data.FunctionCalc
	{
		#region FunctionCalc
		
		//-------------------------------------------------------------
		///<summary>
		///Calculate
		///</summary>
		protected override Variant Calculate()
		{
			String strUserDefinedMotorPathName = Operands[0].Var.Value.InvariantStringValue + ".xml";
			return (Variant) CmmpAsLogic.IsValidXMLFilename(strUserDefinedMotorPathName);
		}

		///<summary>
		///RequiredOperands
		///</summary>
		protected override int RequiredOperands
		{
			get
			{
				return 1;
			}
		}

		///<summary>
		///MaxOperands
		///</summary>
		protected override int MaxOperands
		{
			get
			{
				return RequiredOperands;
			}
		}
		#endregion
	
		///<summary>
		///Operation
		///</summary>
		protected override string Operation
		{
			get
			{
				return ("IsValidXMLFilename");
			}
		}
	}
}
