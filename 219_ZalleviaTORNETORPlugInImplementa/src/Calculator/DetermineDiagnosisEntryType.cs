/*
 * Classifies a diagnosis entry: 3 for event code 7, 2 for event codes whose bits 8-15 equal 0x36,
 * 1 when bit 24 of the second operand is set, and 0 otherwise.
 */
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculator
{
  public class DetermineDiagnosisEntryType : FunctionCalc
  {

    protected override Variant Calculate()
    {
      long eventCode = Operands[0].Var.Value.LongValue;
      long reserved = Operands[1].Var.Value.LongValue;

      const long DIAGNOSIS_FAULT_RESERVED7 = 0x00000007;
      const long DIAGNOSIS_FAULT_DETAILCODE_SYSTEMCLASS = 0x3600;

      // Only bits 8-15 are tested, so 0x3612 and 0x13600 both match; these checks take precedence
      // over the latch bit.
      if ((eventCode == DIAGNOSIS_FAULT_RESERVED7) || ((eventCode & 0xFF00) == DIAGNOSIS_FAULT_DETAILCODE_SYSTEMCLASS))
      {
        const int DIAGNOSIS_TYPE_FAULT = 2;
        const int DIAGNOSIS_TYPE_HOLDTIME = 3;
        return eventCode == DIAGNOSIS_FAULT_RESERVED7 ? DIAGNOSIS_TYPE_HOLDTIME : DIAGNOSIS_TYPE_FAULT;
      }

      const long RESERVED2_BIT_ISLATCHED = 0x01000000;
      // The shift moves bit 24 down to bit 0, so reserved value 0x01000010 yields 1.
      long isLatched = (reserved & RESERVED2_BIT_ISLATCHED) >> 24;

      const int DIAGNOSIS_TYPE_LATCHEDFAULT = 1;
      return isLatched == 1 ? DIAGNOSIS_TYPE_LATCHEDFAULT : 0;
    }

    protected override int RequiredOperands
    {
      get { return 2; }
    }

    protected override int MaxOperands
    {
      get { return RequiredOperands; }
    }

    protected override string Operation
    {
      get { return "DetermineDiagnosisEntryType"; }
    }
  }
}
