/*
 * Checks one unsigned operand as an IPv4 subnet mask. It returns true only for masks made of 8 to
 * 30 leading one bits followed by zeros. Validate first applies range limits and then scans the
 * bits from the top.
 */
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculators
{
    internal class IsValidSubnetmask : FunctionCalc
    {
        protected override Variant Calculate()
        {
            uint subnetmask = Operands[0].Var.Value.UIntValue;

            return Validate(subnetmask);
        }

        protected override int RequiredOperands
        {
            get
            {
                return 1;
            }
        }

        protected override int MaxOperands
        {
            get
            {
                return RequiredOperands;
            }
        }

        protected override string Operation
        {
            get
            {
                return "IsValidSubnetmask";
            }
        }

        private static bool Validate(uint subnetmask)
        {
            bool result = true;
            bool isZero = false;

            // Together with the bit scan, these limits allow /8 (0xFF000000) up to /30
            // (0xFFFFFFFC). The values /31 (0xFFFFFFFE) and /32, and any value with fewer than
            // eight leading ones, fail here.
            if (subnetmask == 0 || subnetmask == 0xFFFFFFFF || subnetmask < 0xFF000000 || subnetmask > 0xFFFFFFFC)
            {
                result = false;
            }
            else
            {
                // Going from bit 31 down, any one bit that follows a zero fails the mask. For
                // example, 0xFFFFFF00 passes, but 0xFFFF0F00 has a zero at bit 15 and then a one
                // at bit 11, so it fails.
                for (int index = 31; index >= 0; index--)
                {
                    uint tmp = (subnetmask >> index) & 1;

                    if (tmp == 0)
                    {
                        isZero = true;
                    }
                    else if (isZero && tmp == 1)
                    {
                        result = false;
                        break;
                    }
                }
            }

            return result;
        }
    }
}
