/*
 * Produces a T, either fresh through CreateObject or from a given instance through BuildObject.
 */
namespace Zallevia.ToolSuite.SDK.Data
{
    public interface IProxy<T>
    {
        T CreateObject();
        T BuildObject(T obj);
    }
}
