/*
 * Describes one input or output parameter of a service method: index, name, description, data
 * type, physical quantity id and size. It can nest, because ComplexDataTypeDescription holds
 * further MethodParameter entries for structured types.
 */
using System.Collections.Generic;

namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Generic
{
    internal class MethodParameter
    {
        #region Constructors and Destructors

        /// <summary>
        /// Nothing is validated here. The SizeDescription can refer to another method parameter
        /// through its dynamic DescribingMethodParameter, so reading a size may first require
        /// resolving that parameter.
        /// </summary>
        public MethodParameter(IReadOnlyList<MethodParameter> complexDataTypeDescription, string dataType,
            string description, int index, string name, int physicalQuantityId, SizeDescription sizeDescription)
        {
            Index = index;
            Name = name;
            Description = description;
            DataType = dataType;
            SizeDescription = sizeDescription;
            PhysicalQuantityId = physicalQuantityId;
            ComplexDataTypeDescription = complexDataTypeDescription;
        }

        #endregion

        #region Public Properties

        public int Index { get; }
        public string Name { get; }
        public string Description { get; }
        public string DataType { get; }
        public SizeDescription SizeDescription { get; }
        public int PhysicalQuantityId { get; }
        public IReadOnlyList<MethodParameter> ComplexDataTypeDescription { get; }

        #endregion
    }
}
