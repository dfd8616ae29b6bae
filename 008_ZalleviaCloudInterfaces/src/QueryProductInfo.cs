/*
 * Product query filtering by part number, group, state and language, built empty or from a
 * ProductInfo and converted back through ToModel. Paging defaults come from QueryInfoBase.
 */
using System;
using System.Globalization;

namespace Zallevia.Cloud.Interfaces
{
    public sealed class QueryProductInfo : QueryInfoBase
    {
        public QueryProductInfo()
        {
            PartNumber = null;
            ProductGroup = null;
            Language = null;
            ProductState = ProductState.Unknown;
        }

        /// <summary>
        /// model must not be null, since it is read without a check, unlike QueryDocumentInfo,
        /// which throws ArgumentNullException. Offset and Count keep the base defaults of 0 and
        /// int.MaxValue.
        /// </summary>
        public QueryProductInfo(ProductInfo model)
        {
            Language = model.Language;
            PartNumber = model.PartNumber;
            ProductGroup = model.ProductGroup;
            ProductState = model.ProductState;
            Id = model.Id;
        }

        public string PartNumber { get; set; }

        public string ProductGroup { get; set; }

        public ProductState ProductState { get; set; }

        public CultureInfo Language { get; set; }

        /// <summary>
        /// Not set by either constructor and not passed on by ToModel.
        /// </summary>
        public Guid DocumentTypeId { get; set; }

        /// <summary>
        /// TypeCode, Description, Url and DocumentTypeId do not carry over. Language may be null
        /// here, and the initializer overwrites the invariant culture that ProductInfo's
        /// constructor sets.
        /// </summary>
        public override ModelBase ToModel()
        {
            return new ProductInfo
            {
                Id = Id,
                PartNumber = PartNumber,
                ProductGroup = ProductGroup,
                ProductState = ProductState,
                Language = Language,
                ProductInfoLocation = ItemLocationType.Unknown
            };
        }
    }
}
