namespace Zallevia.ProductDefinition.UI.WPF.Wrappers
{
    using System;
    using Commissioning.Common.UI.WPF.Interfaces.Controls.ListGroupingBaseControl.Headers;
    using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.RoleDefinition;

    /// <summary>
    /// The <see cref="RoleDefinitionWrapper"/> class.
    /// </summary>
    /// <seealso cref="PropertyDefinitionWrapper" />
    /// <seealso cref="IsHeaderContentMarker" />
    public class RoleDefinitionWrapper : PropertyDefinitionWrapper, IsHeaderContentMarker
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RoleDefinitionWrapper"/> class.
        /// </summary>
        /// <param name="highestPriorityId">The highest priority Id.</param>
        /// <param name="definition">The role definition.</param>
        public RoleDefinitionWrapper(
            Guid? highestPriorityId,
            IRoleDefinition definition)
            : base(highestPriorityId, definition)
        {
            // The same instance goes to the base for the merge flags; this property keeps the role
            // type for binding.
            Definition = definition;
        }

        /// <summary>
        /// Gets the role  definition.
        /// </summary>
        /// <value>
        /// The role definition.
        /// </value>
        public IRoleDefinition Definition { get; }

        #region Implementation of IsHeaderContentMarker

        /// <summary>
        /// Gets a value indicating whether this instance is header.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is header; otherwise, <c>false</c>.
        /// </value>
        public bool IsHeader => false;

        /// <summary>
        /// Gets the header.
        /// </summary>
        /// <value>
        /// The header content.
        /// </value>
        public IListGroupingControlHeader Header => null;

        #endregion

        /// <summary>
        /// Gets or sets a value indicating whether this instance is expanded.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is expanded; otherwise, <c>false</c>.
        /// </value>
        public bool IsExpanded { get; set; }

        /// <summary>
        /// Gets a value indicating whether the header has to show the notification object.
        /// </summary>
        /// <value>
        ///   <c>true</c> if [show notification]; otherwise, <c>false</c>.
        /// </value>
        public bool ShowNotification => false;
    }
}
