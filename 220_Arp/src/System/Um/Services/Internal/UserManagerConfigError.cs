/*
 * Byte-backed result codes returned by the user manager configuration service; None, zero, is the
 * default.
 */
namespace Arp.System.Um.Services.Internal
{
    public enum UserManagerConfigError : byte
    {
        None,
        Unknown,
        ParseError,
        InvalidPathError,
        SavingError,
        Unavailable,
        InvalidConfigError,
        InvalidRequestError,
        ConfigLoadError
    }
}
