/*
 * Describes one physical unit by id, localized name and symbol, plus extra attributes, and links
 * back to its owning quantity, which in turn lists its units through UnitDefinitions.
 */
using System.Collections.Generic;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;

namespace Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition
{
    public interface IPhysicalUnitDefinition : IPropertyDefinition
    {
        #region public Properties

        uint Id { get; }

        LocalizedString Name { get; }

        LocalizedString Symbol { get; }

        IPhysicalQuantityDefinition PhysicalQuantityDefinition { get; }

        IEnumerable<IPropertyDefinitionAttribute> AdditionalPropertyDefinitionAttributes { get; }

        #endregion
    }
}
