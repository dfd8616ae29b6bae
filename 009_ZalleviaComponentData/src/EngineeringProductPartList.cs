/*
 * Keeps a list of engineering product parts: the CreateItem overrides supply new
 * EngineeringProductPart instances (empty, with a given id, or built from imported data), and
 * FindItem extends the base lookup with a match on order code plus part number.
 */
namespace Zallevia.ComponentData
{
    using System;
    using System.Collections.Generic;
    using Contract;

    /// <summary>
    /// Represents a list of engineering product parts.
    /// </summary>
    public class EngineeringProductPartList :
        ItemList<EngineeringProductPart, IEngineeringProductPart, EngineeringProductPartData>,
        IEngineeringProductPartList
    {
        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="EngineeringProductPartList"/> class.
        /// </summary>
        /// <param name="parent">The owner of the list.</param>
        public EngineeringProductPartList(IItemBase parent = null)
            : base(parent)
        {
        }

        #endregion

        #region Public Methods

        protected override EngineeringProductPart CreateItem()
        {
            return new EngineeringProductPart();
        }

        protected override EngineeringProductPart CreateItem(Guid id)
        {
            return new EngineeringProductPart(id);
        }

        protected override EngineeringProductPart CreateItem(EngineeringProductPartData dataItem,
            Dictionary<object, object> importCache,
            Func<ItemData, Guid> idOverrideFunc = null)
        {
            return EngineeringProductPart.Create(dataItem, importCache, idOverrideFunc);
        }

        /// <summary>
        /// Tries the base lookup first; only when it fails does it search the existing parts for
        /// one whose order code and part number both equal those of the data.
        /// </summary>
        public override bool FindItem(EngineeringProductPartData itemData, out EngineeringProductPart foundItem)
        {
            if (base.FindItem(itemData, out foundItem))
            {
                return true;
            }

            // The fallback runs only when both codes are non-blank, so data with order code A1 and
            // an empty part number is never matched this way.
            if (!string.IsNullOrWhiteSpace(itemData.OrderCode) && !string.IsNullOrWhiteSpace(itemData.PartNumber) &&
                TryGetItem(current => current.OrderCode == itemData.OrderCode &&
                                      current.PartNumber == itemData.PartNumber,
                    out foundItem))
            {
                return true;
            }

            // Makes foundItem null on every false result, whatever the earlier calls left in it.
            foundItem = null;
            return false;
        }

        #endregion
    }
}
