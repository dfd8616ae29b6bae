using System;
using System.ComponentModel;
using System.IO;
using System.Runtime.InteropServices;

using _3S.CoDeSys.PInvoke;

namespace _3S.CoDeSys.Utilities
{
    /// <summary>
    /// Path normalisation and error mapping shared by <see cref="LongPathFile"/> and
    /// <see cref="LongPathDirectory"/>: the system calls get the full path with the long path
    /// prefix, and a failed call becomes the exception System.IO would throw.
    /// </summary>
    internal static class LongPathUtils
    {
        private const string LongPathPrefix = @"\\?\";
        private const string LongUncPrefix = @"\\?\UNC\";

        /// <summary>
        /// The full path of <paramref name="stPath"/> with the long path prefix.
        /// </summary>
        internal static string NormalizeLongPath(string stPath, string stParameterName)
        {
            if (stPath == null)
                throw new ArgumentNullException(stParameterName);
            if (stPath.Trim().Length == 0)
                throw new ArgumentException("The path is empty.", stParameterName);
            if (stPath.StartsWith(LongPathPrefix))
                return stPath;

            // Both separators count, as in the system calls; on Unix '\' becomes '/'.
            string stFullPath = Path.GetFullPath(stPath.Replace('\\', Path.DirectorySeparatorChar));
            if (stFullPath.StartsWith(@"\\"))
                return LongUncPrefix + stFullPath.Substring(2);
            return LongPathPrefix + stFullPath;
        }

        /// <summary>
        /// The path without the long path prefix.
        /// </summary>
        internal static string RemoveLongPathPrefix(string stNormalizedPath)
        {
            if (stNormalizedPath.StartsWith(LongUncPrefix))
                return @"\\" + stNormalizedPath.Substring(LongUncPrefix.Length);
            if (stNormalizedPath.StartsWith(LongPathPrefix))
                return stNormalizedPath.Substring(LongPathPrefix.Length);
            return stNormalizedPath;
        }

        /// <summary>
        /// A missing search pattern matches everything.
        /// </summary>
        internal static string NormalizeSearchPattern(string stSearchPattern)
        {
            if (string.IsNullOrEmpty(stSearchPattern) || stSearchPattern == ".")
                return "*";
            return stSearchPattern;
        }

        /// <summary>
        /// Whether a file or directory exists at the path, and which of the two it is.
        /// </summary>
        internal static bool ExistsEntry(string stPath, out bool isDirectory)
        {
            isDirectory = false;
            if (string.IsNullOrEmpty(stPath))
                return false;
            string stNormalizedPath;
            try
            {
                stNormalizedPath = NormalizeLongPath(stPath, "path");
            }
            catch (ArgumentException)
            {
                return false;
            }
            FileAttributes attributes = Kernel32.GetFileAttributes(stNormalizedPath);
            if (unchecked((int)attributes) == -1)
                return false;
            isDirectory = attributes.HasFlag(FileAttributes.Directory);
            return true;
        }

        /// <summary>
        /// The attributes of a directory; 0 when the path is one, else the Win32 error.
        /// </summary>
        internal static int TryGetDirectoryAttributes(string stNormalizedPath, out FileAttributes attributes)
        {
            attributes = Kernel32.GetFileAttributes(stNormalizedPath);
            if (unchecked((int)attributes) == -1)
                return Marshal.GetLastWin32Error();
            if (!attributes.HasFlag(FileAttributes.Directory))
                return (int)Kernel32Error.PATH_NOT_FOUND;
            return 0;
        }

        /// <summary>
        /// Clears the read-only attribute of a file or directory.
        /// </summary>
        internal static void SetReadWrite(string stPath, string stNormalizedPath)
        {
            FileAttributes attributes = Kernel32.GetFileAttributes(stNormalizedPath);
            if (unchecked((int)attributes) == -1)
                throw CreateExceptionFromGetLastWin32Error(stPath);
            if (attributes.HasFlag(FileAttributes.ReadOnly)
                && !Kernel32.SetFileAttributes(stNormalizedPath, attributes & ~FileAttributes.ReadOnly))
                throw CreateExceptionFromGetLastWin32Error(stPath);
        }

        /// <summary>
        /// The access rights of the file system call for a <see cref="FileAccess"/>.
        /// </summary>
        internal static FileAccessFlags ToWin32Flags(FileAccess access)
        {
            FileAccessFlags flags = 0;
            if ((access & FileAccess.Read) != 0)
                flags |= FileAccessFlags.GENERIC_READ;
            if ((access & FileAccess.Write) != 0)
                flags |= FileAccessFlags.GENERIC_WRITE;
            return flags;
        }

        internal static Exception CreateExceptionFromGetLastWin32Error(string stPath)
        {
            return CreateException(Marshal.GetLastWin32Error(), stPath);
        }

        internal static Exception CreateException(Kernel32Error error, string stPath)
        {
            return CreateException((int)error, stPath);
        }

        /// <summary>
        /// The exception System.IO throws for a Win32 error.
        /// </summary>
        internal static Exception CreateException(int errorCode, string stPath)
        {
            string stMessage = new Win32Exception(errorCode).Message + " (" + stPath + ")";
            switch ((Kernel32Error)errorCode)
            {
                case Kernel32Error.FILE_NOT_FOUND:
                    return new FileNotFoundException(stMessage, stPath);
                case Kernel32Error.PATH_NOT_FOUND:
                    return new DirectoryNotFoundException(stMessage);
                case Kernel32Error.ACCESS_DENIED:
                    return new UnauthorizedAccessException(stMessage);
                case Kernel32Error.INVALID_PARAMETER:
                    return new ArgumentException(stMessage);
                default:
                    return new IOException(stMessage, unchecked((int)0x80070000) | errorCode);
            }
        }
    }
}
