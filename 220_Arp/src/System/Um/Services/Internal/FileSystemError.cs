/*
 * File operation result codes; None is zero, the enum's default value.
 */
namespace Arp.System.Um.Services.Internal
{
    public enum FileSystemError
    {
        None,
        Unknown,
        InvalidPath,
        NotExist,
        AlreadyExists,
        AccessDenied,
        OutOfSpace
    }
}
