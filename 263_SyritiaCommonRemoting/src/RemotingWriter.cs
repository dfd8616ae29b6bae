using System;
using System.IO;
using System.IO.Compression;
using Syritia.CommonRemoting.Internal;

namespace Syritia.CommonRemoting
{
    /// <summary>
    /// Writes values into a stream of bytes using the remoting format.
    /// </summary>
    [CLSCompliant(false)]
    public class RemotingWriter : IRemotingWriter, IDisposable
    {
        /// <summary>
        /// The writer owns the stream through this BinaryWriter, so disposing this object also
        /// closes the stream passed to the constructor.
        /// </summary>
        private BinaryWriter binWriter;

        public RemotingWriter(Stream stream)
        {
            this.binWriter = new BinaryWriter(stream);
        }

        /// <summary>
        /// Serializes the whole graph of an object into a stream of bytes.
        /// </summary>
        /// <param name="value"></param>
        public void WriteObject(object value)
        {
            // Declared type object makes the formatter pick the encoding from the runtime type of
            // the value; strings inside the graph are written as Unicode.
            RemotingFormatter1.SerializeValue(typeof(object), value, SyritiaMarshalType.Utf16String, binWriter);
        }

        /// <summary>
        /// Serializes the whole graph of an object into a stream of bytes.
        /// </summary>
        /// <param name="value"></param>
        public void WriteObjectUtf8(object value)
        {
            // Same as WriteObject, but strings inside the graph are written as UTF-8.
            RemotingFormatter1.SerializeValue(typeof(object), value, SyritiaMarshalType.Utf8String, binWriter);
        }

        /// <summary>
        /// Serializes the whole graph of an object into a stream of bytes.
        /// </summary>
        /// <param name="value"></param>
        public void WriteObjectAnsi(object value)
        {
            // Same as WriteObject, but strings inside the graph are written as ANSI.
            RemotingFormatter1.SerializeValue(typeof(object), value, SyritiaMarshalType.AnsiString, binWriter);
        }

        /// <summary>
        /// Serializes a variable of type string into a stream of bytes.
        /// </summary>
        /// <param name="value"></param>
        public void WriteUtf8String(string value)
        {
            RemotingFormatter1.SerializeValue(typeof(string), value, SyritiaMarshalType.Utf8String, binWriter);
        }

        /// <summary>
        /// Serializes a variable of type string into a stream of bytes.
        /// </summary>
        /// <param name="value"></param>
        public void WriteAnsiString(string value)
        {
            RemotingFormatter1.SerializeValue(typeof(string), value, SyritiaMarshalType.AnsiString, binWriter);
        }

        /// <summary>
        /// Serializes a variable of type Byte into a stream of bytes.
        /// </summary>
        /// <param name="value"></param>
        public void WriteByte(byte value)
        {
            // Numeric writers pass UnicodeString only because the parameter is required; it has no
            // effect on the bytes written for a number.
            RemotingFormatter1.SerializeValue(typeof(byte), value, SyritiaMarshalType.Utf16String, binWriter);
        }

        /// <summary>
        /// Serializes a variable of type SByte into a stream of bytes.
        /// </summary>
        /// <param name="value"></param>
        public void WriteSByte(sbyte value)
        {
            RemotingFormatter1.SerializeValue(typeof(sbyte), value, SyritiaMarshalType.Utf16String, binWriter);
        }

        /// <summary>
        /// Serializes a variable of type Int16 into a stream of bytes.
        /// </summary>
        /// <param name="value"></param>
        public void WriteInt16(short value)
        {
            RemotingFormatter1.SerializeValue(typeof(short), value, SyritiaMarshalType.Utf16String, binWriter);
        }

        /// <summary>
        /// Serializes a variable of type UInt16 into a stream of bytes.
        /// </summary>
        /// <param name="value"></param>
        public void WriteUInt16(ushort value)
        {
            RemotingFormatter1.SerializeValue(typeof(ushort), value, SyritiaMarshalType.Utf16String, binWriter);
        }

        /// <summary>
        /// Serializes a variable of type Int32 into a stream of bytes.
        /// </summary>
        /// <param name="value"></param>
        public void WriteInt32(int value)
        {
            RemotingFormatter1.SerializeValue(typeof(int), value, SyritiaMarshalType.Utf16String, binWriter);
        }

        /// <summary>
        /// Serializes a variable of type UInt32 into a stream of bytes.
        /// </summary>
        /// <param name="value"></param>
        public void WriteUInt32(uint value)
        {
            RemotingFormatter1.SerializeValue(typeof(uint), value, SyritiaMarshalType.Utf16String, binWriter);
        }

        /// <summary>
        /// Serializes a variable of type Int64 into a stream of bytes.
        /// </summary>
        /// <param name="value"></param>
        public void WriteInt64(long value)
        {
            RemotingFormatter1.SerializeValue(typeof(long), value, SyritiaMarshalType.Utf16String, binWriter);
        }

        /// <summary>
        /// Serializes a variable of type UInt64 into a stream of bytes.
        /// </summary>
        /// <param name="value"></param>
        public void WriteUInt64(ulong value)
        {
            RemotingFormatter1.SerializeValue(typeof(ulong), value, SyritiaMarshalType.Utf16String, binWriter);
        }

        /// <summary>
        /// Serializes a variable of type Single into a stream of bytes.
        /// </summary>
        /// <param name="value"></param>
        public void WriteSingle(float value)
        {
            RemotingFormatter1.SerializeValue(typeof(float), value, SyritiaMarshalType.Utf16String, binWriter);
        }

        /// <summary>
        /// Serializes a variable of type Double into a stream of bytes.
        /// </summary>
        /// <param name="value"></param>
        public void WriteDouble(double value)
        {
            RemotingFormatter1.SerializeValue(typeof(double), value, SyritiaMarshalType.Utf16String, binWriter);
        }

        /// <summary>
        /// Only the managed writer is released, and only when called from Dispose; there is no
        /// finalizer path that touches binWriter.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
          if (disposing) 
          {
            if (this.binWriter != null) 
            {
              // Closing the BinaryWriter also closes the underlying stream, so the caller must not
              // rely on that stream after Dispose.
              this.binWriter.Close();
            }
          }
        }
    
        public void Dispose()
        {
          Dispose(true);
          // Tells the runtime that a finalizer on a subclass need not run once Dispose has run.
          GC.SuppressFinalize(this);
        }
    }
}
