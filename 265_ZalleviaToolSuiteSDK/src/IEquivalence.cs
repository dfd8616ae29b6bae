/*
 * Lets an object report whether it is equivalent to another object, separately from Equals.
 */
namespace Zallevia.ToolSuite.SDK
{
    public interface IEquivalence
    {
        bool IsEquivalentTo(object other);
    }
}
