using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;

namespace Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data
{
    /// <summary>
    /// A simple data type of a device file: its id, file name, CLR type, byte size and signedness.
    /// Name shows the translation once one is set, else the file name.
    /// </summary>
    public class DataTypeDefinition : FileInfoWrapper, IDataTypeDefinition
    {
        private string _name;

        public DataTypeDefinition(uint id, string name, Type type, uint byteSize, bool sign,
            IEnumerable<IExternalDataTypeMappingDefinition> externalMappings, FileSourceEnum sourceEnum)
            : base(sourceEnum)
        {
            Id = id;
            XmlName = name;
            _name = name;
            Type = type;
            ByteSize = byteSize;
            ValueSigned = sign;
            ExternalMappings = new List<IExternalDataTypeMappingDefinition>(externalMappings ?? new IExternalDataTypeMappingDefinition[0]);
            foreach (var mapping in ExternalMappings)
            {
                if (mapping is ExternalDataTypeMappingDefinition definition)
                {
                    definition.Parent = this;
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public uint Id { get; }

        public string Name
        {
            get => _name;
            private set
            {
                _name = value;
                OnPropertyChanged();
            }
        }

        public string XmlName { get; }

        public Type Type { get; }

        public uint ByteSize { get; }

        public bool ValueSigned { get; }

        public uint BitCount => ByteSize * 8;

        public IReadOnlyList<IExternalDataTypeMappingDefinition> ExternalMappings { get; }

        public virtual void SetTranslationItem(DataTypeTranslationItem translationItem)
        {
            if (translationItem?.Name != null)
            {
                Name = translationItem.Name;
            }
        }

        public override string ToString() => Name;

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// An enumeration of a device file; its values are EnumEntry items.
    /// </summary>
    public class EnumDefinition : DataTypeDefinition, IEnumDefinition
    {
        public EnumDefinition(List<EnumEntry> possibilities, uint id, string name, uint byteSize, bool sign = false,
            IEnumerable<IExternalDataTypeMappingDefinition> externalMappings = null, FileSourceEnum sourceEnum = FileSourceEnum.Generated)
            : base(id, name, typeof(EnumEntry), byteSize, sign, externalMappings, sourceEnum)
        {
            EnumPossibilities = possibilities ?? new List<EnumEntry>();
        }

        /// <summary>The form without external mappings that the generated enumeration classes (048) use.</summary>
        public EnumDefinition(List<EnumEntry> possibilities, uint id, string name, uint byteSize, bool sign, FileSourceEnum sourceEnum)
            : this(possibilities, id, name, byteSize, sign, null, sourceEnum)
        {
        }

        public List<EnumEntry> EnumPossibilities { get; set; }

        public uint EnumByteSize => ByteSize;

        /// <summary>
        /// A copy with the same id, names, size, mappings and file flags, sharing the entry list.
        /// </summary>
        public EnumDefinition Clone()
        {
            var clone = new EnumDefinition(EnumPossibilities, Id, XmlName, ByteSize, ValueSigned, ExternalMappings, FileSourceEnum)
            {
                IsInDefault = IsInDefault,
                IsInOptional = IsInOptional,
                IsInFirmware = IsInFirmware,
                HasHardConflict = HasHardConflict
            };
            return clone;
        }

        public bool EnumValueSigned => ValueSigned;

        // One enum of the device is created by the generated constants (048, 051) and by the device file's interpreter;
        // the callers compare an entry's parent with a definition, so an enum is equal to another of its id and name.
        public override bool Equals(object obj) => obj is EnumDefinition other && other.Id == Id && other.XmlName == XmlName;

        public override int GetHashCode() => (int)Id;

        /// <summary>
        /// Besides the type name, each entry whose identifier is "TypeName.EntryName" takes its translated name.
        /// </summary>
        public override void SetTranslationItem(DataTypeTranslationItem translationItem)
        {
            base.SetTranslationItem(translationItem);
            if (translationItem?.EnumsList == null)
            {
                return;
            }

            foreach (var entry in EnumPossibilities)
            {
                foreach (var item in translationItem.EnumsList)
                {
                    if (item.Identifier == XmlName + "." + entry.XmlName)
                    {
                        entry.SetTranslation(item.Name);
                    }
                }
            }
        }
    }

    /// <summary>
    /// One value of an enumeration: numeric index and name, with the list it belongs to and its owning type.
    /// </summary>
    public class EnumEntry
    {
        public EnumEntry(int index, string name, List<EnumEntry> enumPossibilities, IEnumDefinition tree)
        {
            Index = index;
            XmlName = name;
            Name = name;
            Possibilities = enumPossibilities;
            Parent = tree;
        }

        public int Index { get; }

        // The value of the entry as the bit mask the drives logic compares user units with.
        public int BitMask => Index;

        public string Name { get; private set; }

        public string XmlName { get; }

        public List<EnumEntry> Possibilities { get; }

        public IEnumDefinition Parent { get; }

        public void SetTranslation(string name)
        {
            if (name != null)
            {
                Name = name;
            }
        }

        /// <summary>Writes an enum value as its index in the width and sign of its definition (1, 2, 4 or 8 bytes).</summary>
        public static void AddToWriter(System.IO.BinaryWriter writer, int index, IEnumDefinition definition)
        {
            var signed = definition?.EnumValueSigned ?? false;
            switch (definition?.EnumByteSize ?? 4)
            {
                case 1:
                    if (signed) writer.Write((sbyte)index); else writer.Write((byte)index);
                    break;
                case 2:
                    if (signed) writer.Write((short)index); else writer.Write((ushort)index);
                    break;
                case 8:
                    if (signed) writer.Write((long)index); else writer.Write((ulong)(uint)index);
                    break;
                default:
                    if (signed) writer.Write(index); else writer.Write((uint)index);
                    break;
            }
        }

        /// <summary>
        /// Reads an enum index in the width and sign of the definition at offset (little endian, as BinaryWriter writes it)
        /// and returns the entry with that index; null when the bytes are too few or no entry has the index.
        /// </summary>
        public static EnumEntry ParseEnumEntryFromByteArray(byte[] bytes, int offset, IEnumDefinition definition)
        {
            if (bytes == null || definition == null)
                return null;
            var size = (int)definition.EnumByteSize;
            if (size <= 0 || bytes.Length < offset + size)
                return null;
            long index;
            switch (size)
            {
                case 1:
                    index = definition.EnumValueSigned ? (sbyte)bytes[offset] : bytes[offset];
                    break;
                case 2:
                    index = definition.EnumValueSigned ? BitConverter.ToInt16(bytes, offset) : BitConverter.ToUInt16(bytes, offset);
                    break;
                case 8:
                    index = BitConverter.ToInt64(bytes, offset);
                    break;
                default:
                    index = definition.EnumValueSigned ? BitConverter.ToInt32(bytes, offset) : BitConverter.ToUInt32(bytes, offset);
                    break;
            }
            return System.Linq.Enumerable.FirstOrDefault(definition.EnumPossibilities ?? new List<EnumEntry>(), x => x.Index == index);
        }

        public override bool Equals(object obj) => obj is EnumEntry other && other.Index == Index && other.XmlName == XmlName;

        public override int GetHashCode() => Index;

        public override string ToString() => Name;
    }

    public class PhysicalUnitDefinition
    {
        public PhysicalUnitDefinition(uint id, string name, string symbol)
        {
            Id = id;
            XmlName = name;
            Name = name;
            XmlSymbol = symbol;
            Symbol = symbol;
        }

        public uint Id { get; }
        public string Name { get; private set; }
        public string Symbol { get; private set; }
        public string XmlName { get; }
        public string XmlSymbol { get; }

        public void SetTranslationItem(UnitTranslationItem translationItem)
        {
            if (translationItem == null)
            {
                return;
            }

            Name = translationItem.Name ?? Name;
            Symbol = translationItem.Symbol ?? Symbol;
        }
    }
}
