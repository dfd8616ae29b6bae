/*
 * Holds one fieldbus port group: a fieldbus type, a role and the port definitions under it, all
 * set once in the constructor with no setters afterwards. Equality uses only Type and Role. The
 * Ports list plays no part in Equals or GetHashCode, so two groups with the same type and role but
 * different port lists compare equal.
 */
using System.Collections.Generic;
using Zallevia.Commissioning.Common;
using Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.PropertyDefinitions.PortDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions;

namespace Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.PropertyDefinitions.FieldbusPortDefinition
{
    internal class FieldbusPortDefinition : ObservableBase, IFieldbusPortDefinition
    {
        public FieldbusPortDefinition(FieldbusType type, FieldbusRole role, IReadOnlyList<IPortDefinition> ports)
        {
            Type = type;
            Role = role;
            Ports = ports;
        }

        #region implementation of IFieldbusPortDefinition

        public FieldbusType                                                          Type  { get; }
        public FieldbusRole                                                          Role  { get; }
        public IReadOnlyList<IPortDefinition>                                        Ports { get; }

        #endregion

        #region implementation of IPropertyDefinition

        /// <summary>
        /// Each side goes through static object.Equals. If other is null or not an
        /// IFieldbusPortDefinition, the null-conditional gives null on the right, and the result is
        /// false.
        /// </summary>
        public bool Equals(IPropertyDefinition other)
        {
            return 
                Equals(Type , (other as IFieldbusPortDefinition)?.Type) && 
                Equals(Role , (other as IFieldbusPortDefinition)?.Role);
        }

        #endregion

        #region overrides

        /// <summary>
        /// Sends every object comparison through the interface overload, so a
        /// non-IPropertyDefinition argument becomes null there and yields false.
        /// </summary>
        public override bool Equals(object obj) { 
            return Equals(obj as IPropertyDefinition); 
        }
        
        public override int GetHashCode() 
        { 
            // Combines exactly the two fields Equals compares, so equal instances always get equal
            // hash codes.
            return HashCode.Combine(Type, Role); 
        }

        #endregion

    }
}
