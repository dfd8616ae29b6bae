namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Calculators
{
    using System;
    using System.Globalization;
    using EditorSDK.Data;

    /// <summary>
    /// Checks if the ip address is already normalized. Return false if ip is to be changed
    /// </summary>
    public class CheckIpAddress : FunctionCalc
    {

        /// <summary>
        /// Calc required number of operands
        /// </summary>
        protected override int RequiredOperands
        {
            // Takes exactly one operand, the IP address as a string.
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
            get { return "CheckIpAddress"; }
        }

        /// <summary>
        /// Implements the IP validation logic
        /// </summary>
        /// <returns> Validation result </returns>
        protected override Variant Calculate()
        {
            // Result is true only if there are four blocks, each parses as an int, and the rebuilt
            // text equals the input exactly.
            bool result = true;

            string ipBlock2Check = Operands[0].Var.Value.StringValue;
            string validatedBlocks = "";
            // Check if IP contains 4 blocks separated by dots
            string[] arrBlock = ipBlock2Check.Split('.');
            if (arrBlock.Length != 4)
            {
                result = false;
            }

            // Check each block for valid value, for example "5" is valid, but "5AB" is not.
            // Construct the validated version of ip by removing leading zeroes etc.
            foreach (string block in arrBlock)
            {
                if (!(validatedBlocks.Length == 0))
                {
                    validatedBlocks += ".";
                }
                int value;
                // TryParse uses the current culture, while the rebuild below uses the invariant
                // culture.
                if (!int.TryParse(block, out value))
                {
                    // Breaking here leaves validatedBlocks incomplete, but result is already
                    // false.
                    result = false;
                    // exit as we know the validation is failing
                    break;
                }
                else
                {
                    // add by removing leading zeroes
                    validatedBlocks += int.Parse(block, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
                }
            }
            // if the validated ip after removing leading zeroes is same, it was valid before too
            if (!ipBlock2Check.Equals(validatedBlocks))
            {
                result = false;
            }
            return result;
        }
    }
}
