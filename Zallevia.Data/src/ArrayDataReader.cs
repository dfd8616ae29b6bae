// 154's generic multicast scan handler and backup service send byte buffers as DataReader.
using System;
using System.IO;

namespace Zallevia.Data
{
    /// <summary>
    /// Data held in a byte array; each CreateStream gives a read-only stream over it.
    /// </summary>
    public class ArrayDataReader : DataReader
    {
        private readonly byte[] _data;

        public ArrayDataReader(byte[] data, string name = "")
            : base(name)
        {
            _data = data ?? throw new ArgumentNullException(nameof(data));
        }

        public override Stream CreateStream()
        {
            return new MemoryStream(_data, false);
        }
    }
}
