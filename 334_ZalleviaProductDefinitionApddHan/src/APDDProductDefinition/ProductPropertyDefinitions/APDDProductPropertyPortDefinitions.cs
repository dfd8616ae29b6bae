/*
 * Wraps the port definitions given to the constructor. GetPortDefinitions returns that same list
 * reference every time, without copying or null checks, so a null list comes back as null.
 */
using System.Collections.Generic;

namespace Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.ProductPropertyDefinitions
{
    using APDDProductDefinition.PropertyDefinitions.PortDefinition;

    public class APDDProductPropertyPortDefinitions : IProductPropertyPortDefinitions
    {
        private readonly IReadOnlyList<IPortDefinition> _portDefinitions;

        public APDDProductPropertyPortDefinitions(IReadOnlyList<IPortDefinition> portDefinitions)
        {
            _portDefinitions = portDefinitions;
        }

        public IReadOnlyList<IPortDefinition> GetPortDefinitions()
        {
            return _portDefinitions;
        }
    }
}
