/*
 * Immutable triple of component, engineering component and connector Guids that addresses one
 * endpoint. Equality compares all three by value.
 */
using System;
using Zallevia.Plugin.Contract.Annotations;

namespace Zallevia.ComponentData.Contract
{
    [Serializable]
    [IgnoreType]
    public struct EndpointRef
    {
        public EndpointRef(Guid componentId, Guid engineeringComponentId, Guid connectorId)
        {
            ComponentId = componentId;
            EngineeringComponentId = engineeringComponentId;
            ConnectorId = connectorId;
        }

        public Guid ComponentId { get; }
        public Guid EngineeringComponentId { get; }
        public Guid ConnectorId { get; }

        /// <summary>
        /// Only another EndpointRef with all three ids equal matches. There is no IEquatable
        /// overload, so each comparison boxes the argument.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is EndpointRef)
            {
                var endpointRef = (EndpointRef) obj;
                return endpointRef.ComponentId == ComponentId &&
                       endpointRef.EngineeringComponentId == EngineeringComponentId &&
                       endpointRef.ConnectorId == ConnectorId;
            }

            return false;
        }

        public override int GetHashCode()
        {
            // XOR of the three hashes, so swapping two ids gives the same hash while Equals still
            // tells the two apart.
            return ComponentId.GetHashCode() ^ EngineeringComponentId.GetHashCode() ^ ConnectorId.GetHashCode();
        }
    }
}
