/*
 * Implements "<" for configuration expressions. It compares two boxed operands of one shared
 * runtime type, either int or decimal; mismatched or unsupported types throw ArgumentException.
 */
using System;

namespace Zallevia.ToolSuite.Core.Managers.Configuration.Operators
{
    public class OpLess : IOperator
    {
        public string Symbol { get; } = "<";

        public bool IsRightAssociative { get; }

        /// <summary>
        /// This value of 10 is shared by all the comparison operators here, while "||" uses 5.
        /// </summary>
        public int Precedence { get; } = 10;

        public bool Evaluate(object op1, object op2)
        {
            // An int operand against a decimal one throws rather than being widened.
            var type = op1.GetType();

            if (type != op2.GetType())
            {
                throw new ArgumentException("The operands must be of the same type.");
            }

            if (type == typeof(int))
            {
                return (int) op1 < (int) op2;
            }

            if (type == typeof(decimal))
            {
                return (decimal) op1 < (decimal) op2;
            }

            throw new ArgumentException(string.Format("Operands of type {0} are not supported by the operator {1}", type, this));
        }
    }
}
