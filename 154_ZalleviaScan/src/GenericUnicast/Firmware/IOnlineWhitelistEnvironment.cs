/*
 * Holds one settable whitelist environment entry as three strings: key, match and value.
 */
namespace Zallevia.Scan.GenericUnicast.Firmware
{
    public interface IOnlineWhitelistEnvironment
    {
        string Key { get; set; }

        string Match { get; set; }

        string Value { get; set; }
    }
}
