using Arp.Base.Rsc.Commons.Services;

namespace Arp.Services.Testing.Services.Internal
{
    /// <summary>
    /// Test discovery result object.
    /// </summary>
    public struct TestDiscoveryResult
    {
        /// <summary>
        /// Test function name.
        /// </summary>
        [MaxStringSizeAttribute(512)]
        public string TestName;

        /// <summary>
        /// Firmware build version which is used to build the tests.
        /// </summary>
        [MaxStringSizeAttribute(64)]
        public string BuildVersion;

        /// <summary>
        /// Test module name which refers to the library name.
        /// </summary>
        [MaxStringSizeAttribute(256)]
        public string TestModule;
    }
}
