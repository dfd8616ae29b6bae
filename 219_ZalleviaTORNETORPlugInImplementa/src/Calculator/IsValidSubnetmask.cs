using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculator
{
	/// <summary>
	/// Is the specified subnetmask valid according to RFC950
	/// </summary>
	public class IsValidSubnetmask : FunctionCalc
	{
		#region Protected methods

		/// <summary>
		/// Operand 0 is the mask as a 32-bit value with the first octet in the most significant
		/// byte.
		/// </summary>
		protected override Zallevia.EditorSDK.Data.Variant Calculate()
		{
			Zallevia.EditorSDK.Data.Variant result;

			uint subnetmask = Operands[0].Var.Value.UIntValue;
			result = Validate(subnetmask);

			return result;
		}


        private static bool Validate(uint subnetmask)
        {
            // RFC950/RFC1812 rules
            // 1. Valid subnetmask must not be 0.0.0.0 or 255.255.255.255 and must lie
            //    between 255.0.0.0 and 255.255.255.252.
            // 2. The subnetmask must be a sequence of 1 binary digits starting with the MSB,
            //    followed by a sequence of 0 binary digits so that the subnet part is continuous
            //    and consist of ones and the host part of the address is continuous and consists of zeroes.
            // 
            // To determine if a subnet mask is valid, we check each bit from MSB to LSB.
            // Rule 2) ensures that we will get 1,1,…,1,0,0,…,0 but not like 1,1,…,0,0,1,1,…,1
            // To keep track of the transition from 1 to 0 we use a flag which is set
            // when the first zero is detected. If the bit was 0,
            // we set the flag and continue to the next bit. If the bit was 1,
            // we can now easily identify invalid subnet masks where ones succeed zeroes.
            bool firstBit = true;
            bool zeroDetected = false;
            for (var i = 31; i >= 0; i--)
            {
                uint bit = (subnetmask >> i) & 0x01;
                // The range checks depend only on the whole mask, so they run once, on the first
                // pass through the loop.
                if (firstBit)
                {
                    if (0u == subnetmask || uint.MaxValue == subnetmask) return false;
                    // The first octet must be 255, which rejects any mask shorter than /8.
                    if ((subnetmask & 0xFF000000) < 0xFF000000) return false;
                    // The last octet above 252 leaves fewer than two host bits, so /31 and /32 are
                    // rejected.
                    if ((subnetmask & 0x000000FF) > 0x000000FC) return false;
                    firstBit = false;
                }
                if (0u == bit) { zeroDetected = true; continue; }
                if (1u == bit && zeroDetected) return false;
            }
            return true;
        }

		/// <summary>
		/// Required number of operands (1).
		/// </summary>
		protected override int RequiredOperands
		{
			get
			{
				return 1;
			}
		}

		/// <summary>
		/// Maximum number of operands (1).
		/// </summary>
		protected override int MaxOperands
		{
			get
			{
				return RequiredOperands;
			}
		}

		/// <summary>
		/// Operation ("IsValidSubnetmask").
		/// </summary>
		protected override string Operation
		{
			get { return "IsValidSubnetmask"; }
		}

		#endregion
	}
}
