/*
 * Decides whether the current firmware version is acceptable. When the first flag is false every
 * version passes. Otherwise the version must be 0, equal the configured nominal version, or be one
 * of the entries of the valid-versions variable.
 */
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Calculator
{
    public class IsValidNominalFirmware
        : FunctionCalc
    {
        protected override int RequiredOperands
        {
            get { return 4; }
        }

        protected override int MaxOperands
        {
            get { return RequiredOperands; }
        }

        protected override string Operation
        {
            get { return "IsValidNominalFirmware"; }
        }

        protected override Variant Calculate()
        {
            bool fw2 = Operands[0].Var.Value.BoolValue;
            if (!fw2)
                return true;

            // Each of the three casts yields null on a type mismatch, and any null makes the
            // result false rather than throwing.
            CMAXVarsT.TypeFirmwareVersionT currentFirmwareVersion = Operands[1].Var as CMAXVarsT.TypeFirmwareVersionT;
            IntVar nominalFirmwareVersion = Operands[2].Var as IntVar; //do not cast to TypeFirmwareVersionT, because the version has to be configurable
            CMAXVarsT.TypeFirmwareVersionT validFirmwareVersions = Operands[3].Var as CMAXVarsT.TypeFirmwareVersionT;
            
            if (validFirmwareVersions != null && currentFirmwareVersion != null && nominalFirmwareVersion != null)
                return currentFirmwareVersion.IntValue == 0 || currentFirmwareVersion.IntValue == nominalFirmwareVersion.Value || validFirmwareVersions.EnumEntries.Contains(currentFirmwareVersion.IntValue);
            else
                return false;
        }
    }
}
