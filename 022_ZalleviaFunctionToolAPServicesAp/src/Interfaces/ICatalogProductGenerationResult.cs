/*
 * Status of one product generation, with the generic form adding its Data. Out variance lets a
 * result with more specific data serve as one with an interface data type.
 */
using System;
using Zallevia.FunctionTool.APServices.ApddHandling.Catalog;

namespace Zallevia.FunctionTool.APServices.ApddHandling.Interfaces
{
    public interface ICatalogProductGenerationResult
    {
        ResultType Type { get; }
        bool IsIgnored { get; }
        Exception Exception { get; }
        string OrderCode { get; }
        string ApddFileName { get; }
    }

    public interface ICatalogProductGenerationResult<out TResultData> : ICatalogProductGenerationResult
    {
        TResultData Data { get; }
    }
}
