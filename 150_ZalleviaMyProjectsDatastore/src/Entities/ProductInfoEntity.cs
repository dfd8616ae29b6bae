/*
 * Stores a product's identifying fields, keeps its description and URL as localised strings, and
 * converts to and from the ProductInfo model.
 */
using System;
using System.Globalization;
using Zallevia.Cloud.Interfaces;

namespace Zallevia.MyProjects.Datastore.Entities
{
    public class ProductInfoEntity : EntityBase
    {
        public ProductInfoEntity()
        {
            
        }

        /// <summary>
        /// The base constructor still runs implicitly, so LocalisedStrings exists here. Id is
        /// assigned before the localised strings because their keys copy it, and a null Url on the
        /// info throws at ToString.
        /// </summary>
        public ProductInfoEntity(ProductInfo productInfo)
        {
            Id              = productInfo.Id.ToString();
            PartNumber      = productInfo.PartNumber;
            TypeCode        = productInfo.TypeCode;
            ProductGroup    = productInfo.ProductGroup;
            ProductState    = productInfo.ProductState;
            Language        = productInfo.Language;
            AddLocalisedString(productInfo.Language, "Description", productInfo.Description);
            AddLocalisedString(productInfo.Language, "Url", productInfo.Url.ToString());
        }

        public virtual ProductState     ProductState { get; set; }
        public virtual string           ProductGroup { get; set; }
        public virtual string           TypeCode     { get; set; }
        public virtual string           PartNumber   { get; set; }
        public virtual CultureInfo      Language     { get; set; }

        public override ModelBase ToModel(CultureInfo language = null)
        {
            var productInfo = new ProductInfo()
            {
                Id          = new Guid(Id),
                PartNumber  = PartNumber,
                TypeCode    = TypeCode,
                ProductGroup= ProductGroup,
                ProductState= ProductState,
                Language    = Language
            };
            var localisedUrl = GetLocalisedString("Url", language);
            // When the localised URL for the requested language is missing or empty, a fixed
            // default address is used; any other value must be an absolute URI or new Uri throws.
            productInfo.Url = string.IsNullOrEmpty(localisedUrl) ? new Uri("https://www.manufacturer.example/") : new Uri(localisedUrl);
            productInfo.Description = GetLocalisedString("Description", language);

            return productInfo;
        }
    }
}
