namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Calculators
{
    using EditorSDK.Data;

    /// <summary>
    /// Checks, if given subnetmask is valid
    /// </summary>
    public class IsValidSubnetmask : FunctionCalc
    {

        protected override Variant Calculate()
        {
            uint subnetmask = this.Operands[0].Var.Value.UIntValue;

            return (bool)Validate(subnetmask);
        }

        private static bool Validate(uint subnetmask)
        {
            bool result = true;
            bool oneBitReached = false;

            // Check range; subnetMask must be in range 255.0.0.0 .. 255.255.255.252
            if (subnetmask == 0 || subnetmask == 0xFFFFFFFF || subnetmask < 0xFF000000 || subnetmask > 0xFFFFFFFC)
            {
                result = false;
            }
            else
            {
                // Walks the bits from 31 down to 0; after the first zero bit no one bit may
                // follow. For example 0xFFFF00FF fails at bit 7.
                for (int i = (sizeof(uint) * 8) - 1; i >= 0; --i)
                {
                    uint bit = (subnetmask >> i) & 1U;
                    if (bit == 0)
                    {
                        oneBitReached = true;
                    }
                    else if (oneBitReached && bit == 1)
                    {
                        // A one bit after a zero bit was detected, but it shall be 1*0*
                        result = false;

                        break;      // Stop checking bit, check is already failed
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Calc required number of operands
        /// </summary>
        protected override int RequiredOperands
        {
            get { return 1; }
        }

        /// <summary>
        /// Calc max number of operands (in case of a variable operand-count)
        /// </summary>
        protected override int MaxOperands
        {
            get { return RequiredOperands; }
        }

        /// <summary>
        /// [calc syntax operator name (case insensitive)]
        /// </summary>
        protected override string Operation
        {
            get { return "IsValidSubnetmask"; }
        }
    }
}
