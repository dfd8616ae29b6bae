/*
 * Result codes for file operations. FileService produces them by casting the station's result
 * codes by numeric value, so each member's number decides which reply it stands for.
 */
namespace ControlInterface
{
    public enum FileServiceResult : int
    {
        OK = 0,
        NOK = -1,
        ReadOnly = -2,
        FileTooLarge = -3,
        FileNotFound = -4,
        FileAlreadyOpen = -5,
        NoAccessRights = -11,
        InvalidUser = -12,
        Eof = -13,
        FileNotOpen = -14,
        IsDirectory = -15,
        DiskFull = -16,
        FileExists = -17,
        DirExitsts = -18,
        DirNotFound = -19,
        DirNotEmpty = -20,
    }
}
