using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions;

namespace Zallevia.ProductDefinition.EngpXmlHandling.Interfaces
{
    /// <summary>
    /// <see cref="PropertyDefinition">Property- or Addressinformation</see> defining complex data structures containing hardware-, tool- and modulespecific information
    /// </summary>
    public interface IToolGroupDefinition
        : IPropertyDefinition
    {
        /// <summary>
        /// Gets the toolgroup identifier.
        /// </summary>
        /// <value>
        /// The toolgroup identifier.
        /// </value>
        uint Id { get; }

        /// <summary>
        /// Gets the name.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        LocalizedString Name { get; }
    }
}
