/*
 * Names an enum data type by its int id, together with a list of int values.
 */
using System.Collections.Generic;

namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Generic
{
    internal class LimitEnumValues
    {
        #region Constructors and Destructors

        /// <summary>
        /// Both arguments are kept as passed. Nothing checks that the values exist in that enum
        /// type.
        /// </summary>
        public LimitEnumValues(int enumDataType, IReadOnlyList<int> enumValues)
        {
            EnumDataType = enumDataType;
            EnumValues = enumValues;
        }

        #endregion

        #region Public Properties

        public int EnumDataType { get; }
        public IReadOnlyList<int> EnumValues { get; }

        #endregion
    }
}
