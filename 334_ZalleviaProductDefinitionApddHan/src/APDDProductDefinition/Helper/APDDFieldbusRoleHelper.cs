/*
 * Maps a raw byte role id onto the FieldbusRole enum by a direct cast, giving the enum member with
 * the same numeric value, e.g. 1 becomes (FieldbusRole)1.
 */
using System;

namespace Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.Helper
{
    using APDDProductDefinition.PropertyDefinitions.FieldbusPortDefinition;

    internal static class APDDFieldbusRoleHelper
    {
        public static FieldbusRole GetFieldbusRole(byte role)
        {
            try
            {
                return (FieldbusRole) role;
            }
            catch
            {
                throw new NotSupportedException($"Fieldbus role type with id: {role} is not supported.");
            }
        }
    }
}
