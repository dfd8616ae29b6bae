/*
 * Gives a localized name to a value that is held as object, together with its Type so callers know
 * what to cast it to, and the physical unit it is expressed in.
 */
using System;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;

namespace Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ValueAliasDefinition
{
    public interface IValueAliasDefinition : IPropertyDefinition
    {
        #region public Properties

        LocalizedString Name { get; }

        object Value { get; }

        Type ValueType { get; }

        IPhysicalUnitDefinition PhysicalUnitDefinition { get; }

        #endregion
    }
}
