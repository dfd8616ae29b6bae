/*
 * Describes the value of a parameter: name, data type, array size, relevant bits, scaling, unit
 * ids, enum limits, and default, minimum and maximum values of dynamic type. It can nest, because
 * ComplexDataTypeDescription holds further DataDefinition entries, so a structured type forms a
 * tree of definitions.
 */
using System.Collections.Generic;

namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Generic
{
    internal class DataDefinition
    {
        #region Constructors and Destructors

        /// <summary>
        /// The thirteen parameters are in alphabetical order. Several neighbours share a type, such
        /// as the uint pair physicalUnitId and relevantBits and the dynamic pair maximumValue and
        /// minimumValue, so positional mistakes compile silently. No argument is checked.
        /// </summary>
        public DataDefinition(
            int arraySize,
            IReadOnlyList<DataDefinition> complexDataTypeDescription,
            string dataType,
            dynamic defaultValue,
            string description,
            LimitEnumValues limitEnumValues,
            dynamic maximumValue,
            dynamic minimumValue,
            string name,
            uint physicalUnitId,
            uint relevantBits,
            double scalingFactor,
            IReadOnlyList<uint> validPhysicalUnitIds)
        {
            Name = name;
            Description = description;
            DefaultValue = defaultValue;
            ScalingFactor = scalingFactor;
            DataType = dataType;
            RelevantBits = relevantBits;
            ArraySize = arraySize;
            LimitEnumValues = limitEnumValues;
            MinimumValue = minimumValue;
            MaximumValue = maximumValue;
            PhysicalUnitId = physicalUnitId;
            ValidPhysicalUnitIds = validPhysicalUnitIds;
            ComplexDataTypeDescription = complexDataTypeDescription;
        }

        #endregion

        #region Public Properties

        public string Name { get; }
        public string Description { get; }
        /// <summary>
        /// DefaultValue, MinimumValue and MaximumValue are the only settable properties. These
        /// three can be replaced after construction while everything else stays fixed, and any
        /// holder that shares this instance sees the change.
        /// </summary>
        public dynamic DefaultValue { get; set; }
        public double ScalingFactor { get; }
        public string DataType { get; }
        public uint RelevantBits { get; }
        public int ArraySize { get; }
        public LimitEnumValues LimitEnumValues { get; }
        public dynamic MinimumValue { get; set; }
        public dynamic MaximumValue { get; set; }
        public uint PhysicalUnitId { get; }
        public IReadOnlyList<uint> ValidPhysicalUnitIds { get; }
        public IReadOnlyList<DataDefinition> ComplexDataTypeDescription { get; }

        #endregion
    }
}
