/*
 * Accumulates binary data in memory through a BinaryWriter layered over a BufferedStream over a
 * MemoryStream, and hands the bytes out as an array, a stream or decoded text. Each Append
 * overload forwards to the matching BinaryWriter.Write, so values take that writer's encoding:
 * little-endian numbers and length-prefixed UTF-8 strings. ToBuffer flushes the buffered layer so
 * pending bytes reach the memory stream, while ToStream rewinds and returns the shared buffered
 * stream itself. Dispose tears down all three layers.
 */
using System;
using System.IO;
using System.Text;

namespace Zallevia.Cloud.Interfaces
{

    public class BufferBuilder : IDisposable
    {
        private readonly MemoryStream _memory;
        private readonly BufferedStream _stream;
        private readonly BinaryWriter _writer;

        public BufferBuilder()
        {
            _memory = new MemoryStream();
            _stream = new BufferedStream(_memory);
            _writer = new BinaryWriter(_stream);
        }

        /// <summary>
        /// BufferedStream.Length counts bytes still waiting in its write buffer, so this matches
        /// what ToBuffer would return.
        /// </summary>
        public long Length { get { return _stream.Length; } }

        #region AppendOperations

        public void Append(bool obj)
        {
            _writer.Write(obj);
        }

        public void Append(byte obj)
        {
            _writer.Write(obj);
        }

        public void Append(Int16 obj)
        {
            _writer.Write(obj);
        }

        public void Append(Int32 obj)
        {
            _writer.Write(obj);
        }

        public void Append(Int64 obj)
        {
            _writer.Write(obj);
        }

        public void Append(Single obj)
        {
            _writer.Write(obj);
        }

        public void Append(Double obj)
        {
            _writer.Write(obj);
        }

        /// <summary>
        /// Encoded with the writer's UTF-8 encoding, so one char can take more than one byte.
        /// </summary>
        public void Append(char obj)
        {
            _writer.Write(obj);
        }

        /// <summary>
        /// BinaryWriter prefixes the UTF-8 bytes with their length as a 7-bit encoded integer, so
        /// "AB" becomes 0x02 0x41 0x42. A null string throws ArgumentNullException.
        /// </summary>
        public void Append(string obj)
        {
            _writer.Write(obj);
        }

        /// <summary>
        /// Raw bytes with no length prefix, so a reader must know the count by other means.
        /// </summary>
        public void Append(byte[] obj)
        {
            _writer.Write(obj);
        }

        public void Append(byte[] obj, int offset, int count)
        {
            _writer.Write(obj, offset, count);
        }

        public void Append(char[] obj)
        {
            _writer.Write(obj);
        }

        public void Append(char[] obj, int offset, int count)
        {
            _writer.Write(obj, offset, count);
        }

        public void Append(UInt16 obj)
        {
            _writer.Write(obj);
        }

        public void Append(UInt32 obj)
        {
            _writer.Write(obj);
        }

        public void Append(UInt64 obj)
        {
            _writer.Write(obj);
        }

        public void Append(SByte obj)
        {
            _writer.Write(obj);
        }
        #endregion

        /// <summary>
        /// MemoryStream.ToArray copies the whole content whatever the stream position is, so an
        /// earlier ToStream rewind does not shorten the result.
        /// </summary>
        public byte[] ToBuffer()
        {
            // Without this flush, bytes still held in the BufferedStream's write buffer would be
            // missing from the returned array.
            _stream.Flush();
            return _memory.ToArray();
        }

        /// <summary>
        /// Returns the live stream rather than a copy. Reading it moves the shared position, and
        /// any later Append writes at whatever position the stream is left at.
        /// </summary>
        public Stream ToStream()
        {
            _stream.Position = 0;
            return _stream;
        }

        /// <summary>
        /// Decodes the entire buffer, length prefixes written by Append(string) included. Without
        /// an encoding, Encoding.Default is used, which is the system ANSI code page on .NET
        /// Framework and UTF-8 on .NET Core.
        /// </summary>
        public string ToString(Encoding encoding = null)
        {
            if (encoding != null)
            {
                return encoding.GetString(ToBuffer());
            }
            return Encoding.Default.GetString(ToBuffer());
        }

        /// <summary>
        /// The writer and the buffered stream are disposed before the memory stream they wrap.
        /// </summary>
        public void Dispose()
        {
            _writer?.Dispose();
            _stream?.Dispose();
            _memory?.Dispose();
        }
    }
}
