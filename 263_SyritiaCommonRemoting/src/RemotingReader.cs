/*
 * Reads remoting-encoded values in sequence from a caller's stream or from a byte array. Every
 * Read method passes a target type and a marshal type to RemotingFormatter1.DeSerializeValue over
 * one shared BinaryReader, then casts the result. Values come off the stream in call order, so
 * they must be read back in the order they were written.
 */
using System;
using System.IO;
using Syritia.CommonRemoting.Internal;

namespace Syritia.CommonRemoting
{
    #region RemotingReader

    [CLSCompliant(false)]
    public class RemotingReader : IRemotingReader, IDisposable
    {
        /// <summary>
        /// Set only by the byte-array constructor; the reader owns this stream and disposes it. It
        /// stays null when a stream is passed in.
        /// </summary>
        private MemoryStream memoryStream;
        private BinaryReader binReader;

        /// <summary>
        /// Wraps the caller's stream directly, and disposing this reader closes the BinaryReader,
        /// which also closes that stream.
        /// </summary>
        public RemotingReader(Stream stream)
        {
            this.binReader = new BinaryReader(stream);
        }

        public RemotingReader(byte[] data)
        {
            this.memoryStream = new MemoryStream(data);
            this.binReader = new BinaryReader(this.memoryStream);
        }

        /// <summary>
        /// The three object readers differ only in the marshal type they pass: None, Utf8String or
        /// AnsiString.
        /// </summary>
        public object ReadObject()
        {
            return RemotingFormatter1.DeSerializeValue(typeof(object), SyritiaMarshalType.None, this.binReader);
        }

        public object ReadObjectUtf8()
        {
            return RemotingFormatter1.DeSerializeValue(typeof(object), SyritiaMarshalType.Utf8String, this.binReader);
        }

        public object ReadObjectAnsi()
        {
            return RemotingFormatter1.DeSerializeValue(typeof(object), SyritiaMarshalType.AnsiString, this.binReader);
        }

        public string ReadUtf8String()
        {
            return (string)RemotingFormatter1.DeSerializeValue(typeof(string), SyritiaMarshalType.Utf8String, this.binReader);
        }

        public string ReadAnsiString()
        {
            return (string)RemotingFormatter1.DeSerializeValue(typeof(string), SyritiaMarshalType.AnsiString, this.binReader);
        }

        /// <summary>
        /// Each typed reader unboxes the returned object, so a value of any other runtime type
        /// throws InvalidCastException.
        /// </summary>
        public byte ReadByte()
        {
            return (byte)RemotingFormatter1.DeSerializeValue(typeof(byte), SyritiaMarshalType.None, this.binReader);
        }

        public sbyte ReadSByte()
        {
            return (sbyte)RemotingFormatter1.DeSerializeValue(typeof(sbyte), SyritiaMarshalType.None, this.binReader);
        }

        public short ReadInt16()
        {
            return (short)RemotingFormatter1.DeSerializeValue(typeof(short), SyritiaMarshalType.None, this.binReader);
        }

        public ushort ReadUInt16()
        {
            return (ushort)RemotingFormatter1.DeSerializeValue(typeof(ushort), SyritiaMarshalType.None, this.binReader);
        }

        public int ReadInt32()
        {
            return (int)RemotingFormatter1.DeSerializeValue(typeof(int), SyritiaMarshalType.None, this.binReader);
        }

        public uint ReadUInt32()
        {
            return (uint)RemotingFormatter1.DeSerializeValue(typeof(uint), SyritiaMarshalType.None, this.binReader);
        }

        public long ReadInt64()
        {
            return (long)RemotingFormatter1.DeSerializeValue(typeof(long), SyritiaMarshalType.None, this.binReader);
        }

        public ulong ReadUInt64()
        {
            return (ulong)RemotingFormatter1.DeSerializeValue(typeof(ulong), SyritiaMarshalType.None, this.binReader);
        }

        public float ReadSingle()
        {
            return (float)RemotingFormatter1.DeSerializeValue(typeof(float), SyritiaMarshalType.None, this.binReader);
        }

        public double ReadDouble()
        {
            return (double)RemotingFormatter1.DeSerializeValue(typeof(double), SyritiaMarshalType.None, this.binReader);
        }

        /// <summary>
        /// Disposes the owned memory stream and closes the BinaryReader; the class has no
        /// finalizer, so only the disposing path does any work.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.memoryStream != null)
                {
                    this.memoryStream.Dispose();
                }
                if (this.binReader != null)
                {
                    this.binReader.Close();
                }
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
    #endregion
}
