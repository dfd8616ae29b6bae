/*
 * Wraps a data type definition as non-header list content that has no group header. The wrapper
 * keeps the typed definition alongside the one passed to the base class.
 */
using System;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.Controls.ListGroupingBaseControl.Headers;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;

namespace Zallevia.ProductDefinition.UI.WPF.Wrappers
{
    /// <inheritdoc cref="PropertyDefinitionWrapper" />
    public class DataTypeDefinitionWrapper : PropertyDefinitionWrapper, IsHeaderContentMarker
    {
        public DataTypeDefinitionWrapper(Guid? highestPriorityId, IDataTypeDefinition definition) : base(highestPriorityId, definition)
        {
            Definition = definition;
        }

        public IDataTypeDefinition Definition { get; }
        public bool IsHeader => false;
        /// <summary>
        /// Returns null, so this item supplies no group header of its own.
        /// </summary>
        public IListGroupingControlHeader Header => null;
        /// <summary>
        /// Defaults to false and raises no change notification.
        /// </summary>
        public bool IsExpanded { get; set; }

        public bool ShowNotification => false;
    }
}
