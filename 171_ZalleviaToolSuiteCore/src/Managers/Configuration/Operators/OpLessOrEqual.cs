/*
 * Implements "<=" for configuration expressions. It accepts only int or decimal operands, and both
 * must have the same runtime type, otherwise it throws ArgumentException.
 */
using System;

namespace Zallevia.ToolSuite.Core.Managers.Configuration.Operators
{
    public class OpLessOrEqual : IOperator
    {
        public string Symbol { get; } = "<=";

        public bool IsRightAssociative { get; }

        public int Precedence { get; } = 10;

        public bool Evaluate(object op1, object op2)
        {
            // A null operand throws NullReferenceException, because GetType runs before any type
            // test.
            var type = op1.GetType();

            if (type != op2.GetType())
            {
                throw new ArgumentException("The operands must be of the same type.");
            }

            if (type == typeof(int))
            {
                return (int) op1 <= (int) op2;
            }

            if (type == typeof(decimal))
            {
                // Decimal comparison ignores scale, so 1.0m <= 1.00m is true.
                return (decimal) op1 <= (decimal) op2;
            }

            throw new ArgumentException(string.Format("Operands of type {0} are not supported by the operator {1}", type, this));
        }
    }
}
