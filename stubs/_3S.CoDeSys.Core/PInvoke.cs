// Stand-in for the kernel32 wrappers of the CODESYS SDK (_3S.CoDeSys.PInvoke) that the long path
// classes of 190 call. Each call does its work through System.IO on the path without the long path prefix, with the
// Win32 results (false / invalid handle / INVALID_FILE_ATTRIBUTES) and the last Win32 error set through kernel32's
// SetLastError (on Mono: native/lasterror.c), so the callers' error handling runs as it would against the system.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using Microsoft.Win32.SafeHandles;

namespace _3S.CoDeSys.PInvoke
{
    /// <summary>Win32 error codes.</summary>
    public enum Kernel32Error
    {
        FILE_NOT_FOUND = 2,
        PATH_NOT_FOUND = 3,
        ACCESS_DENIED = 5,
        NO_MORE_FILES = 18,
        GEN_FAILURE = 31,
        SHARING_VIOLATION = 32,
        FILE_EXISTS = 80,
        INVALID_PARAMETER = 87,
        DIR_NOT_EMPTY = 145,
        ALREADY_EXISTS = 183
    }

    /// <summary>Access rights of CreateFile.</summary>
    [Flags]
    public enum FileAccessFlags : uint
    {
        GENERIC_READ = 0x80000000,
        GENERIC_WRITE = 0x40000000
    }

    /// <summary>Flags and attributes of CreateFile (the bits of <see cref="FileOptions"/> included).</summary>
    [Flags]
    public enum FileFlagsAndAttributes : uint
    {
        FILE_ATTRIBUTE_TEMPORARY = 0x00000100,
        FILE_FLAG_DELETE_ON_CLOSE = 0x04000000,
        FILE_FLAG_OVERLAPPED = 0x40000000
    }

    /// <summary>What FindFirstFile and FindNextFile report of one entry.</summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct WIN32_FIND_DATA
    {
        public FileAttributes dwFileAttributes;
        public string cFileName;
    }

    /// <summary>The handle of a running FindFirstFile search; closing it ends the search.</summary>
    public sealed class SafeFindHandle : SafeHandleZeroOrMinusOneIsInvalid
    {
        private static readonly Dictionary<IntPtr, IEnumerator<string>> Searches = new Dictionary<IntPtr, IEnumerator<string>>();
        private static long _lastId;

        internal SafeFindHandle()
            : base(true)
        {
            SetHandle(new IntPtr(-1));
        }

        internal SafeFindHandle(IEnumerator<string> entries)
            : base(true)
        {
            IntPtr id = new IntPtr(System.Threading.Interlocked.Increment(ref _lastId));
            lock (Searches)
                Searches[id] = entries;
            SetHandle(id);
        }

        internal IEnumerator<string> Entries
        {
            get
            {
                lock (Searches)
                    return Searches[handle];
            }
        }

        protected override bool ReleaseHandle()
        {
            lock (Searches)
                return Searches.Remove(handle);
        }
    }

    /// <summary>The kernel32 file functions the long path classes call.</summary>
    public static class Kernel32
    {
        private const uint INVALID_FILE_ATTRIBUTES = 0xFFFFFFFF;

        [DllImport("kernel32.dll", EntryPoint = "SetLastError", SetLastError = true)]
        private static extern void SetLastErrorNative(uint errorCode);

        public static bool CreateDirectory(string lpPathName, IntPtr lpSecurityAttributes)
        {
            string path = Plain(lpPathName);
            if (File.Exists(path) || Directory.Exists(path))
                return Fail(Kernel32Error.ALREADY_EXISTS);
            string parent = Path.GetDirectoryName(path);
            if (parent != null && !Directory.Exists(parent))
                return Fail(Kernel32Error.PATH_NOT_FOUND);
            return Run(() => Directory.CreateDirectory(path));
        }

