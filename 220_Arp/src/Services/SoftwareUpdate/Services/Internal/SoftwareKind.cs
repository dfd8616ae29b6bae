using Arp.Base.Rsc.Commons.Services;

namespace Arp.Services.SoftwareUpdate.Services.Internal
{
    /// <summary>
    /// Kind of the software component.
    /// </summary>
    [Ignore]
    public enum SoftwareKind : int
    {
        /// <summary>
        /// The type is not known.
        /// </summary>
        None = 0,

        /// <summary>
        /// The type is described by a configuration file.
        /// </summary>
        Configuration,

        /// <summary>
        /// The type is described by a PLCnext Engineer project file (must be installed/built by PLCnext Engineer).
        /// </summary>
        PlcNextEngineerProject
    }
}
