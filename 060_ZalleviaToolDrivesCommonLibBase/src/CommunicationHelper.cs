/*
 * Maps a .NET type to a value's byte length. The primitive types have fixed sizes, an enum entry
 * takes its definition's byte size, a union takes its largest content type's byte size and a
 * string counts as 1; any other type raises an ArgumentException.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using System;
using System.Linq;

namespace Zallevia.Tool.Drives.CommonLibBase
{
    public static class CommunicationHelper
    {
        /// <summary>
        /// Only dataType picks the branch; enumDefinition is read only for EnumEntry and
        /// unionDefinition only for UnionDefinition, so either may be null for the other types.
        /// </summary>
        public static uint GetValueLengthByDatatype(Type dataType, EnumDefinition enumDefinition, UnionDefinition unionDefinition)
        {
            if (dataType == typeof(bool))
                return 1;
            if (dataType == typeof(char))
                return 1;
            if (dataType == typeof(byte))
                return 1;
            if (dataType == typeof(sbyte))
                return 1;
            if (dataType == typeof(ushort))
                return 2;
            if (dataType == typeof(short))
                return 2;
            if (dataType == typeof(uint))
                return 4;
            if (dataType == typeof(int))
                return 4;
            if (dataType == typeof(ulong))
                return 8;
            if (dataType == typeof(long))
                return 8;
            if (dataType == typeof(float))
                return 4;
            if (dataType == typeof(double))
                return 8;
            // An enum entry has no fixed width, so its size must come from the supplied
            // definition; without one an exception is thrown.
            if (dataType == typeof(EnumEntry))
            {
                if (enumDefinition != null)
                    return ((EnumDefinition)enumDefinition).EnumByteSize;
                else
                    throw new ArgumentException("Unknown enum type");
            }
            if (dataType == typeof(UnionDefinition))
            {
                // A union takes the space of its widest member, e.g. member sizes 2, 4 and 1 give
                // 4; an empty ContentTypes makes Max throw.
                if (unionDefinition != null)
                    return unionDefinition.ContentTypes.Max(x => x.ByteSize);
                else
                    throw new ArgumentException("Unknown data type");
            }
            else if (dataType == typeof(string))
                return 1;

            throw new ArgumentException("Unknown data type");
        }
    }
}
