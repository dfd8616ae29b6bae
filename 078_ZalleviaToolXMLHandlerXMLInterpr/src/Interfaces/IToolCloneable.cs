/*
 * Contract for objects that produce an untyped clone via CloneObject.
 */
namespace Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces
{
    public interface IToolCloneable
    {
        object CloneObject();
    }
}
