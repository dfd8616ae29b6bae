/*
 * Defines a named enum type with an id, a bit width, an underlying data type, an EthercatEnumId
 * and its list of text-value pairs.
 */
using System.Collections.Generic;

namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Generic
{
    internal class EnumDataTypeDefinition
    {
        #region Constructors and Destructors

        /// <summary>
        /// bits, ethercatEnumId and id are all int, and because the order is alphabetical, id comes
        /// last. Passing id first would still compile and would store it in Bits.
        /// </summary>
        public EnumDataTypeDefinition(int bits, string dataType, IReadOnlyList<EnumValue> enumValues,
            int ethercatEnumId, int id, string name)
        {
            Id = id;
            Name = name;
            EthercatEnumId = ethercatEnumId;
            DataType = dataType;
            Bits = bits;
            EnumValues = enumValues;
        }

        #endregion

        #region Public Properties

        public int Id { get; }
        public string Name { get; }
        public int EthercatEnumId { get; }
        public string DataType { get; }
        public int Bits { get; }
        public IReadOnlyList<EnumValue> EnumValues { get; }

        #endregion
    }
}
