/*
 * Implements the "==" comparison for configuration expressions. It takes two boxed operands that
 * must have exactly the same runtime type and compares them as string, bool, int or decimal; any
 * other type throws ArgumentException.
 */
using System;

namespace Zallevia.ToolSuite.Core.Managers.Configuration.Operators
{
    public class OpEqual : IOperator
    {
        public string Symbol { get; } = "==";

        public bool IsRightAssociative { get; }

        public int Precedence { get; } = 10;

        public bool Evaluate(object op1, object op2)
        {
            // Calling GetType on a null operand throws NullReferenceException, so both operands
            // must be non-null.
            var type = op1.GetType();

            // The check needs an exact type match, so int 3 against decimal 3m throws here instead
            // of comparing the numbers.
            if (type != op2.GetType())
            {
                throw new ArgumentException("The operands must be of the same type.");
            }

            if (type == typeof(string))
            {
                // string.Equals on two strings compares ordinally and is case-sensitive, so "Abc"
                // == "abc" gives false.
                return string.Equals((string) op1, (string) op2);
            }

            if (type == typeof(bool))
            {
                return (bool) op1 == (bool) op2;
            }

            if (type == typeof(int))
            {
                return (int) op1 == (int) op2;
            }

            if (type == typeof(decimal))
            {
                return (decimal) op1 == (decimal) op2;
            }

            throw new ArgumentException(string.Format("Operands of type {0} are not supported by the operator {1}", type, this));
        }
    }
}
