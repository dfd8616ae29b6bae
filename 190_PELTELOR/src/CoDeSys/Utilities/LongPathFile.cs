using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;
using System.Security.Principal;

using Microsoft.Win32.SafeHandles;

using _3S.CoDeSys.PInvoke;

namespace _3S.CoDeSys.Utilities
{
    /// <summary>
    /// Provides methods for creating, copying, deleting, moving, and opening files.
    /// Every method accepts both normal and long path names.
    /// </summary>
    public static class LongPathFile
    {
        /// <summary>
        ///  Gets attributes from the specified file.
        /// </summary>
        public static FileAttributes  GetAttributes(string stFile)
        {
            // The path is normalized to long form so GetFileAttributes accepts paths past the
            // usual limit.
            string stPath = LongPathUtils.NormalizeLongPath(stFile, "path");
            FileAttributes dwAttributes = Kernel32.GetFileAttributes(stPath);
            // INVALID_FILE_ATTRIBUTES is all bits set, which reads as -1 when cast to int.
            if (  unchecked((int) dwAttributes) == -1 )
                throw LongPathUtils.CreateExceptionFromGetLastWin32Error(stFile);

            return dwAttributes;
        }

        /// <summary>
        /// Sets attributes from the specified file.
        /// </summary>
        public static void SetAttributes(string stFile, FileAttributes attributes)
        {
            // SetFileAttributes receives the normalized long path; stFile is kept only for the
            // error.
            String path = LongPathUtils.NormalizeLongPath(stFile, "path");
            if ( !Kernel32.SetFileAttributes( path, attributes ) )
            { 
                int errorCode = Marshal.GetLastWin32Error();
                // An invalid parameter here means the attribute combination was rejected, so the
                // attributes are named in the message.
                if ( errorCode == (int)Kernel32Error.INVALID_PARAMETER )
                    throw new ArgumentException("Invalid File Attributes: " + attributes);
                throw LongPathUtils.CreateException(errorCode, stFile);
            }
        }

        /// <summary>
        /// Checks if specified file exists.
        /// </summary>
        public static bool Exists(string stFilePath)
        {
            bool isDirectory;
            // ExistsEntry reports directories too, so a directory at this path counts as no file.
            if (  LongPathUtils.ExistsEntry(stFilePath, out isDirectory) )
            {
                // The cross-check against File.Exists only runs for short paths, which File can
                // handle.
                System.Diagnostics.Debug.Assert(stFilePath.Length > 256 ||
                    File.Exists(stFilePath) == !isDirectory);
                return !isDirectory;
            }
            else
            {
                System.Diagnostics.Debug.Assert(stFilePath.Length > 256 || 
                    !File.Exists(stFilePath));
                return false;
            }
        }

        /// <summary>
        /// Removes a file.
        /// </summary>
        /// <param name="stFilePath">path to the file.</param>
        /// <param name="bChangePermissions">set to true to remove write protection.</param>
        /// <param name="bIgnoreNonExisting">
        /// set to true, if a FileNotFoundException should not be raised when the
        /// directory does not exist.
        /// </param>
        public static void Delete(string stFilePath, bool bChangePermissions = false, bool bIgnoreNonExisting = false)
        {
            // With bIgnoreNonExisting a missing file returns quietly; any other failure still
            // throws.
            if ( bIgnoreNonExisting && !Exists(stFilePath) )
                return;

            string stLongPath = LongPathUtils.NormalizeLongPath(stFilePath, "path");
            // Both forms are passed: the original for messages, the long form for the system call.
            if ( bChangePermissions )
                LongPathUtils.SetReadWrite(stFilePath, stLongPath);

            if ( !Kernel32.DeleteFile(stLongPath) )
            {
                throw LongPathUtils.CreateExceptionFromGetLastWin32Error("path");
            }
        }

        /// <summary>
        /// Try hard to remove a file, ignore failures.
        /// </summary>
        public static bool SafeDeleteFile(string stFile)
        {
            // A missing file already counts as deleted.
            if ( !Exists(stFile) )
                return true;

            try
            {
                // Read-only files are not unlocked, so they make this return false.
                Delete(stFile, false /*do not attempt SetReadWrite*/, false);
                return true;
            }
            catch ( Exception ex )
            {
                System.Diagnostics.Debug.WriteLine($"Exception while deleting {stFile}:"); //! No Strings.
                System.Diagnostics.Debug.WriteLine(ex);
                return false;
            }
        }

        /// <summary>
        /// Moves a file or a directory and its contents to a new location.
        /// </summary>
        public static void Move(string stSourcePath, string stDestPath)
        {
            string stSource = LongPathUtils.NormalizeLongPath(stSourcePath, "sourcePath");
            string stDest = LongPathUtils.NormalizeLongPath(stDestPath, "destinationPath");
            // MoveFile does not overwrite an existing destination; the call fails and throws
            // instead.
            if (!Kernel32.MoveFile(stSource, stDest))
            {
                throw LongPathUtils.CreateExceptionFromGetLastWin32Error("path");
            }
        }

