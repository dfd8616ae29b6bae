/*
 * Copies a data stream into a private buffer, rewinds the buffer to the start and wraps it in a
 * StreamDataReader, passing DisposeStream as the way to dispose the copy.
 */
using System;
using System.IO;

using Zallevia.Data;
using Zallevia.ToolSuite.SDK;

namespace Zallevia.DeviceServices.DeviceFunctions
{
    public static class DataLoader
    {
        public static DataReader Load(Stream dataStream, string name)
        {
            Stream memoryCopy;
            
            // Seekable streams under 20,000,000 bytes are copied to memory in 131072-byte
            // segments. Non-seekable streams, whose Length is never read thanks to the
            // short-circuit, and larger streams go to a temp file.
            if (dataStream.CanSeek && dataStream.Length < 20000000)
            {
                memoryCopy = new SegmentedMemoryStream(dataStream.Length, 131072);
            }
            else
            {
                memoryCopy = new TempFileStream("Fw_", false);
            }

            try
            {
                if (dataStream.CanSeek)
                {
                    dataStream.Seek(0, SeekOrigin.Begin);
                }
                dataStream.CopyTo(memoryCopy, 131072);
                memoryCopy.Position = 0;
            }
            catch
            {
                // On a failed copy the buffer never reaches a caller, so it is freed here before
                // the exception is rethrown.
                memoryCopy.Dispose();
                throw;
            }

            return new StreamDataReader(memoryCopy, name, DisposeStream);
        }

        private static void DisposeStream(Stream s)
        {
            s.Dispose();
        }
    }
}
