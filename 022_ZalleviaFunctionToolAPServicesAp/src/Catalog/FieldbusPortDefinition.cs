/*
 * Settable property definition that describes a fieldbus by its type, role and port list.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions;
using Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.PropertyDefinitions.FieldbusPortDefinition;
using Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.PropertyDefinitions.PortDefinition;

namespace Zallevia.FunctionTool.APServices.ApddHandling.Catalog
{
    public class FieldbusPortDefinition : IFieldbusPortDefinition
    {
        public FieldbusType Type { get; set; }
        public FieldbusRole Role { get; set; }
        public IReadOnlyList<IPortDefinition> Ports { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Equal to another fieldbus port definition of the same type and role.
        /// </summary>
        public bool Equals(IPropertyDefinition other)
        {
            // Only Type and Role are compared, so two definitions with different Ports count as
            // equal. An other that is not an IFieldbusPortDefinition gives null on the right side,
            // which object.Equals treats as unequal.
            return Equals(Type, (other as IFieldbusPortDefinition)?.Type) &&
                   Equals(Role, (other as IFieldbusPortDefinition)?.Role);
        }
    }
}
