/*
 * Decompresses a buffer of a 12-byte header plus an LZ payload through a native library that the
 * static constructor loads from an architecture subfolder beside the assembly. Header bytes 8–11
 * size an unmanaged output buffer. The native call fills that buffer and reports the real length,
 * which is copied into a managed array, and the buffer is freed on every path.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

namespace Zallevia.LzCompression
{
    public static class LzCompression
    {
        private const string LibName = "LzCompression.dll";

        [DllImport("kernel32.dll")]
        private static extern IntPtr LoadLibrary(string dllToLoad);

        static LzCompression()
        {
            // CodeBase is a URI, so LocalPath turns it into a file path whose directory holds the
            // AMD64 and x86 subfolders.
            var uri = new Uri(typeof(LzCompression).Assembly.CodeBase);
            var path = uri.LocalPath;
            var libPath = System.IO.Path.GetDirectoryName(path);
            // Eight-byte pointers mean a 64-bit process, which must load the AMD64 build.
            var arch = (IntPtr.Size == 8) ? "\\AMD64\\" : "\\x86\\";
            string fullPath = libPath + arch + LibName;
            // Loading by full path first lets the later name-only import resolve to this already
            // loaded module.
            LoadLibrary(fullPath);
        }

        [DllImport(LibName)]
        static extern int DecompressLZFile([In] byte[] inBuffer, IntPtr outBuffer, uint inBufferLength,
            ref uint outBufferMaxLength, StringBuilder msg);

        // Name the caller (121 ReadApddWorkflow) uses, as in part 100.
        public static byte[] DecompressLzX86(byte[] lzCompressedBytes) => DecompressLz(lzCompressedBytes);

        public static byte[] DecompressLz(byte[] lzCompressedBytes)
        {
            var decompressedBytes = new byte[0];

            // Inputs of 12 bytes or fewer are rejected, since the header alone takes 12.
            if (!(lzCompressedBytes.Length > 12))
                throw new LzCompressionException(LzCompressionError.FileInvalid);

            var sizeBytes = new byte[4]; // 32-bit target size
            Array.Copy(lzCompressedBytes, 8, sizeBytes, 0, 4);

            // The size is stored big-endian, so on a little-endian host the bytes 00 00 01 00 are
            // reversed and read as 256.
            sizeBytes = sizeBytes.Reverse().ToArray();
            var maxOutLength = BitConverter.ToUInt32(sizeBytes, 0);
            if (maxOutLength > int.MaxValue)
                throw new LzCompressionException(LzCompressionError.FileTooLarge);
            var bufferLength = maxOutLength;
            var outputBuffer = IntPtr.Zero;
            var msg = new StringBuilder(256);

            try
            {
                outputBuffer = Marshal.AllocHGlobal((int)maxOutLength);
            }
            catch (OutOfMemoryException oomException)
            {
                throw new LzCompressionException(LzCompressionError.FileTooLarge, oomException.ToString());
            }

            var fileLength = (uint)lzCompressedBytes.Length;
            var inputLength = fileLength - 12;
            var inBuffer = new byte[inputLength];
            Array.Copy(lzCompressedBytes, 12, inBuffer, 0, fileLength - 12);

            try
            {
                // maxOutLength goes in as the buffer capacity and comes back as the size actually
                // written.
                var result = DecompressLZFile(inBuffer, outputBuffer, inputLength, ref maxOutLength, msg);
                if (result != 0)
                    throw new LzCompressionException(LzCompressionError.DecompressionFailed, $"Decompression failed. {msg}");
                if (maxOutLength > bufferLength)
                    throw new LzCompressionException(LzCompressionError.DecompressionFailed, "Decompressed size exceeds the output buffer.");

                decompressedBytes = new byte[maxOutLength];
                Marshal.Copy(outputBuffer, decompressedBytes, 0, (int)maxOutLength);
            }
            catch (LzCompressionException)
            {
                // Rethrowing keeps the specific error instead of wrapping it as UnhandledError
                // below.
                throw;
            }
            catch (Exception e)
            {
                throw new LzCompressionException(LzCompressionError.UnhandledError, e.ToString());
            }
            finally
            {
                // Free the unmanaged memory.
                Marshal.FreeHGlobal(outputBuffer);
            }

            return decompressedBytes;
        }
    }
}
