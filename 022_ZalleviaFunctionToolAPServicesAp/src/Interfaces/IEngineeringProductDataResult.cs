/*
 * Mutable outcome of an engineering data lookup. SetWarning and SetError let later steps change
 * its type and add to its message after creation.
 */
using Zallevia.ComponentData.Contract;
using Zallevia.FunctionTool.APServices.ApddHandling.Catalog;

namespace Zallevia.FunctionTool.APServices.ApddHandling.Interfaces
{
    public interface IEngineeringProductDataResult
    {
        EngineeringProductData EngineeringProductData { get; }
        ResultType Type { get; }
        string Message { get; }
        bool Succeeded { get; }

        void SetWarning(string message);
        void SetError(string message);
    }
}
