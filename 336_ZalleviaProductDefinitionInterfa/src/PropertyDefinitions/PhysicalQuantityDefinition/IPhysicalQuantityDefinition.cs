/*
 * Describes a physical quantity as a property definition with a numeric id, a localized name and
 * symbol, and the unit definitions it can be expressed in.
 */
using System.Collections.Generic;
using Zallevia.Commissioning.Common.Interfaces.Types;

namespace Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition
{
    public interface IPhysicalQuantityDefinition : IPropertyDefinition
    {
        #region public Properties

        uint Id { get; }

        LocalizedString Name { get; }

        LocalizedString Symbol { get; }

        IEnumerable<IPhysicalUnitDefinition> UnitDefinitions { get; }

        #endregion
    }
}
