using System;
using System.IO;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.IO {
  public class BigEndianBinaryReader : BinaryReader {
    public BigEndianBinaryReader(Stream input)
      : base(input) {
    }

    public Int16 ReadInt16BE() {
      byte[] data = new byte[2];
      Read(data, 0, 2);
      Array.Reverse(data);
      return BitConverter.ToInt16(data, 0);
    }

    public Int32 ReadInt32BE() {
      byte[] data = new byte[4];
      Read(data, 0, 4);
      Array.Reverse(data);
      return BitConverter.ToInt32(data, 0);
    }

    public UInt16 ReadUInt16BE() {
      byte[] data = new byte[2];
      Read(data, 0, 2);
      Array.Reverse(data);
      return BitConverter.ToUInt16(data, 0);
    }

    public UInt32 ReadUInt32BE() {
      byte[] data = new byte[4];
      Read(data, 0, 4);
      Array.Reverse(data);
      return BitConverter.ToUInt32(data, 0);
    }

    public UInt64 ReadUInt64BE() {
      byte[] data = new byte[8];
      Read(data, 0, 8);
      Array.Reverse(data);
      return BitConverter.ToUInt64(data, 0);
    }

    public float ReadFloatBE() {
      byte[] data = new byte[4];
      Read(data, 0, 4);
      Array.Reverse(data);
      return BitConverter.ToSingle(data, 0);
    }
  }
}