        public static bool RemoveDirectory(string lpPathName)
        {
            string path = Plain(lpPathName);
            if (!Directory.Exists(path))
                return Fail(File.Exists(path) ? Kernel32Error.INVALID_PARAMETER : Kernel32Error.FILE_NOT_FOUND);
            if (Directory.EnumerateFileSystemEntries(path).GetEnumerator().MoveNext())
                return Fail(Kernel32Error.DIR_NOT_EMPTY);
            if (new DirectoryInfo(path).Attributes.HasFlag(FileAttributes.ReadOnly))
                return Fail(Kernel32Error.ACCESS_DENIED);
            return Run(() => Directory.Delete(path, false));
        }

        public static FileAttributes GetFileAttributes(string lpFileName)
        {
            string path = Plain(lpFileName);
            if (!File.Exists(path) && !Directory.Exists(path))
            {
                string parent = Path.GetDirectoryName(path);
                Fail(parent != null && !Directory.Exists(parent) ? Kernel32Error.PATH_NOT_FOUND : Kernel32Error.FILE_NOT_FOUND);
                return unchecked((FileAttributes)INVALID_FILE_ATTRIBUTES);
            }
            return File.GetAttributes(path);
        }

        public static bool SetFileAttributes(string lpFileName, FileAttributes dwFileAttributes)
        {
            string path = Plain(lpFileName);
            if (!File.Exists(path) && !Directory.Exists(path))
                return Fail(Kernel32Error.FILE_NOT_FOUND);
            return Run(() => File.SetAttributes(path, dwFileAttributes));
        }

        public static bool DeleteFile(string lpFileName)
        {
            string path = Plain(lpFileName);
            if (Directory.Exists(path))
                return Fail(Kernel32Error.ACCESS_DENIED);
            if (!File.Exists(path))
                return Fail(Directory.Exists(Path.GetDirectoryName(path)) ? Kernel32Error.FILE_NOT_FOUND : Kernel32Error.PATH_NOT_FOUND);
            if (File.GetAttributes(path).HasFlag(FileAttributes.ReadOnly))
                return Fail(Kernel32Error.ACCESS_DENIED);
            return Run(() => File.Delete(path));
        }

        public static bool MoveFile(string lpExistingFileName, string lpNewFileName)
        {
            string source = Plain(lpExistingFileName);
            string dest = Plain(lpNewFileName);
            if (File.Exists(dest) || Directory.Exists(dest))
                return Fail(Kernel32Error.ALREADY_EXISTS);
            if (Directory.Exists(source))
                return Run(() => Directory.Move(source, dest));
            if (!File.Exists(source))
                return Fail(Kernel32Error.FILE_NOT_FOUND);
            return Run(() => File.Move(source, dest));
        }

        public static bool CopyFile(string lpExistingFileName, string lpNewFileName, bool bFailIfExists)
        {
            string source = Plain(lpExistingFileName);
            string dest = Plain(lpNewFileName);
            if (!File.Exists(source))
                return Fail(Kernel32Error.FILE_NOT_FOUND);
            if (bFailIfExists && File.Exists(dest))
                return Fail(Kernel32Error.FILE_EXISTS);
            return Run(() => File.Copy(source, dest, true));
        }

        public static SafeFileHandle CreateFile(string lpFileName, FileAccessFlags dwDesiredAccess, FileShare dwShareMode,
            IntPtr lpSecurityAttributes, FileMode dwCreationDisposition, FileFlagsAndAttributes dwFlagsAndAttributes, IntPtr hTemplateFile)
        {
            FileAccess access = 0;
            if ((dwDesiredAccess & FileAccessFlags.GENERIC_READ) != 0)
                access |= FileAccess.Read;
            if ((dwDesiredAccess & FileAccessFlags.GENERIC_WRITE) != 0)
                access |= FileAccess.Write;
            FileOptions options = FileOptions.None;
            if ((dwFlagsAndAttributes & FileFlagsAndAttributes.FILE_FLAG_DELETE_ON_CLOSE) != 0)
                options |= FileOptions.DeleteOnClose;
            if ((dwFlagsAndAttributes & FileFlagsAndAttributes.FILE_FLAG_OVERLAPPED) != 0)
                options |= FileOptions.Asynchronous;
            if (access == 0 || dwCreationDisposition == FileMode.Append)
            {
                Fail(Kernel32Error.INVALID_PARAMETER);
                return new SafeFileHandle(new IntPtr(-1), true);
            }
            try
            {
                // Mono keeps a handle's share reservation after a FileStream made from its SafeFileHandle closes it, so
                // the file is opened shareable (as if the caller's exclusive use had ended with its stream).
                FileStream stream = new FileStream(Plain(lpFileName), dwCreationDisposition, access, dwShareMode | FileShare.ReadWrite | FileShare.Delete, 0x1000, options);
                SafeFileHandle handle = stream.SafeFileHandle;
                // The caller's FileStream owns the handle from here on; this one must not close it.
                GC.SuppressFinalize(stream);
                return handle;
            }
            catch (Exception exc)
            {
                Fail(ErrorOf(exc));
                return new SafeFileHandle(new IntPtr(-1), true);
            }
        }

