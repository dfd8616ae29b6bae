/*
 * Settable implementation of the catalog generation result interfaces. The base class carries the
 * status, ignore flag, exception, order code and file name, and the generic subclass adds typed
 * Data.
 */
using System;
using Zallevia.FunctionTool.APServices.ApddHandling.Interfaces;

namespace Zallevia.FunctionTool.APServices.ApddHandling.Catalog
{
    internal class ProductGenerationResult : ICatalogProductGenerationResult
    {
        public ResultType Type { get; set; }
        public bool IsIgnored { get; set; }
        public Exception Exception { get; set; }
        public string OrderCode { get; set; }
        public string ApddFileName { get; set; }
    }

    internal class ProductGenerationResult<TResultData> : ProductGenerationResult, ICatalogProductGenerationResult<TResultData>
    {
        public TResultData Data { get; set; }
    }
}
