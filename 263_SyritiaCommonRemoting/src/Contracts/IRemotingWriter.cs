using Syritia.CommonRemoting.Internal;
using System;
using System.IO;
using System.IO.Compression;

namespace Syritia.CommonRemoting
{
    /// <summary>
    /// The contract RemotingWriter implements.
    /// </summary>
    public interface IRemotingWriter : IDisposable
    {
        void WriteObject(object value);
        void WriteObjectUtf8(object value);
        void WriteObjectAnsi(object value);
        void WriteUtf8String(string value);
        void WriteAnsiString(string value);
        void WriteByte(byte value);
        void WriteSByte(sbyte value);
        void WriteInt16(short value);
        void WriteUInt16(ushort value);
        void WriteInt32(int value);
        void WriteUInt32(uint value);
        void WriteInt64(long value);
        void WriteUInt64(ulong value);
        void WriteSingle(float value);
        void WriteDouble(double value);
    }
}
