/*
 * Represents one entry of an enum data type: a BigInteger index, a localized name, an optional
 * sequence of nested entries and the definition that owns it. The two static methods carry entries
 * to and from binary form. Both use the definition's ByteCount and IsSigned to choose a width of
 * 1, 2, 4 or 8 bytes and a signed or unsigned type. Reading looks up the entry whose Index equals
 * the decoded number, and writing casts a BigInteger down to the chosen type. Ordering looks only
 * at Index, while equality and hashing use both the parent's Id and Index.
 */
using System;
using System.ComponentModel;
using System.Numerics;
using System.Linq;
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.Interfaces.Types;

namespace Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition
{
    /// <summary>
    ///     Represents an enum definition entry.
    /// </summary>
    /// <seealso cref="System.ComponentModel.INotifyPropertyChanged" />
    public sealed class EnumEntry : INotifyPropertyChanged, IComparable, IComparable<EnumEntry>
    {
        /// <summary>
        ///     Initializes a new instance of the <see cref="EnumEntry" /> class.
        /// </summary>
        /// <param name="index">The index.</param>
        /// <param name="name">The name.</param>
        /// <param name="enumEntries">The enum entries.</param>
        /// <param name="parent">The parent.</param>
        public EnumEntry(BigInteger index, LocalizedString name, System.Collections.Generic.IEnumerable<EnumEntry> enumEntries, IEnumDataTypeDefinition parent)
        {
            // Values are stored as given, with no null checks. The entries sequence is kept by
            // reference, so later changes to its source show through EnumEntries.
            Parent = parent;
            Index = index;
            Name = name;
            EnumEntries = enumEntries;
        }

        /// <summary>
        ///     Gets the enum entries.
        /// </summary>
        /// <value>
        ///     The enum entries.
        /// </value>

        public System.Collections.Generic.IEnumerable<EnumEntry> EnumEntries { get; }

        /// <summary>
        ///     Gets the name of the entry UI.
        /// </summary>
        /// <value>
        ///     The name entry UI.
        /// </value>
        public LocalizedString Name { get; }

        /// <summary>
        /// Gets the parent.
        /// </summary>
        /// <value>
        /// The parent.
        /// </value>
        public IEnumDataTypeDefinition Parent { get; }

        /// <summary>
        /// Any object that is not an EnumEntry, null included, returns 1, so this instance sorts
        /// after it. Parent is ignored here, so entries of different definitions with equal Index
        /// compare as 0 even though Equals returns false for them.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (!(obj is EnumEntry other))
            {
                return 1;
            }

            return Index.CompareTo(other.Index);
        }

        /// <summary>
        /// Same ordering as the object overload. A null other sorts before this instance.
        /// </summary>
        public int CompareTo(EnumEntry other)
        {
            if (other == null)
            {
                return 1;
            }

            return Index.CompareTo(other.Index);
        }

        /// <summary>
        ///     The event each time this instance's properties changed.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        ///     Gets the index.
        /// </summary>
        /// <value>
        ///     The index.
        /// </value>
        public BigInteger Index { get; }

