/*
 * Describes one unit of a physical quantity: its id, name and format string, plus an integer
 * scaling factor and offset.
 */
namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Generic
{
    internal class PhysicalUnit
    {
        #region Constructors and Destructors

        /// <summary>
        /// ScalingFactor and ScalingOffset are int here, while DataDefinition.ScalingFactor is
        /// double. PhysicalUnitId is int, while DataDefinition stores its unit ids as uint.
        /// </summary>
        public PhysicalUnit(string formatString, string name, int physicalUnitId, int scalingFactor, int scalingOffset)
        {
            Name = name;
            PhysicalUnitId = physicalUnitId;
            ScalingFactor = scalingFactor;
            ScalingOffset = scalingOffset;
            FormatString = formatString;
        }

        #endregion

        #region Public Properties

        public string Name { get; }
        public int PhysicalUnitId { get; }
        public int ScalingFactor { get; }
        public int ScalingOffset { get; }
        public string FormatString { get; }

        #endregion
    }
}
