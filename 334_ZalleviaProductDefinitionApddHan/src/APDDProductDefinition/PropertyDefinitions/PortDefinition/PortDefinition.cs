/*
 * Describes one port: its type, name, latency, PHY mapping, and an optional priority and connector
 * type, all fixed at construction. Instances of this kind can fill the Ports list of
 * FieldbusPortDefinition. Equality and hashing use only Name and PortType. Two ports that differ
 * only in latency, mapping, priority or connector therefore compare equal.
 */
using Zallevia.Commissioning.Common;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions;

namespace Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.PropertyDefinitions.PortDefinition
{
    internal class PortDefinition : ObservableBase, IPortDefinition
    {
        #region construction

        public PortDefinition(ApPortType portType, string name, ushort latency, sbyte phyMapping, byte? portPriority, ConnectorType? connectorType)
        {
            PortType        = portType;
            Name            = name;
            Latency         = latency;
            PhyMapping      = phyMapping;
            PortPriority    = portPriority;
            ConnectorType   = connectorType;
        }
        
        #endregion
        
        #region implementation of IPortDefinition
        
        public string      Name          { get; }
        public ApPortType  PortType      { get; }
        public sbyte       PhyMapping    { get; }
        public ushort      Latency       { get; }
        public byte?       PortPriority  { get; }
        public ConnectorType? ConnectorType  { get; }

        #endregion

        #region implementation of IPropertyDefinition

        /// <summary>
        /// Name goes through object.Equals, which compares strings ordinally, so "P1" and "p1"
        /// differ while two null names match. A null or non-IPortDefinition argument yields false.
        /// </summary>
        public bool Equals(IPropertyDefinition other)
        {
            return 
                Equals(Name     , (other as IPortDefinition)?.Name) && 
                Equals(PortType , (other as IPortDefinition)?.PortType);
        }

        #endregion

        #region overrides

        public override bool Equals(object obj) { 
            return Equals(obj as IPropertyDefinition); 
        }
        
        public override int GetHashCode() 
        { 
            // Uses the same two fields as Equals, which keeps hash codes consistent with equality
            // for lookups in sets and dictionaries.
            return HashCode.Combine(Name, PortType); 
        }

        #endregion

    }
}
