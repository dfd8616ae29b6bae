/*
 * Maps a raw ushort connector id onto the ConnectorType enum by a direct cast, so the result is
 * the enum member with the same numeric value, e.g. 3 becomes (ConnectorType)3.
 */
using System;

namespace Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.Helper
{

    using APDDProductDefinition.PropertyDefinitions.PortDefinition;

    internal static class APDDConnectorTypeHelper
    {
        public static ConnectorType GetConnectorType(ushort type)
        {
            try
            {
                return (ConnectorType)type;
            }
            catch
            {
                throw new NotSupportedException($"Connector type with id: {type} is not supported.");
            }
        }
    }
}