        /// <summary>
        ///     Parses the enum entry from byte array.
        /// </summary>
        /// <param name="valueBytes">The value bytes.</param>
        /// <param name="startIndex">Index of the start.</param>
        /// <param name="enumDefinition">The enum definition.</param>
        public static EnumEntry ParseEnumEntryFromByteArray(byte[] valueBytes, int startIndex, IEnumDataTypeDefinition enumDefinition)
        {
            // The width comes from the definition and not from the array, and too short an input
            // gives null instead of an exception. Example: with ByteCount 4, a 6-byte array and
            // startIndex 3, the end would be 3 + 4 = 7, which is more than 6, so the method
            // returns null.
            var bytesNecessaryForValueRepresentation = enumDefinition.ByteCount;
            if (bytesNecessaryForValueRepresentation > valueBytes.Length)
            {
                return null;
            }

            if (startIndex + bytesNecessaryForValueRepresentation > valueBytes.Length)
            {
                return null;
            }

            // A ByteCount other than 1, 2, 4 or 8 matches no case and ends in the final return of
            // null.
            switch (bytesNecessaryForValueRepresentation)
            {
                case 1:
                    if (!enumDefinition.IsSigned)
                    {
                        var byteValue = valueBytes[startIndex];
                        // SingleOrDefault returns null when no entry has this Index. It throws
                        // InvalidOperationException if two or more entries share the Index. The
                        // byte is widened to BigInteger for the comparison.
                        return enumDefinition.EnumEntries.SingleOrDefault((x) => x.Index == byteValue);
                    }

                    if (enumDefinition.IsSigned)
                    {
                        // The cast reinterprets the raw bit pattern, so byte 255 becomes -1 and
                        // matches an entry whose Index is -1 rather than 255.
                        var signedByteValue = (sbyte)valueBytes[startIndex];
                        return enumDefinition.EnumEntries.SingleOrDefault((x) => x.Index == signedByteValue);
                    }
                    break;

                case 2:
                    if (!enumDefinition.IsSigned)
                    {
                        // BitConverter reads the bytes starting at startIndex in the byte order of
                        // the running machine.
                        var valueUShort = BitConverter.ToUInt16(valueBytes, startIndex);
                        return enumDefinition.EnumEntries.SingleOrDefault((x) => x.Index == valueUShort);
                    }

                    if (enumDefinition.IsSigned)
                    {
                        var valueShort = BitConverter.ToInt16(valueBytes, startIndex);
                        return enumDefinition.EnumEntries.SingleOrDefault((x) => x.Index == valueShort);
                    }
                    break;
                case 4:
                    if (!enumDefinition.IsSigned)
                    {
                        var valueUInt = BitConverter.ToUInt32(valueBytes, startIndex);
                        return enumDefinition.EnumEntries.SingleOrDefault((x) => x.Index == valueUInt);
                    }

                    if (enumDefinition.IsSigned)
                    {
                        var valueInt = BitConverter.ToInt32(valueBytes, startIndex);
                        return enumDefinition.EnumEntries.SingleOrDefault((x) => x.Index == valueInt);
                    }
                    break;

                case 8:
                    if (!enumDefinition.IsSigned)
                    {
                        var valueULong = BitConverter.ToUInt64(valueBytes, startIndex);
                        return enumDefinition.EnumEntries.SingleOrDefault((x) => x.Index == valueULong);
                    }

                    if (enumDefinition.IsSigned)
                    {
                        var valueLong = BitConverter.ToInt64(valueBytes, startIndex);
                        return enumDefinition.EnumEntries.SingleOrDefault((x) => x.Index == valueLong);
                    }
                    break;
            }

            // Reached only when the width is unsupported, since every supported case returns from
            // inside its branch.
            return null;
        }

        /// <summary>
        /// Adds to writer.
        /// </summary>
        /// <param name="writer">The writer.</param>
        /// <param name="value">The value.</param>
        /// <param name="enumDefinition">The enum definition.</param>
        public static void AddToWriter(System.IO.BinaryWriter writer, BigInteger value, IEnumDataTypeDefinition enumDefinition)
        {
            // Each explicit BigInteger cast throws OverflowException when the value does not fit
            // the chosen type. For example, 300 with ByteCount 1 unsigned throws, and -1 with any
            // unsigned width throws. BinaryWriter writes multi-byte values in little-endian order.
            // An unsupported ByteCount writes nothing and raises no error.
            switch (enumDefinition.ByteCount)
            {
                case 1:
                    if (!enumDefinition.IsSigned)
                    {
                        writer.Write((byte)value);
                        break;
                    }

                    if (enumDefinition.IsSigned)
                    {
                        writer.Write((sbyte)value);
                        break;
                    }

                    break;
                case 2:
                    if (!enumDefinition.IsSigned)
                    {
                        writer.Write((ushort)value);
                        break;
                    }

                    if (enumDefinition.IsSigned)
                    {
                        writer.Write((short)value);
                        break;
                    }

                    break;
                case 4:
                    if (!enumDefinition.IsSigned)
                    {
                        writer.Write((uint)value);
                        break;
                    }

                    if (enumDefinition.IsSigned)
                    {
                        writer.Write((int)value);
                        break;
                    }

                    break;
                case 8:
                    if (!enumDefinition.IsSigned)
                    {
                        writer.Write((UInt64)value);
                        break;
                    }

                    if (enumDefinition.IsSigned)
                    {
                        writer.Write((Int64)value);
                        break;
                    }

                    break;
            }
        }

        /// <summary>
        /// Two entries are equal when their parents have the same Id and their indexes match. Two
        /// null parents count as the same parent, and Name and EnumEntries play no part.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!(obj is EnumEntry other))
            {
                return false;
            }

            if (other.Parent?.Id != Parent?.Id)
            {
                return false;
            }

            if (Index != other.Index)
            {
                return false;
            }

            return true;
        }

        public override int GetHashCode()
        {
            // The hash uses exactly the fields that Equals checks, so equal entries always produce
            // equal hash codes.
            return HashCode.Combine(Parent?.Id, Index);
        }

        public override string ToString()
        {
            // Example: Name "Red" with Index 2 gives "Red (2)".
            return Name.Value + " (" + Index.ToString() + ")";
        }
    }
}
