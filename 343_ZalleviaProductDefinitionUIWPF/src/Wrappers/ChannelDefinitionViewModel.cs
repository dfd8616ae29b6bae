/*
 * Wraps a channel definition for a grouped list. It exposes the channel's component path and a
 * text header built from the channel's direction. It marks itself as item content rather than as a
 * header.
 */
using System;
using Zallevia.Commissioning.Common.UI.WPF.Controls.ListGroupingBaseControl.Headers;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.Controls.ListGroupingBaseControl.Headers;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ChannelDefinition;

namespace Zallevia.ProductDefinition.UI.WPF.Wrappers
{
    /// <inheritdoc cref="PropertyDefinitionWrapper" />
    public class ChannelDefinitionViewModel : PropertyDefinitionWrapper, IsHeaderContentMarker
    {
        /// <summary>
        /// Starts expanded. This is a plain auto-property, so changing it raises no change
        /// notification.
        /// </summary>
        public bool IsExpanded { get; set; } = true;

        public ChannelDefinitionViewModel(Guid? highestPriorityId, IChannelDefinition definition) : base(highestPriorityId, definition)
        {
            ChannelDefinition = definition;
        }

        public IChannelDefinition ChannelDefinition { get; }

        /// <summary>
        /// Null when the definition or its component address is null; otherwise GetPath is called
        /// again on every read.
        /// </summary>
        public string ChannelComponentPath => ChannelDefinition?.ComponentAddress?.GetPath().Value;
        public bool IsHeader => false;
        /// <summary>
        /// Builds a new header object on every read from the direction's ToString text. The header
        /// text is null when the definition is null.
        /// </summary>
        public IListGroupingControlHeader Header => new TextListGroupingControlHeader(ChannelDefinition?.Direction.ToString());

        public bool ShowNotification => false;
    }
}
