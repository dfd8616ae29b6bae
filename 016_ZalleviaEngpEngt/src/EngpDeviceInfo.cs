using Zallevia.Engp.Parser.Interface;

namespace Zallevia.Engp.Engt
{
    /// <summary>
    /// Detailed info on the device side engp capabilities.
    /// </summary>
    public class EngpDeviceInfo
    {
        /// <summary>
        /// A method id list, a protocol version and a buffer size; the provider fills these in and
        /// may change them after the device is created.
        /// </summary>
        public uint[] SupportedMethods { get; set; }

        public EngpVersion SupportedEngpVersion { get; set; }

        public uint SupportedBufferSize { get; set; }
    }
}
