/*
 * A PhysicalUnitDefinition that also carries a count of separator places, set once in the
 * constructor and exposed as a read-only property.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.CommonLibBase.DataTypeKnowledge
{
    public class CustomSeparatorPlacesPhysicalUnitDefinition : PhysicalUnitDefinition
    {
        public CustomSeparatorPlacesPhysicalUnitDefinition(uint id, string name, string symbol, uint places) : base(
            id, name, symbol)
        {
            SeparatorPlaces = places;
        }

        public uint SeparatorPlaces { get; }
    }
}
