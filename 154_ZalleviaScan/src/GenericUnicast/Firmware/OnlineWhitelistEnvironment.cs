using Zallevia.Data;

namespace Zallevia.Scan.GenericUnicast.Firmware
{
    /// <summary>
    /// One whitelist entry: when the device property named by Key equals Match, Value names the
    /// firmware file to use.
    /// </summary>
    public class OnlineWhitelistEnvironment : IOnlineWhitelistEnvironment
    {
        /// <summary>
        /// Gets or sets the key of the whitelist value.
        /// </summary>
        public string Key { get; set; }

        /// <summary>
        /// Gets or sets the value which must match with the current device property value.
        /// </summary>
        public string Match { get; set; }

        /// <summary>
        /// Gets or sets the firmware file name of the online update.
        /// </summary>
        public string Value { get; set; }
    }
}