        /// <summary>
        /// Copies a file.
        /// </summary>
        public static void Copy(string stSourcePath, string stDestPath, bool bOverwrite = false)
        {
            string stSource = LongPathUtils.NormalizeLongPath(stSourcePath, "sourcePath");
            string stDest = LongPathUtils.NormalizeLongPath(stDestPath, "destinationPath");

            // CopyFile takes a fail-if-exists flag, the opposite of bOverwrite.
            if (!Kernel32.CopyFile(stSource, stDest, !bOverwrite))
            {
                throw LongPathUtils.CreateExceptionFromGetLastWin32Error("path");
            }
        }

        /// <summary>
        /// Opens a <see cref="FileStream"/> on the specified path with read/write access.
        /// </summary>
        /// <param name="stPath">The file to open.</param>
        /// <param name="mode">A <see cref="FileMode"/> value that specifies whether a file is created
        /// if one does not exist, and determines whether the contents of existing files are
        /// retained or overwritten.</param>
        /// <exception cref="ArgumentException">
        /// <para><paramref name="stPath"/> is an empty string (""), contains only white space, or
        /// contains one or more invalid characters.</para>
        /// <para>-or-</para>
        /// <para><paramref name="stPath"/> refers to a non-file device, such as
        /// "con:", "com1:", "lpt1:", etc.</para>
        /// </exception>
        /// <exception cref="ArgumentNullException"><paramref name="stPath"/> is null.</exception>
        /// <exception cref="ArgumentOutOfRangeException"><paramref name="mode"/> contains
        /// an invalid value.</exception>
        /// <exception cref="FileNotFoundException">The file cannot be found, such as when
        /// <paramref name="mode"/> is FileMode.Truncate or FileMode.Open, and the file specified by
        /// <paramref name="stPath"/> does not exist. The file must already exist in these modes.</exception>
        /// <exception cref="IOException">An I/O error occurred, such as specifying FileMode.CreateNew
        /// when the file specified by <paramref name="stPath"/> already exists, -or- the stream has
        /// been closed.</exception>
        /// <exception cref="System.Security.SecurityException">The caller does not have the
        /// required permission.</exception>
        /// <exception cref="DirectoryNotFoundException">The specified path is invalid, such as being
        /// on an unmapped drive.</exception>
        /// <exception cref="UnauthorizedAccessException"><paramref name="mode"/> is CreateNew, Create,
        /// or Truncate and the file already
        /// exists but is read-only.</exception>
        /// <exception cref="PathTooLongException">The path exceeds the system-defined maximum length.
        /// For example, for a Windows-based platform, paths must be less than 248 characters, and file
        /// names must be less than 260 characters.</exception>
        /// <exception cref="NotSupportedException"><paramref name="stPath"/> refers to a non-file device,
        /// such as "con:", "com1:", "lpt1:", etc. in a non-NTFS environment.</exception>
        public static FileStream Open(string stPath, FileMode mode)
        {
            // Append allows only write access, so ReadWrite would be rejected for it.
            var dwAccessRights = mode == FileMode.Append ? 
                FileAccess.Write :
                FileAccess.ReadWrite;

            // No sharing: other openers fail while this stream is open.
            return Open(stPath, mode, dwAccessRights, FileShare.None, 0x400, FileOptions.None);
        }

        /// <summary>
        /// Opens a <see cref="FileStream"/> on the specified path.
        /// </summary>
        /// <param name="stPath">The file to open.</param>
        /// <param name="mode">A <see cref="FileMode"/> value that specifies whether a file is created
        /// if one does not exist, and determines whether the contents of existing files are retained
        /// or overwritten.</param>
        /// <param name="access">A <see cref="FileAccess"/> value that specifies the operations that
        /// can be performed on the file.</param>
        /// <exception cref="ArgumentException"><paramref name="stPath"/> is an empty string (""), contains
        /// only white space, or contains one or more invalid characters.-or-<paramref name="stPath"/>
        /// refers to a non-file device, such as "con:", "com1:",
        /// "lpt1:", etc.</exception>
        /// <exception cref="ArgumentNullException"><paramref name="stPath"/> is null.</exception>
        /// <exception cref="ArgumentOutOfRangeException"><paramref name="mode"/> contains an invalid
        /// value.</exception>
        /// <exception cref="FileNotFoundException">The file cannot be found, such as when <paramref name="mode"/>
        /// is FileMode.TruncateExisting or FileMode.Open, and the file specified by <paramref name="stPath"/>
        /// does not exist. The file must already exist in these modes.</exception>
        /// <exception cref="IOException">An I/O error occurred, such as specifying FileMode.CreateNew
        /// when the file specified by <paramref name="stPath"/> already exists, -or- the stream has
        /// been closed.</exception>
        /// <exception cref="System.Security.SecurityException">The caller does not have the required
        /// permission.</exception>
        /// <exception cref="DirectoryNotFoundException">The specified path is invalid, such as being
        /// on an unmapped drive.</exception>
        /// <exception cref="UnauthorizedAccessException">The <paramref name="access"/> requested
        /// is not permitted by the operating system for the specified <paramref name="stPath">path</paramref>,
        /// such as when access is Write or ReadWrite and the file or directory is set for read-only
        /// access.</exception>
        /// <exception cref="PathTooLongException">The path exceeds the system-defined maximum length.
        /// For example, for a Windows-based platform, paths must be less than 248 characters, and
        /// file names must be less than 260 characters.</exception>
        /// <exception cref="NotSupportedException"><paramref name="stPath"/> refers to a non-file
        /// device, such as "con:", "com1:", "lpt1:", etc. in an NTFS
        /// environment.</exception>
        /// <exception cref="ArgumentException"><paramref name="access"/> is not a valid combination of <see cref="System.IO.FileAccess.Write"/> OR <see cref="System.IO.FileAccess.ReadWrite"/> with
        ///  <see cref="System.IO.FileMode.Append"/>.</exception>
        public static FileStream Open(string stPath, FileMode mode, FileAccess access, FileShare share = FileShare.None, int bufferSize = 0x400, FileOptions options = FileOptions.None)
        {
            // FileOptions values are cast straight to the Win32 flag set, so the two enums must
            // share bit values.
            return Open(stPath, mode, access, share, bufferSize, (FileFlagsAndAttributes)options);
        }

