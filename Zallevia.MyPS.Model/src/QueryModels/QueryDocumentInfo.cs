using System;
using System.Globalization;
using Zallevia.MyPS.Model.ResponseModels;

namespace Zallevia.MyPS.Model.QueryModels
{
    /// <summary>
    /// Names one document of a product (part number and document id).
    /// </summary>
    public sealed class QueryDocumentInfo : QueryInfoBase
    {
        public QueryDocumentInfo()
        {
            PartNumber = string.Empty;
        }

        public QueryDocumentInfo(DocumentInfo model)
        {
            if (model == null)
            {
                throw new ArgumentNullException(nameof(model));
            }

            PartNumber = model.PartNumber;
            DocumentTypeId = model.TypeId;
            Language = model.Language;
            Id = model.Id;
        }

        public string PartNumber { get; set; }

        public Guid DocumentTypeId { get; set; }

        public CultureInfo Language { get; set; }
    }
}
