/*
 * Query for documents by part number, document type and language. It converts to and from
 * DocumentInfo, and its paging values come from QueryInfoBase.
 */
using System;
using System.Globalization;
using System.Linq;

namespace Zallevia.Cloud.Interfaces
{
    public sealed class QueryDocumentInfo : QueryInfoBase
    {
        public QueryDocumentInfo()
        {
            PartNumber = string.Empty;
            DocumentTypeId = Guid.Empty;
            Language = null;
            Id = Guid.Empty;
        }

        /// <summary>
        /// The base constructor still runs implicitly, so Offset is 0 and Count is int.MaxValue.
        /// The CultureInfo is shared by reference, not cloned.
        /// </summary>
        public QueryDocumentInfo(DocumentInfo model)
        {
            if (model == null)
            {
                throw new ArgumentNullException(nameof(model));
            }
            // Takes the part number of the first identifier, or null when there is none.
            PartNumber = model.ProductIdentifiers.FirstOrDefault()?.PartNumber;
            DocumentTypeId = model.TypeId;
            Language = model.Language;
            Id = model.Id;
        }

        public string PartNumber { get; set; }

        public Guid DocumentTypeId { get; set; }

        public CultureInfo Language { get; set; }

        /// <summary>
        /// Only Id, Language, TypeId and one identifier carry over; other DocumentInfo fields take
        /// their defaults, and Timestamp is the new instance's UTC now. The collection initializer
        /// adds to the list built by DocumentInfo's constructor, so a null PartNumber still yields
        /// one identifier with a null part number.
        /// </summary>
        public override ModelBase ToModel()
        {
            return new DocumentInfo
            {
                Id = Id,
                Language = Language,
                TypeId = DocumentTypeId,
                ProductIdentifiers = { new ProductIdentifier {PartNumber =  PartNumber} }
            };
        }
    }
}
