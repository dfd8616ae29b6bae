/*
 * Describes a binary operator by symbol, precedence and associativity, and evaluates two operands
 * to a bool.
 */
namespace Zallevia.ToolSuite.Core.Managers.Configuration.Operators
{
    public interface IOperator
    {
        string Symbol { get; }
        int Precedence { get; }
        bool IsRightAssociative { get; }

        bool Evaluate(object op1, object op2);
    }
}
