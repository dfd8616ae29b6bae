/*
 * Turns raw parameter bytes into typed values as a data type definition directs, and tests whether
 * a CLR type is one of the integer types listed. GetParameterValue compares the definition's Type
 * with each primitive in turn and decodes from offset 0 with BitConverter, which uses the
 * machine's byte order. Enum definitions go to EnumEntry parsing, and strings are UTF-8 decoded.
 * Union definitions return a copy of the leading bytes, sized by GetValueLengthByDataType. A
 * definition that matches no case throws ArgumentException.
 */
using System;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.UnionDefinition;
using System.Linq;
using System.Text;

namespace Zallevia.Plugin.IOLink.Logic.Helper
{
    internal static class DataTypeDefinitionExtensions
    {
        /// <summary>
        /// Returns true only for the 16-, 32- and 64-bit signed and unsigned types, so byte and
        /// sbyte give false.
        /// </summary>
        public static bool IsIntegerType(this Type type)
        {
            return type == typeof(ushort)
                   || type == typeof(short)
                   || type == typeof(uint)
                   || type == typeof(int)
                   || type == typeof(ulong)
                   || type == typeof(long);
        }

        /// <summary>
        /// Primitive Type checks run before the enum and union interface checks, so a definition
        /// whose Type matches a primitive is decoded as that primitive.
        /// </summary>
        public static object GetParameterValue(this IDataTypeDefinition dataTypeDefinition,
                                               byte[] parameterValueBytes)
        {
            if ( dataTypeDefinition.Type == typeof (bool) ) {
                // Reads only the first byte, and any nonzero value gives true.
                return BitConverter.ToBoolean( parameterValueBytes, 0 );
            }
            if ( dataTypeDefinition.Type == typeof (byte) ) {
                // First() throws InvalidOperationException on an empty array.
                return parameterValueBytes.First();
            }
            if ( dataTypeDefinition.Type == typeof (sbyte) ) {
                // The cast keeps the bit pattern, so 255 becomes -1.
                return (sbyte) parameterValueBytes.First();
            }
            if ( dataTypeDefinition.Type == typeof (short) ) {
                // BitConverter throws ArgumentException when fewer bytes than the type's width are
                // present, and it ignores extra trailing bytes. On a little-endian machine, {0x34,
                // 0x12} yields 0x1234.
                return BitConverter.ToInt16( parameterValueBytes, 0 );
            }
            if ( dataTypeDefinition.Type == typeof (ushort) ) {
                return BitConverter.ToUInt16( parameterValueBytes, 0 );
            }
            if ( dataTypeDefinition.Type == typeof (int) ) {
                return BitConverter.ToInt32( parameterValueBytes, 0 );
            }
            if ( dataTypeDefinition.Type == typeof (uint) ) {
                return BitConverter.ToUInt32( parameterValueBytes, 0 );
            }
            if ( dataTypeDefinition.Type == typeof (long) ) {
                return BitConverter.ToInt64( parameterValueBytes, 0 );
            }
            if ( dataTypeDefinition.Type == typeof (ulong) ) {
                return BitConverter.ToUInt64( parameterValueBytes, 0 );
            }
            if ( dataTypeDefinition.Type == typeof (float) ) {
                return BitConverter.ToSingle( parameterValueBytes, 0 );
            }
            if ( dataTypeDefinition.Type == typeof (double) ) {
                return BitConverter.ToDouble( parameterValueBytes, 0 );
            }
            if ( dataTypeDefinition is IEnumDataTypeDefinition enumDataTypeDefinition ) {
                // Decoding starts at offset 0, and the enum definition drives how the bytes map to
                // an entry.
                return EnumEntry.ParseEnumEntryFromByteArray( parameterValueBytes,
                                                              0,
                                                              enumDataTypeDefinition );
            }
            if ( dataTypeDefinition.Type == typeof (string) ) {
                // Decodes the whole array and then strips trailing NULs, so a padded buffer
                // "AB\0\0" gives "AB". NULs before other characters stay.
                return Encoding.UTF8.GetString( parameterValueBytes ).TrimEnd( '\0' );
            }
            if ( dataTypeDefinition is IUnionDataTypeDefinition ) {
                // The length is the widest content type, so contents of 2 and 4 bytes copy 4
                // bytes. Array.Copy throws if the input is shorter than that.
                var length = GetValueLengthByDataType( dataTypeDefinition );
                var result = new byte[length];
                Array.Copy( parameterValueBytes, 0, result, 0, length );
                return result;
            }

            throw new ArgumentException( $"Type: {dataTypeDefinition.Type} is not supported yet." );
        }

        /// <summary>
        /// Maps a definition to its width in bytes, checking cases in the same order style as
        /// GetParameterValue.
        /// </summary>
        private static uint GetValueLengthByDataType( IDataTypeDefinition dataTypeDefinition )
        {
            if ( dataTypeDefinition.Type == typeof (bool) ) {
                return sizeof (bool);
            }
            if ( dataTypeDefinition.Type == typeof ( char ) ) {
                return 1;
            }
            if ( dataTypeDefinition.Type == typeof (byte) ) {
                return sizeof (byte);
            }
            if ( dataTypeDefinition.Type == typeof (sbyte) ) {
                return sizeof (sbyte);
            }
            if ( dataTypeDefinition.Type == typeof ( ushort ) ) {
                return sizeof ( ushort );
            }
            if ( dataTypeDefinition.Type == typeof ( short ) ) {
                return sizeof ( short );
            }
            if ( dataTypeDefinition.Type == typeof ( uint ) ) {
                return 4;
            }
            if ( dataTypeDefinition.Type == typeof ( int ) ) {
                return 4;
            }
            if ( dataTypeDefinition.Type == typeof ( ulong ) ) {
                return sizeof ( ulong );
            }
            if ( dataTypeDefinition.Type == typeof ( long ) ) {
                return sizeof ( long );
            }
            if ( dataTypeDefinition.Type == typeof ( float ) ) {
                return sizeof ( float );
            }
            if ( dataTypeDefinition.Type == typeof ( double ) ) {
                return sizeof ( double );
            }
            if ( dataTypeDefinition is IEnumDataTypeDefinition enumDataTypeDefinition ) {
                return enumDataTypeDefinition.ByteCount;
            }
            if ( dataTypeDefinition is IUnionDataTypeDefinition unionDataTypeDefinition ) {
                // Max throws InvalidOperationException when ContentTypes is empty.
                return unionDataTypeDefinition.ContentTypes.Max(x => x.ByteCount);
            }
            if ( dataTypeDefinition.Type == typeof (string) ) {
                return 1;
            }

            // Reached for any Type or definition kind that none of the checks above cover.
            throw new ArgumentException( $"Unknown data type: {dataTypeDefinition.Type}" );
        }
    }
}
