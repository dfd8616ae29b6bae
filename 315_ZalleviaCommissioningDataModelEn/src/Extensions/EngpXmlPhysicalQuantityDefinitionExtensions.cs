/*
 * Resolves a user-selected unit enum entry to one of a physical quantity's unit definitions. A
 * unit id is chosen from the quantity symbol's default value and the entry's index; when no
 * mapping applies, the fallback unit's id is used instead. The quantity's unit list is then
 * searched for that id. A null quantity, a missing id, or an id that is not in the list all yield
 * null.
 */
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using System.Linq;

namespace Zallevia.Commissioning.DataModel.EngpXml.Extensions
{
    public static class EngpXmlPhysicalQuantityDefinitionExtensions
    {
        /// <summary>
        /// Either userUnit or fallbackValue may be null. Only a null physicalQuantity ends the
        /// method before the id is chosen.
        /// </summary>
        public static IPhysicalUnitDefinition? UserUnitEnumToPhysicalUnitDefinition(this IPhysicalQuantityDefinition? physicalQuantity, EnumEntry? userUnit, IPhysicalUnitDefinition? fallbackValue)
        {
            if (physicalQuantity == null)
            {
                return null;
            }

            // The fallback's id is the starting value. It is kept when userUnit is null, when its
            // index is outside 0 to 7, or when the symbol is not one of the four mapped strings.
            var unitDefinitionId = (uint?)fallbackValue?.Id;
            // Every index branch follows one pattern: the symbol gives the tens digit (x 1, v 2, a
            // 3, j 4) and the index gives the units digit. For example, index 2 with symbol "v"
            // sets the id to 22.
            if (userUnit?.Index == 0)
            {
                // The string switch is case-sensitive and has no default case. A symbol outside
                // the four cases leaves the fallback id in place rather than clearing it.
                switch (physicalQuantity.Symbol.DefaultValue)
                {
                    case "x":
                        unitDefinitionId = 10;
                        break;
                    case "v":
                        unitDefinitionId = 20;
                        break;
                    case "a":
                        unitDefinitionId = 30;
                        break;
                    case "j":
                        unitDefinitionId = 40;
                        break;
                }
            }
            else if (userUnit?.Index == 1)
            {
                switch (physicalQuantity.Symbol.DefaultValue)
                {
                    case "x":
                        unitDefinitionId = 11;
                        break;
                    case "v":
                        unitDefinitionId = 21;
                        break;
                    case "a":
                        unitDefinitionId = 31;
                        break;
                    case "j":
                        unitDefinitionId = 41;
                        break;
                }
            }
            else if (userUnit?.Index == 2)
            {
                switch (physicalQuantity.Symbol.DefaultValue)
                {
                    case "x":
                        unitDefinitionId = 12;
                        break;
                    case "v":
                        unitDefinitionId = 22;
                        break;
                    case "a":
                        unitDefinitionId = 32;
                        break;
                    case "j":
                        unitDefinitionId = 42;
                        break;
                }
            } 
            else if (userUnit?.Index == 3)
            {
                switch (physicalQuantity.Symbol.DefaultValue)
                {
                    case "x":
                        unitDefinitionId = 13;
                        break;
                    case "v":
                        unitDefinitionId = 23;
                        break;
                    case "a":
                        unitDefinitionId = 33;
                        break;
                    case "j":
                        unitDefinitionId = 43;
                        break;
                }
            }
            else if (userUnit?.Index == 4)
            {
                switch (physicalQuantity.Symbol.DefaultValue)
                {
                    case "x":
                        unitDefinitionId = 14;
                        break;
                    case "v":
                        unitDefinitionId = 24;
                        break;
                    case "a":
                        unitDefinitionId = 34;
                        break;
                    case "j":
                        unitDefinitionId = 44;
                        break;
                }
            }
            else if (userUnit?.Index == 5)
            {
                switch (physicalQuantity.Symbol.DefaultValue)
                {
                    case "x":
                        unitDefinitionId = 15;
                        break;
                    case "v":
                        unitDefinitionId = 25;
                        break;
                    case "a":
                        unitDefinitionId = 35;
                        break;
                    case "j":
                        unitDefinitionId = 45;
                        break;
                }
            }
            else if (userUnit?.Index == 6)
            {
                switch (physicalQuantity.Symbol.DefaultValue)
                {
                    case "x":
                        unitDefinitionId = 16;
                        break;
                    case "v":
                        unitDefinitionId = 26;
                        break;
                    case "a":
                        unitDefinitionId = 36;
                        break;
                    case "j":
                        unitDefinitionId = 46;
                        break;
                }
            }
            else if (userUnit?.Index == 7)
            {
                // Index 7 is the highest index mapped. For example, index 7 with symbol "j" gives
                // 47, and index 8 falls through to the fallback id.
                switch (physicalQuantity.Symbol.DefaultValue)
                {
                    case "x":
                        unitDefinitionId = 17;
                        break;
                    case "v":
                        unitDefinitionId = 27;
                        break;
                    case "a":
                        unitDefinitionId = 37;
                        break;
                    case "j":
                        unitDefinitionId = 47;
                        break;
                }
            }

            // The id is null here only when no fallback unit was given and no mapping applied, so
            // there is nothing to look up.
            if (unitDefinitionId == null)
            {
                return null;
            }

            // The match is on the exact id. If the quantity defines no unit with that id,
            // FirstOrDefault returns null, even when the id came from the mapping rather than the
            // fallback.
            return physicalQuantity.UnitDefinitions.FirstOrDefault(x => x.Id == unitDefinitionId.Value);
        }
    }
}
