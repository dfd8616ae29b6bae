/*
 * Returns the second operand when the third operand equals 1, and the first operand otherwise;
 * both are read and returned as doubles.
 */
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculator
{
  public class CalcFactorGroupCamMasterPosition : FunctionCalc
  {
    protected override Variant Calculate()
    {
      var camMaster = Operands[0].Var.Value.DoubleValue;
      var camUnitMaster = Operands[1].Var.Value.DoubleValue;
      var g_U_S_Ext_Val = Operands[2].Var.Value.IntValue;

      double retValue;

      // Every value other than 1, including 0 and 2, selects camMaster, and the unselected operand
      // is ignored.
      if (g_U_S_Ext_Val == 1)
      {
        retValue = camUnitMaster;
      }
      else
      {
        retValue = camMaster;
      }

      return retValue;
    }

    protected override int RequiredOperands
    {
      get { return 3; }
    }

    protected override int MaxOperands
    {
      get { return RequiredOperands; }
    }

    protected override string Operation
    {
      get { return "CalcFactorGroupCamMasterPosition"; }
    }
  }
}
