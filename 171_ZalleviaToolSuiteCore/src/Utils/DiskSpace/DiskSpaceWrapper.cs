using System;
using System.IO;

namespace Zallevia.ToolSuite.Core.Utils.DiskSpace
{
    /// <summary>
    /// The free space of a drive (the update manager checks the room an update needs).
    /// </summary>
    public interface IDiskSpaceWrapper
    {
        /// <summary>The free, total and total free bytes of the drive that holds the folder; false when it can't be read.</summary>
        bool GetDiskFreeSpace(string folderName, out ulong freeBytesAvailable, out ulong totalNumberOfBytes, out ulong totalNumberOfFreeBytes);
    }

    /// <summary>
    /// Reads the drive's space through DriveInfo.
    /// </summary>
    public class DiskSpaceWrapper : IDiskSpaceWrapper
    {
        public bool GetDiskFreeSpace(string folderName, out ulong freeBytesAvailable, out ulong totalNumberOfBytes, out ulong totalNumberOfFreeBytes)
        {
            freeBytesAvailable = totalNumberOfBytes = totalNumberOfFreeBytes = 0;
            try
            {
                var drive = new DriveInfo(Path.GetPathRoot(Path.GetFullPath(folderName.Replace('\\', Path.DirectorySeparatorChar))));
                freeBytesAvailable = (ulong)drive.AvailableFreeSpace;
                totalNumberOfBytes = (ulong)drive.TotalSize;
                totalNumberOfFreeBytes = (ulong)drive.TotalFreeSpace;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
