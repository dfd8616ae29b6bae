/*
 * Holds the document's enum data type definitions and physical quantities as two lists.
 */
using System.Collections.Generic;

namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Generic
{
    internal class Metadata
    {
        #region Constructors and Destructors

        /// <summary>
        /// Both lists are stored by reference. No index or dictionary is built here, so a lookup by
        /// id has to scan a list.
        /// </summary>
        public Metadata(IReadOnlyList<EnumDataTypeDefinition> enumDataTypes,
            IReadOnlyList<PhysicalQuantity> physicalQuantities)
        {
            EnumDataTypes = enumDataTypes;
            PhysicalQuantities = physicalQuantities;
        }

        #endregion

        #region Public Properties

        public IReadOnlyList<EnumDataTypeDefinition> EnumDataTypes { get; }

        public IReadOnlyList<PhysicalQuantity> PhysicalQuantities { get; }

        #endregion
    }
}
