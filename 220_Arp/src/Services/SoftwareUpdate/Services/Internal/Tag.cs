using Arp.Base.Rsc.Commons.Services;

namespace Arp.Services.SoftwareUpdate.Services.Internal
{
    /// <summary>
    /// Represents a key/value pair of meta data of an update.
    /// </summary>
    public struct Tag
    {
        /// <summary>
        /// Tag key.
        /// </summary>
        [MaxStringSizeAttribute(512)]
        public string Key;

        /// <summary>
        /// Tag value.
        /// </summary>
        [MaxStringSizeAttribute(512)]
        public string Value;
    }
}
