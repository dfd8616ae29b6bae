/*
 * Implements logical "||" for configuration expressions, accepting only two bool operands of the
 * same type. Anything else throws ArgumentException.
 */
using System;

namespace Zallevia.ToolSuite.Core.Managers.Configuration.Operators
{
    public class OpOr : IOperator
    {
        public string Symbol { get; } = "||";

        public bool IsRightAssociative { get; }

        /// <summary>
        /// At 5, this is lower than the 10 used by the comparison operators.
        /// </summary>
        public int Precedence { get; } = 5;

        public bool Evaluate(object op1, object op2)
        {
            var type = op1.GetType();

            if (type != op2.GetType())
            {
                throw new ArgumentException("The operands must be of the same type.");
            }

            if (type == typeof(bool))
            {
                // Both operands are already evaluated values, so || here only combines them and
                // skips no work.
                return (bool) op1 || (bool) op2;
            }

            throw new ArgumentException(string.Format("Operands of type {0} are not supported by the operator {1}", type, this));
        }
    }
}
