/*
 * Extends the BigEndianBinaryReader and BigEndianBinaryWriter bases with paired helpers for three
 * SMI value types, using the same layout in both directions. A result is two 2-byte fields (type,
 * then value). A diagnostic entry is a one-byte qualifier and a 2-byte event code. A variable
 * address is a 2-byte index and a one-byte subindex. Both classes pass UTF8 as the base encoding.
 */
using Zallevia.Smi.Frame;
using Zallevia.ToolSuite.SDK.Data;
using System;
using System.IO;
using System.Text;

namespace Zallevia.Smi.Data
{
    public class SmiBinaryReader : BigEndianBinaryReader
    {
        public SmiBinaryReader(Stream input)
            : this(input, false)
        { }

        public SmiBinaryReader(Stream input, bool leaveOpen)
            : base(input, Encoding.UTF8, leaveOpen)
        { }

        public SmiResult ReadSmiResult()
        {
            var type = ReadUInt16();
            var value = ReadUInt16();
            return new SmiResult((ResultType)type, value);
        }

        public DiagEntry ReadDiagEntry()
        {
            var qualifier = ReadByte();
            var eventCode = ReadUInt16();
            return new DiagEntry(qualifier, eventCode);
        }

        public VarAddress ReadVarAddress()
        {
            var index = ReadUInt16();
            var subIndex = ReadByte();
            return new VarAddress(index, subIndex);
        }
    }

    public class SmiBinaryWriter : BigEndianBinaryWriter
    {
        public SmiBinaryWriter(Stream output)
            : this(output, false)
        { }

        public SmiBinaryWriter(Stream output, bool leaveOpen)
            : base(output, Encoding.UTF8, leaveOpen)
        { }

        public void Write(SmiResult result)
        {
            Write((ushort)result.Type);
            Write(result.Value);
        }

        public void Write(DiagEntry diagEntry)
        {
            Write(diagEntry.Qualifier);
            Write(diagEntry.EventCode);
        }

        public void Write(VarAddress address)
        {
            // The int properties are narrowed here, so an index must fit in 16 bits and a subindex
            // in 8 to survive a round trip.
            Write((ushort)address.Index);
            Write((byte)address.SubIndex);
        }
    }
}
