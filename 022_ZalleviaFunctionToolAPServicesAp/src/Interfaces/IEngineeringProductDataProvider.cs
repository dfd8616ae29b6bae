/*
 * Disposable lookup of engineering product data for an order code within one product definition,
 * called once per requested entry.
 */
using System;
using Zallevia.ProductDefinition.Interfaces;

namespace Zallevia.FunctionTool.APServices.ApddHandling.Interfaces
{
    public interface IEngineeringProductDataProvider : IDisposable
    {
        IEngineeringProductDataResult GetEngineeringProductDataResult(
            string orderCode,
            IProductDefinition productDefinition);
    }
}
