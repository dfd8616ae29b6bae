/*
 * Extends BinaryReader with reads of big-endian values. Each reads exactly as many bytes as the
 * value needs and reverses them. It then converts them with BitConverter, which uses the machine's
 * byte order, so the reversal yields big-endian values on little-endian machines.
 */
using System;
using System.IO;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.IO {
  public class BigEndianBinaryReader : BinaryReader {
    public BigEndianBinaryReader(Stream input)
      : base(input) {
    }

    /// <summary>
    /// Loops because Read may return fewer bytes than asked. A return of 0 means the stream ended,
    /// as with 3 bytes left for a 4-byte read, and throws EndOfStreamException.
    /// </summary>
    private void ReadFully(byte[] data) {
      int offset = 0;
      while (offset < data.Length) {
        int n = Read(data, offset, data.Length - offset);
        if (n <= 0) {
          throw new EndOfStreamException();
        }
        offset += n;
      }
    }

    /// <summary>
    /// For example, the bytes 0x01 0x02 become 0x02 0x01 and read as 258.
    /// </summary>
    public Int16 ReadInt16BE() {
      byte[] data = new byte[2];
      ReadFully(data);
      Array.Reverse(data);
      return BitConverter.ToInt16(data, 0);
    }

    public Int32 ReadInt32BE() {
      byte[] data = new byte[4];
      ReadFully(data);
      Array.Reverse(data);
      return BitConverter.ToInt32(data, 0);
    }

    public UInt16 ReadUInt16BE() {
      byte[] data = new byte[2];
      ReadFully(data);
      Array.Reverse(data);
      return BitConverter.ToUInt16(data, 0);
    }

    public UInt32 ReadUInt32BE() {
      byte[] data = new byte[4];
      ReadFully(data);
      Array.Reverse(data);
      return BitConverter.ToUInt32(data, 0);
    }

    public UInt64 ReadUInt64BE() {
      byte[] data = new byte[8];
      ReadFully(data);
      Array.Reverse(data);
      return BitConverter.ToUInt64(data, 0);
    }

    /// <summary>
    /// The four bytes are read as an IEEE single-precision value after the reversal.
    /// </summary>
    public float ReadFloatBE() {
      byte[] data = new byte[4];
      ReadFully(data);
      Array.Reverse(data);
      return BitConverter.ToSingle(data, 0);
    }
  }
}