        /// <summary>
        /// The file is marked temporary and removed by the system when the last handle closes; it
        /// never persists past disposal.
        /// </summary>
        public static FileStream OpenTempFile(string stPath, int bufferSize = 0x400)
        {
            return Open(stPath, FileMode.Create, FileAccess.ReadWrite, FileShare.None, bufferSize, 
                FileFlagsAndAttributes.FILE_ATTRIBUTE_TEMPORARY | FileFlagsAndAttributes.FILE_FLAG_DELETE_ON_CLOSE);
        }

        /// <summary>
        /// Reads the contents of a file into an array of bytes.
        /// </summary>
        public static byte[] ReadAllBytes(string stPath)
        {
            using ( FileStream source = Open(stPath, FileMode.Open, FileAccess.Read, FileShare.Read, bufferSize: 0x400, options: FileOptions.None) )
            {
                long length = source.Length;
                // A byte array is indexed by int, so files of 2 GB or more cannot be read into
                // one.
                if ( length > 0x7fffffff )
                {
                    throw new IOException(Strings.FileTooLong);
                }

                int lInt = (int)length;
                int index = 0;
                byte[] buffer = new byte[lInt];
                // Read may return fewer bytes than asked, so the loop goes on until the buffer is
                // full.
                while ( index < lInt )
                {
                    int bytesRead = source.Read(buffer, index, lInt - index);
                    // Zero bytes before the buffer is full means the file shrank after Length was
                    // read.
                    if ( bytesRead == 0 )
                    {
                        throw new IOException("EndOfFile");
                    }

                    index += bytesRead;
                }

                return buffer;
            }
        }

        /// <summary>
        /// Internal "backing" method for Open(x, x, x[, x, x, x]) methods.
        /// </summary>
        public static FileStream Open(String stPath, FileMode mode, FileAccess access, FileShare share, int bufferSize, FileFlagsAndAttributes options)
        {
            // A zero buffer size is replaced by 0x400, as FileStream does not accept zero.
            if ( bufferSize == 0 ) 
                bufferSize = 0x400;

            var stLongPath = LongPathUtils.NormalizeLongPath(stPath, "path");

            // Obs: SecurityAttributes = null!
            SafeFileHandle osHandle = CreateFile(stLongPath, mode, access, share, options);

            // The async flag must match FILE_FLAG_OVERLAPPED on the handle, or FileStream I/O on
            // it fails.
            var stream = new FileStream(osHandle, access, bufferSize,
                options.HasFlag(FileFlagsAndAttributes.FILE_FLAG_OVERLAPPED));
            if ( mode == FileMode.Append )
                stream.Seek(0, SeekOrigin.End);
            return stream;
        }

        /// <summary>
        /// Opens the handle with no security attributes and no template file; an invalid handle
        /// becomes an exception from the last Win32 error.
        /// </summary>
        private static SafeFileHandle CreateFile(string stNormalizedPath, 
            FileMode mode, FileAccess access, FileShare share, FileFlagsAndAttributes options)
        {
            // FileAccess values differ from Win32 access rights, so they are translated before the
            // call.
            FileAccessFlags accessFlags = LongPathUtils.ToWin32Flags(access);

            SafeFileHandle handle = Kernel32.CreateFile(stNormalizedPath, 
                accessFlags, share,
                IntPtr.Zero,
                mode == FileMode.Append ? FileMode.OpenOrCreate : mode, options, IntPtr.Zero);

            if ( handle.IsInvalid )
                throw LongPathUtils.CreateExceptionFromGetLastWin32Error("path");

            return handle;
        }
    }
}
