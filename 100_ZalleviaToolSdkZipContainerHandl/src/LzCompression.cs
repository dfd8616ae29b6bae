/*
 * Decompresses an LZ buffer by calling a native x86 library function. The input starts with a
 * 12-byte header whose bytes 8 to 11 give the uncompressed size. That size is used to allocate an
 * unmanaged output buffer, and the bytes after the header are passed to the native call. The
 * result is copied into a managed array and the unmanaged buffer is freed. Every failure reaches
 * the caller as an LzCompressionException.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

namespace Zallevia.Tool.Sdk.ZipContainerHandler
{
    internal static class LzCompression
    {
        private const string LibNameX86 = "LzCompressionX86.dll";
        private const string LibNameX64 = "LzCompressionX64.dll";

        /// <summary>
        /// Length of the header that precedes the compressed data (12 bytes).
        /// Bytes 8 to 11 hold the uncompressed length (big endian).
        /// </summary>
        private const uint CompressedBytesHeaderLength = 12u;

        [DllImport(LibNameX86, EntryPoint = "DecompressLZFile")]
        private static extern int DecompressLZFile([In] byte[] inBuffer,
            IntPtr outBuffer,
            uint inBufferLength,
            ref uint outBufferMaxLength,
            StringBuilder msg);

        public static byte[] DecompressLzX86(byte[] lzCompressedBytes) =>
            DecompressLz(lzCompressedBytes, false);

        /// <summary>
        /// Decompresses LZ compressed bytes.
        /// </summary>
        /// <exception cref="LzCompressionException"></exception>
        /// <param name="lzCompressedBytes">LZ compressed bytes to decompress.</param>
        /// <param name="useX64">X64 platform flag.</param>
        /// <returns>Decompressed bytes.</returns>
        private static byte[] DecompressLz(byte[] lzCompressedBytes, bool useX64)
        {
            // The only caller passes false, so in practice this guard never fires.
            if (useX64)
                throw new NotSupportedException("X64 not supported yet.");

            var decompressedBytes = new byte[0];

            // Minimum required header length is 12 bytes.
            if (lzCompressedBytes.Length <= CompressedBytesHeaderLength)
                throw new LzCompressionException(LzCompressionError.FileInvalid);

            // Read the uncompressed length from the header and allocate the output buffer.
            byte[] bufferBytes = new byte[4];
            Array.Copy(lzCompressedBytes, 8, bufferBytes, 0, 4);
            // Reversing the bytes and then reading them with BitConverter (little endian on x86)
            // gives a big-endian read; for example, header bytes 00 00 01 00 give a length of 256.
            bufferBytes = bufferBytes.Reverse().ToArray();
            uint bufferLength = BitConverter.ToUInt32(bufferBytes, 0);
            var msg = new StringBuilder(256);

            IntPtr outBuffer = IntPtr.Zero;
            try
            {
                // If the allocation fails for lack of memory, it is reported as FileTooLarge.
                outBuffer = Marshal.AllocHGlobal((int)bufferLength);
            }
            catch (OutOfMemoryException ex)
            {
                throw new LzCompressionException(LzCompressionError.FileTooLarge, ex.ToString());
            }

            uint inBufferLength = (uint)lzCompressedBytes.Length;
            // Data to decompress is compressed bytes minus the header.
            uint dataLz = inBufferLength - CompressedBytesHeaderLength;
            var dataToDecompress = new byte[dataLz];
            // Copies everything after the 12-byte header, so the native call sees only the
            // compressed payload.
            Array.Copy(lzCompressedBytes, CompressedBytesHeaderLength, dataToDecompress, 0,
                inBufferLength - CompressedBytesHeaderLength);

            try
            {
                int result;
                if (useX64)
                {
                }
                else
                {
                    // bufferLength goes in as the capacity of the output buffer, and the value the
                    // call leaves in it sets how many bytes are copied out below.
                    result = DecompressLZFile(dataToDecompress, outBuffer, dataLz, ref bufferLength, msg);

                    // A non-zero result is treated as failure, and the native message text is
                    // attached to the exception.
                    if (result != 0)
                    {
                        throw new LzCompressionException(LzCompressionError.FileTooLarge,
                            $"Decompression failed. {msg}");
                    }
                }

                decompressedBytes = new byte[bufferLength];
                Marshal.Copy(outBuffer, decompressedBytes, 0, (int)bufferLength);
            }
            catch (LzCompressionException)
            {
                // Rethrowing here stops the catch below from rewrapping an existing
                // LzCompressionException as UnhandledError.
                throw;
            }
            catch (Exception ex)
            {
                throw new LzCompressionException(LzCompressionError.UnhandledError, ex.ToString());
            }
            finally
            {
                // Runs on success and on every exception after allocation, so the unmanaged buffer
                // is always released.
                Marshal.FreeHGlobal(outBuffer);
            }

            return decompressedBytes;
        }
    }
}
