using Zallevia.EditorSDK.Data;
using System;
using System.Globalization;
using System.Text.RegularExpressions;


namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Calculator
{
    /// <summary>
    /// <para>This class implements the filter 'GetAxisIndex'.</para>
    /// </summary>
    public class GetAxisIndex : FunctionCalc
    {
        private const string c_axisIndexGroup = "axisIndex";

        /// <summary>
        /// The pattern is anchored at the start and accepts only a single digit 0 or 1 after
        /// "Item", so "Cmmx.Axis.Item1.Foo" yields 1. The comma inside the brackets is also matched
        /// literally.
        /// </summary>
        private static readonly Regex m_axisIndexPattern = new Regex(@"^Cmmx\.Axis\.Item(?<axisIndex>[0,1])", RegexOptions.ExplicitCapture | RegexOptions.Compiled);

        /// <summary>Perform a calculation.</summary>
        /// <remarks>This method is to be called after checking the number of operands</remarks>
        protected override Variant Calculate()
        {
            // Only the first operand is used; RequiredOperands and MaxOperands are both 1, so the
            // caller has already rejected any other count.
            return ExtractAxisIndex(Operands[0].Var.FullName);
        }

        /// <summary>
        /// <para>Extracts the axis index from a variable name string.</para>
        /// </summary>
        /// <param name="variableFullName">The variable name containing the axis index.</param>
        /// <returns>A <see cref="Variant"/> containing an <see cref="int"/> representing the axis index.</returns>
        public static Variant ExtractAxisIndex(string variableFullName)
        {
            // When the name does not match, the group value is empty and Int32.Parse throws a
            // FormatException instead of returning a default.
            Match match = m_axisIndexPattern.Match(variableFullName);
            return (int)Int32.Parse(match.Groups[c_axisIndexGroup].Value, CultureInfo.InvariantCulture);
        }

        /// <summary><inheritdoc /></summary>
        protected override string Operation
        {
            get
            {
                return "GetAxisIndex";
            }
        }

        /// <summary><inheritdoc /></summary>
        protected override int RequiredOperands
        {
            get
            {
                return 1;
            }
        }

        /// <summary><inheritdoc /></summary>
        protected override int MaxOperands
        {
            get
            {
                return RequiredOperands;
            }
        }
    }
}
