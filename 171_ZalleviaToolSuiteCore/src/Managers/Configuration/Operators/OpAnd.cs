/*
 * Implements logical AND for the expression engine. Evaluate requires both operands to have the
 * same runtime type, and it returns their conjunction only when both are booleans. Any other
 * operands are rejected with an ArgumentException.
 */
using System;

namespace Zallevia.ToolSuite.Core.Managers.Configuration.Operators
{
    public class OpAnd : IOperator
    {
        /// <summary>
        /// Never assigned, so it stays false and chains of this operator group left to right.
        /// </summary>
        public bool IsRightAssociative { get; }
        
        public int Precedence { get; } = 5;

        public bool Evaluate(object op1, object op2)
        {
            // A null first operand fails here with a NullReferenceException, and the runtime types
            // must match exactly, so pairing a bool with any other type throws.
            var type = op1.GetType();
            if(type != op2.GetType())
            {
                throw new ArgumentException("The operands must be of the same type.");
            }

            if(type == typeof(Boolean))
            {
                return ((bool)op1) && (bool)op2;
            }
            else
            {
                throw new ArgumentException($"Operands of type {type} are not supported by the operator {this}");
            }
        }

        public string Symbol { get; } = "&&";
    }
}
