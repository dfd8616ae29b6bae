using System.IO;
using System.Reflection;
using Zallevia.Data;

namespace Zallevia.Scan.Protocol.Multicast.CommandLayer
{
    /// <summary>
    /// The data of a command as bytes: an object that writes its own wire form (a public byte[] ToArray()) gives that,
    /// any other object is marshaled field by field (sequential layout), a byte array is taken as it is.
    /// </summary>
    public class MarshalingDataReader : DataReader
    {
        private readonly object data;

        public MarshalingDataReader(object data) : base(data == null ? string.Empty : data.GetType().Name)
        {
            this.data = data;
        }

        public override Stream CreateStream()
        {
            return new MemoryStream(ToBytes(), false);
        }

        private byte[] ToBytes()
        {
            if (data == null)
                return new byte[0];
            byte[] bytes = data as byte[];
            if (bytes != null)
                return bytes;
            MethodInfo toArray = data.GetType().GetMethod("ToArray", BindingFlags.Public | BindingFlags.Instance, null, System.Type.EmptyTypes, null);
            if (toArray != null && toArray.ReturnType == typeof(byte[]))
                return (byte[])toArray.Invoke(data, null);
            return Zallevia.Sys.Runtime.InteropServices.Marshal.ToByteArray(data);
        }
    }
}
