/*
 * Implements "!=" for configuration expressions, as the inverse of the "==" rules. Operands of the
 * same runtime type are compared as string, bool, int or decimal, and mismatched or other types
 * throw ArgumentException.
 */
using System;

namespace Zallevia.ToolSuite.Core.Managers.Configuration.Operators
{
    public class OpNotEqual : IOperator
    {
        public string Symbol { get; } = "!=";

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
                // The string comparison is ordinal and case-sensitive, so "a" != "A" gives true.
                return !string.Equals((string) op1, (string) op2);
            }

            if (type == typeof(bool))
            {
                return !((bool) op1 == (bool) op2);
            }

            if (type == typeof(int))
            {
                return !((int) op1 == (int) op2);
            }

            if (type == typeof(decimal))
            {
                // Decimal inequality compares values, not scale, so 1.0m != 1.00m gives false.
                return (decimal) op1 != (decimal) op2;
            }

            throw new ArgumentException(string.Format("Operands of type {0} are not supported by the operator {1}", type, this));
        }
    }
}