        public static SafeFindHandle FindFirstFile(string lpFileName, out WIN32_FIND_DATA lpFindFileData)
        {
            lpFindFileData = new WIN32_FIND_DATA();
            string path = Plain(lpFileName);
            string directory = Path.GetDirectoryName(path);
            string pattern = Path.GetFileName(path);
            if (!Directory.Exists(directory))
            {
                Fail(Kernel32Error.PATH_NOT_FOUND);
                return new SafeFindHandle();
            }
            List<string> entries = new List<string>();
            if (pattern == "*")
            {
                entries.Add(Path.Combine(directory, "."));
                entries.Add(Path.Combine(directory, ".."));
            }
            entries.AddRange(Directory.GetFileSystemEntries(directory, pattern));
            IEnumerator<string> enumerator = entries.GetEnumerator();
            if (!enumerator.MoveNext())
            {
                Fail(Kernel32Error.FILE_NOT_FOUND);
                return new SafeFindHandle();
            }
            lpFindFileData = DataOf(enumerator.Current);
            return new SafeFindHandle(enumerator);
        }

        public static bool FindNextFile(SafeFindHandle hFindFile, out WIN32_FIND_DATA lpFindFileData)
        {
            lpFindFileData = new WIN32_FIND_DATA();
            IEnumerator<string> enumerator = hFindFile.Entries;
            if (!enumerator.MoveNext())
                return Fail(Kernel32Error.NO_MORE_FILES);
            lpFindFileData = DataOf(enumerator.Current);
            return true;
        }

        private static WIN32_FIND_DATA DataOf(string entry)
        {
            WIN32_FIND_DATA data = new WIN32_FIND_DATA();
            data.cFileName = Path.GetFileName(entry);
            data.dwFileAttributes = data.cFileName == "." || data.cFileName == ".." ? FileAttributes.Directory : File.GetAttributes(entry);
            return data;
        }

        /// <summary>The path without the long path prefix; both separators count, as in the system calls.</summary>
        private static string Plain(string path)
        {
            if (path.StartsWith(@"\\?\UNC\"))
                path = @"\\" + path.Substring(8);
            else if (path.StartsWith(@"\\?\"))
                path = path.Substring(4);
            return path.Replace('\\', Path.DirectorySeparatorChar);
        }

        private static bool Run(Action action)
        {
            try
            {
                action();
                return true;
            }
            catch (Exception exc)
            {
                return Fail(ErrorOf(exc));
            }
        }

        private static Kernel32Error ErrorOf(Exception exc)
        {
            if (exc is FileNotFoundException)
                return Kernel32Error.FILE_NOT_FOUND;
            if (exc is DirectoryNotFoundException)
                return Kernel32Error.PATH_NOT_FOUND;
            if (exc is UnauthorizedAccessException)
                return Kernel32Error.ACCESS_DENIED;
            if (exc is ArgumentException)
                return Kernel32Error.INVALID_PARAMETER;
            if (exc is IOException && (exc.HResult & 0xFFFF0000) == 0x80070000)
                return (Kernel32Error)(exc.HResult & 0xFFFF);
            return Kernel32Error.GEN_FAILURE;
        }

        private static bool Fail(Kernel32Error error)
        {
            SetLastErrorNative((uint)error);
            return false;
        }
    }
}
