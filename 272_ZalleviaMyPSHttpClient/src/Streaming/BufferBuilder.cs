using System;
using System.IO;
using System.Text;

namespace Zallevia.MyPS.HttpClient.Streaming
{

    /// <summary>
    /// Provides in memory buffer with binary writing capabilities.
    /// </summary>
    public class BufferBuilder : IDisposable
    {
        /// <summary>
        /// Initializes new instance of <see cref="BufferBuilder"/>
        /// </summary>
        public BufferBuilder()
        {
            // All writes go through the BinaryWriter into the BufferedStream and then into the
            // MemoryStream; reads must flush the middle layer first.
            ms = new MemoryStream();
            bs = new BufferedStream( ms );
            writer = new BinaryWriter( this.bs );
        }

        /// <summary>
        /// Gets count of bytes in underlying <see cref="BufferedStream"/> buffer
        /// </summary>
        public Int64 Length
        {
            get
            {
                // Length of the BufferedStream, which counts bytes still held in its buffer as
                // well as those written to memory.
                return bs.Length;
            }
        }

        /// <summary>
        /// Writes new boolean value to buffer.
        /// </summary>
        /// <param name="obj">Value to write.</param>
        public void Append( bool obj )
        {
            this.writer.Write( obj );
        }

        /// <summary>
        /// Writes new byte value to buffer.
        /// </summary>
        /// <param name="obj">Value to write.</param>
        public void Append( byte obj )
        {
            this.writer.Write( obj );
        }

        /// <summary>
        ///  Writes new short integer value to buffer.
        /// </summary>
        /// <param name="obj">Value to write.</param>
        public void Append( short obj )
        {
            this.writer.Write( obj );
        }


        /// <summary>
        /// Writes new integer value to buffer.
        /// </summary>
        /// <param name="obj">Value to write.</param>
        public void Append( int obj )
        {
            this.writer.Write( obj );
        }

        /// <summary>
        /// Writes new long integer value to buffer.
        /// </summary>
        /// <param name="obj">Value to write.</param>
        public void Append( long obj )
        {
            this.writer.Write( obj );
        }

        /// <summary>
        /// Writes new single float value to buffer.
        /// </summary>
        /// <param name="obj">Value to write.</param>
        public void Append( float obj )
        {
            this.writer.Write( obj );
        }

        /// <summary>
        /// Writes new double float value to buffer.
        /// </summary>
        /// <param name="obj">Value to write.</param>
        public void Append( double obj )
        {
            this.writer.Write( obj );
        }

        /// <summary>
        /// Writes new char value to buffer.
        /// </summary>
        /// <param name="obj">Value to write.</param>
        public void Append( char obj )
        {
            this.writer.Write( obj );
        }

        /// <summary>
        /// Writes new string value to buffer.
        /// </summary>
        /// <param name="obj">Value to write.</param>
        public void Append( string obj )
        {
            // BinaryWriter writes a length prefix before the string, so this is not plain text
            // when read back through ToString.
            this.writer.Write( obj );
        }

        /// <summary>
        /// Writes new array of byte to buffer.
        /// </summary>
        /// <param name="obj">Value to write.</param>
        public void Append( byte[] obj )
        {
            this.writer.Write( obj );
        }

        /// <summary>
        /// Writes new array of byte to buffer.
        /// </summary>
        /// <param name="obj">Value to write.</param>
        /// <param name="offset">The index of the first element of buffer to read. </param>
        /// <param name="count">The maximum number of bytes to write. </param>
        public void Append(byte[] obj, int offset, int count)
        {
            this.writer.Write(obj, offset, count);
        }

        /// <summary>
        /// Writes new array of characters to buffer.
        /// </summary>
        /// <param name="obj">Value to write.</param>
        public void Append( char[] obj )
        {
            // Characters are encoded with the writer's default UTF-8 encoding, so the byte count
            // can exceed the character count.
            this.writer.Write( obj );
        }

        /// <summary>
        /// Writes new array of byte to buffer.
        /// </summary>
        /// <param name="obj">Value to write.</param>
        /// <param name="offset">The starting point in buffer at which to begin writing. </param>
        /// <param name="count">The number of characters to write. </param>
        public void Append( char[] obj, int offset, int count )
        {
            this.writer.Write( obj, offset, count );
        }

        /// <summary>
        /// Writes new unsigned short bit integer value to buffer.
        /// </summary>
        /// <param name="obj">Value to write.</param>
        public void Append( UInt16 obj )
        {
            this.writer.Write( obj );
        }

        /// <summary>
        /// Writes new unsigned integer value to buffer.
        /// </summary>
        /// <param name="obj">Value to write.</param>
        public void Append( UInt32 obj )
        {
            this.writer.Write( obj);
        }

        /// <summary>
        /// Writes new unsigned long bit integer value to buffer.
        /// </summary>
        /// <param name="obj">Value to write.</param>
        public void Append( UInt64 obj )
        {
            this.writer.Write( obj );
        }

        /// <summary>
        /// Writes new signed byte bit integer value to buffer.
        /// </summary>
        /// <param name="obj">Value to write.</param>
        public void Append( sbyte obj )
        {
            this.writer.Write( obj );
        }

        /// <summary>
        /// Gets raw buffer containing with all appended information.
        /// </summary>
        /// <returns>Byte array of binary data.</returns>
        public byte[] ToBuffer()
        {
            // The flush is needed so bytes still held by the BufferedStream appear in the array;
            // ToArray copies the whole stream whatever its Position.
            bs.Flush();
            long position = ms.Position;
            ms.Position = 0;
            byte[] result = ms.ToArray();
            ms.Position = position;
            return result;
        }

        /// <summary>
        /// Gets raw buffer containing with all appended information.
        /// </summary>
        /// <returns>Byte array of binary data.</returns>
        public Stream ToStream()
        {
            // Gives out the inner stream itself rather than a copy; a caller that disposes it
            // breaks further appends.
            bs.Position = 0;
            return bs;
        }

        /// <summary>
        /// Converts the binary buffer to string.
        /// </summary>
        /// <param name="encoding">Encoding to use for conversion.</param>
        /// <returns>String representation of buffer.</returns>
        public string ToString( Encoding encoding = null )
        {
            // With no encoding the system default code page is used, so the result depends on the
            // machine.
            return encoding != null
                ? encoding.GetString(ToBuffer())
                : Encoding.Default.GetString( ToBuffer() );
        }

        /// <summary>
        /// Clean-Up the resources used by this class.
        /// </summary>
        public void Dispose()
        {
            // Disposed from outer to inner, so the writer and the buffer flush before the memory
            // stream closes.
            writer?.Dispose();
            bs?.Dispose();
            ms?.Dispose();
        }
        #region Privates
        private readonly MemoryStream ms;
        private readonly BufferedStream bs;
        private readonly BinaryWriter writer;
        #endregion
    }
}
