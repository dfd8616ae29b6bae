/*
 * Implements "~" for configuration expressions. It tests whether a string operand matches a
 * regular expression given as the second string operand; non-string or mismatched operands throw
 * ArgumentException.
 */
using System;
using System.Text.RegularExpressions;

namespace Zallevia.ToolSuite.Core.Managers.Configuration.Operators
{
    public class OpRegexMatch : IOperator
    {
        public string Symbol { get; } = "~";

        public bool IsRightAssociative { get; }

        public int Precedence { get; } = 10;

        public bool Evaluate(object op1, object op2)
        {
            var type = op1.GetType();

            if (type != op2.GetType())
            {
                throw new ArgumentException("The operands must be of the same type.");
            }

            if (type == typeof(string))
            {
                // op1 is the input and op2 the pattern. The match is unanchored, so "app.json" ~
                // "json" is true. Going past the 300 ms timeout throws RegexMatchTimeoutException,
                // and an invalid pattern throws ArgumentException.
                return Regex.Match((string) op1, (string) op2, RegexOptions.None, TimeSpan.FromMilliseconds(300)).Success;
            }

            throw new ArgumentException(string.Format("Operands of type {0} are not supported by the operator {1}", type, this));
        }
    }
}
