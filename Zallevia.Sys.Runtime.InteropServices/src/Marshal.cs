// Conversion between byte arrays and sequential-layout objects (159: CommandData, DataObjectContainer).
using System;
using System.Runtime.InteropServices;

namespace Zallevia.Sys.Runtime.InteropServices
{
    public static class Marshal
    {
        /// <summary>
        /// Builds an object of a sequential-layout type from its native bytes; missing trailing bytes read as zero.
        /// </summary>
        public static object ToObject(byte[] data, Type type)
        {
            var size = System.Runtime.InteropServices.Marshal.SizeOf(type);
            var buffer = new byte[size];
            Array.Copy(data, buffer, Math.Min(size, data.Length));
            var handle = GCHandle.Alloc(buffer, GCHandleType.Pinned);
            try
            {
                return System.Runtime.InteropServices.Marshal.PtrToStructure(handle.AddrOfPinnedObject(), type);
            }
            finally
            {
                handle.Free();
            }
        }

        public static byte[] ToByteArray(object value)
        {
            var size = System.Runtime.InteropServices.Marshal.SizeOf(value.GetType());
            var buffer = new byte[size];
            var handle = GCHandle.Alloc(buffer, GCHandleType.Pinned);
            try
            {
                System.Runtime.InteropServices.Marshal.StructureToPtr(value, handle.AddrOfPinnedObject(), false);
            }
            finally
            {
                handle.Free();
            }
            return buffer;
        }

        public static int SizeOf(Type type)
        {
            return System.Runtime.InteropServices.Marshal.SizeOf(type);
        }
    }
}
