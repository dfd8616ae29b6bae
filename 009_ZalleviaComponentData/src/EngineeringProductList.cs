namespace Zallevia.ComponentData
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text.RegularExpressions;
    using Common.Contract;
    using Contract;

    /// <summary>
    ///     Represents a list of engineering products.
    /// </summary>
    public class EngineeringProductList :
        ItemList<EngineeringProduct, IEngineeringProduct, EngineeringProductData>,
        IEngineeringProductList
    {
        #region Constructors and Destructors

        /// <summary>
        ///     Initializes a new instance of the <see cref="EngineeringProductList" /> class.
        /// </summary>
        /// <param name="parent">The owner of the list.</param>
        public EngineeringProductList(IItemBase parent = null)
            : base(parent)
        {
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Creates an empty product when the base list needs a new item without data.
        /// </summary>
        protected override EngineeringProduct CreateItem()
        {
            return new EngineeringProduct();
        }

        protected override EngineeringProduct CreateItem(Guid id)
        {
            return new EngineeringProduct(id);
        }

        /// <summary>
        /// Builds a product from imported data; the import cache and id override are passed through
        /// so shared references and ids resolve the same way as elsewhere in the import.
        /// </summary>
        protected override EngineeringProduct CreateItem(EngineeringProductData dataItem,
            Dictionary<object, object> importCache,
            Func<ItemData, Guid> idOverrideFunc = null)
        {
            return EngineeringProduct.Create(dataItem, importCache, idOverrideFunc);
        }

        /// <summary>
        ///     Returns a single product match with a specific part number and order code.
        /// </summary>
        /// <param name="partNumber">The part number of the product</param>
        /// <param name="orderCode">The order code of the product</param>
        /// <returns>
        ///     The first <see cref="EngineeringProduct" /> that qualifies for the passed specifications;
        ///     <c>null</c> if no product was found.
        /// </returns>
        public IEngineeringProduct GetProduct(string partNumber, string orderCode)
        {
            // With no criteria at all nothing is returned, rather than the first product in the
            // list.
            if (partNumber == null && orderCode == null)
            {
                return null;
            }

            // A null argument is treated as a wildcard, so passing only a part number matches on
            // that alone and the first match in list order wins.
            return this.FirstOrDefault(p =>
                (partNumber == null || p.PartNumber == partNumber) &&
                (orderCode == null || p.OrderCode == orderCode));
        }

        /// <summary>
        ///     Searches inside the list and returns back if any part found that matches the specified partNumber or OrderCode.
        /// </summary>
        /// <param name="partNumberRegex">part number to search (can be null)</param>
        /// <param name="orderCodeRegex">order code to search (can be null)</param>
        /// <returns>
        ///     A list of <see cref="EngineeringProduct" /> that qualifies for the passed specifications;
        ///     <c>empty list of EngineeringProduct</c> if no products found.
        /// </returns>
        public IEnumerable<IEngineeringProduct> GetProducts(string partNumberRegex, string orderCodeRegex)
        {
            // The filters are deferred, so the regexes run each time the result is enumerated and
            // see the list as it is then.
            IEnumerable<IEngineeringProduct> foundProducts = this;
            if (partNumberRegex != null)
            {
                // An invalid pattern throws here, before any product is examined.
                var partNumberRegexTmp = new Regex(partNumberRegex);
                // A product whose part number is null never matches a part number pattern.
                foundProducts = foundProducts.Where(product =>
                    product.PartNumber != null && partNumberRegexTmp.IsMatch(product.PartNumber));
            }

            if (orderCodeRegex != null)
            {
                var orderCodeRegexTmp = new Regex(orderCodeRegex);
                foundProducts = foundProducts.Where(product =>
                    product.OrderCode != null && orderCodeRegexTmp.IsMatch(product.OrderCode));
            }

            return foundProducts;
        }

        /// <summary>
        /// Falls back to matching by order code and part number when the base lookup by data fails.
        /// </summary>
        public override bool FindItem(EngineeringProductData itemData, out EngineeringProduct foundItem)
        {
            if (base.FindItem(itemData, out foundItem))
            {
                return true;
            }

            // The fallback applies only to data without an id, so data carrying an id that is not
            // in the list is never matched to another product by its codes; both codes must be
            // non-blank.
            if (!itemData.Id.HasValue &&
                !string.IsNullOrWhiteSpace(itemData.OrderCode) &&
                !string.IsNullOrWhiteSpace(itemData.PartNumber) &&
                FindItem(
                    current => current.OrderCode == itemData.OrderCode &&
                               current.PartNumber == itemData.PartNumber,
                    out foundItem))
            {
                return true;
            }

            // Resets the out value so a failed fallback leaves no partial result behind.
            foundItem = null;
            return false;
        }

        #endregion
    }
}
