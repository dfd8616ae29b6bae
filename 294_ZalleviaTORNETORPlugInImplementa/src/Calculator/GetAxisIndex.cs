/*
 * Derives an axis index from the full name of the operand variable rather than from its value, by
 * reading the digit that follows the axis item prefix.
 */
using System.Globalization;
using System.Text.RegularExpressions;

using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Calculator
{
    public class GetAxisIndex
        : FunctionCalc
    {
        const string c_axisIndexGroup = "axisIndex";
        /// <summary>
        /// The pattern is anchored at the start, so the prefix must begin the name, and the named
        /// group captures the single character that follows it. It is compiled once and shared by
        /// all instances.
        /// </summary>
        private static readonly Regex m_axisIndexPattern = new Regex(@"^CMAX\.Axis\.Item(?<" + c_axisIndexGroup + ">[0,1])",
            RegexOptions.Compiled | RegexOptions.ExplicitCapture);

        protected override string Operation
        {
            get { return "GetAxisIndex"; }
        }

        protected override int RequiredOperands
        {
            get { return 1; }
        }

        protected override int MaxOperands
        {
            get { return RequiredOperands; }
        }

        protected override Variant Calculate()
        {
            return ExtractAxisIndex(Operands[0].Var.FullName);            
        }

        /// <summary>
        /// If the name does not match, the group is empty and int.Parse throws a FormatException.
        /// </summary>
        public static Variant ExtractAxisIndex(string variableFullName) 
        {
            var match = m_axisIndexPattern.Match(variableFullName);
            return int.Parse(match.Groups[c_axisIndexGroup].Value, CultureInfo.InvariantCulture);
        }
    }
}
