/*
 * Converts between streams and byte arrays. ToBytes reads from the current position but asks for
 * the whole stream's length, so Reset first to get all content.
 */
using System.IO;
using System.Text;

namespace Zallevia.Common.ExtensionMethods
{
    public static class StreamExtensions
    {
        public static byte[] ToBytes(this Stream stream)
        {
            byte[] bytes;
            // The reader leaves the passed-in stream open when it is disposed.
            using (var br = new BinaryReader(stream, Encoding.UTF8, true))
            {
                bytes = br.ReadBytes(stream.GetLength());
            }
            return bytes;
        }

        public static Stream ToStream(this byte[] bytes)
        {
            var stream = new MemoryStream();
            stream.Write(bytes, 0, bytes.Length);
            // The position is left at the end after writing, so call Reset before reading.
            return stream;
        }

        public static MemoryStream ToMemoryStream(this Stream stream)
        {
            // Only an exact MemoryStream is returned as the same instance with its position kept;
            // subclasses and other streams are copied.
            if (stream.GetType() == typeof(MemoryStream))
                return stream as MemoryStream;

            return new MemoryStream(stream.ToBytes());
        }

        public static int GetLength(this Stream stream)
        {
            return (int)stream.Length;
        }

        public static void Reset(this Stream stream)
        {
            stream.Position = 0;
        }
    }
}
