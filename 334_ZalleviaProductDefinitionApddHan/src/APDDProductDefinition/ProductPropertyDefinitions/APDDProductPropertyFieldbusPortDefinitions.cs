/*
 * Wraps the fieldbus port definitions given to the constructor. GetFieldbusPortDefinitions returns
 * that same list reference on every call, without copying, so changes made through the original
 * list show up, and a null passed in comes back as null.
 */
using System.Collections.Generic;

namespace Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.ProductPropertyDefinitions
{
    using APDDProductDefinition.PropertyDefinitions.FieldbusPortDefinition;

    public class APDDProductPropertyFieldbusPortDefinitions : IProductPropertyFieldbusPortDefinitions
    {
        private readonly IReadOnlyList<IFieldbusPortDefinition> _fieldbusPortDefinitions;

        public APDDProductPropertyFieldbusPortDefinitions(IReadOnlyList<IFieldbusPortDefinition> fieldbusPortDefinitions)
        {
            _fieldbusPortDefinitions = fieldbusPortDefinitions;
        }

        public IReadOnlyList<IFieldbusPortDefinition> GetFieldbusPortDefinitions()
        {
            return _fieldbusPortDefinitions;
        }
    }
}
