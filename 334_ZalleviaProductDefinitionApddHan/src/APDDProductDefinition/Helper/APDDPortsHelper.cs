/*
 * Maps integer ids from APDD data onto the ApPortType and FieldbusType enums. Each int is first
 * narrowed, to byte or to ushort, and then cast. In an unchecked context the high bits are
 * dropped, so 257 becomes port type 1. If the build checks arithmetic, an out-of-range id raises
 * OverflowException, which the catch turns into NotSupportedException.
 */
using System;

namespace Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.Helper
{
    using APDDProductDefinition.PropertyDefinitions.FieldbusPortDefinition;
    using APDDProductDefinition.PropertyDefinitions.PortDefinition;

    internal static class APDDPortsHelper
    {
        public static ApPortType GetPortDefinitionType(int type)
        {
            try
            {
                return (ApPortType) (byte) type;
            }
            catch
            {
                throw new NotSupportedException($"AP port type with id: {type} is not supported.");
            }
        }

        public static FieldbusType GetFieldbusPortDefinitionType(int type)
        {
            try
            {
                return (FieldbusType)(ushort)type;
            }
            catch
            {
                throw new NotSupportedException($"Fieldbus port type with id: {type} is not supported.");
            }
        }
    }
}
