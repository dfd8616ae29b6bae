using Syritia.CommonRemoting.Internal;
using System;
using System.IO;

namespace Syritia.CommonRemoting
{
    /// <summary>
    /// The contract RemotingReader implements.
    /// </summary>
    public interface IRemotingReader : IDisposable
    {
        object ReadObject();
        object ReadObjectUtf8();
        object ReadObjectAnsi();
        string ReadUtf8String();
        string ReadAnsiString();
        byte ReadByte();
        sbyte ReadSByte();
        short ReadInt16();
        ushort ReadUInt16();
        int ReadInt32();
        uint ReadUInt32();
        long ReadInt64();
        ulong ReadUInt64();
        float ReadSingle();
        double ReadDouble();
    }
}
