using System;
using System.Linq;

namespace Zallevia.Smi.Data
{
    /// <summary>
    /// An SMI variable data container. It contains an VarAddress and provides
    /// data bytes for that VarAddress.
    /// </summary>
    [Serializable]
    public class VarObject
    {
        private byte[] _data;

        public VarObject()
        {

        }

        public VarObject(VarAddress address, byte[] data)
        {
            Address = address;
            Data = data;
        }

        public VarAddress Address { get; set; }

        public byte[] Data
        {
            // Null is replaced by an empty array and stored, so Data never returns null.
            get => _data ?? (_data = Array.Empty<byte>());
            set => _data = value;
        }

        public override string ToString()
        {
            return $"{Address} ({Data.Length} bytes): {string.Join(", ", Data.Select(d => string.Format("{0:X2}", d)).ToArray())}";
        }
    }
}
