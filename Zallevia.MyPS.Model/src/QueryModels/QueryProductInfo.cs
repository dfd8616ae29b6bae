using System;
using System.Globalization;

namespace Zallevia.MyPS.Model.QueryModels
{
    /// <summary>
    /// Filter of a product query; every set reference property becomes a query parameter.
    /// </summary>
    public sealed class QueryProductInfo : QueryInfoBase
    {
        public QueryProductInfo()
        {
            ProductState = QueryStateType.Unknown;
        }

        public string PartNumber { get; set; }

        public string ProductGroup { get; set; }

        public QueryStateType ProductState { get; set; }

        public CultureInfo Language { get; set; }

        public Guid DocumentTypeId { get; set; }
    }
}
