/*
 * Keeps an uninterpreted byte payload. Reading takes every remaining byte of the stream, writing
 * emits them unchanged, and ToString renders them as hex pairs.
 */
using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;
namespace Zallevia.Smi.Data;

[Serializable]
public class GenericDataObject : DataObject
{
    public GenericDataObject()
    {
    }

    public GenericDataObject(byte[] data)
    {
        _data = data;
    }

    byte[] _data;

    public byte[] Data
    {
        // Null is exposed as an empty array, so WriteTo and ToString need no null checks.
        get { return _data ?? Array.Empty<byte>(); }
        set { _data = value; }
    }

    public override void WriteTo(SmiBinaryWriter writer)
    {
        writer.Write(Data);
    }

    public override void ReadFrom(SmiBinaryReader reader)
    {
        var stream = reader.BaseStream;
        // A seekable stream tells the remaining length up front. Otherwise bytes are pulled one at
        // a time until EndOfStreamException marks the end.
        if (stream.CanSeek)
        {
            Data = reader.ReadBytes((int)(stream.Length - stream.Position));
        }
        else
        {
            var list = new List<byte>(20);

            while (true)
            {
                try
                {
                    list.Add(reader.ReadByte());
                }
                catch (EndOfStreamException)
                {
                    break;
                }
            }

            Data = list.ToArray();
        }
    }

    public override string ToString()
    {
        // Example: bytes 0x0A and 0xFF print as "[0A, FF]".
        return "[" + string.Join(", ", Data.Select(d => $"{d:X2}")) + "]";
    }
}
