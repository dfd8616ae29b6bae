using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.RoleDefinition;

namespace Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.RoleDefinition
{
    /// <summary>
    /// A role that has a uint id and adds a localized display name.
    /// </summary>
    public interface IEngpXmlRoleDefinition : IUInt32IdBasedRoleDefinition
    {
        /// <summary>
        /// Gets the name.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        LocalizedString Name { get; }
    }
}
