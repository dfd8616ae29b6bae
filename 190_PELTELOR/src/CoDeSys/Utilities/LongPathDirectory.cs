using System;
using System.Collections.Generic;
using System.IO;
using System.IO.IsolatedStorage;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Threading;
using Microsoft.Win32.SafeHandles;

using _3S.CoDeSys.PInvoke;

namespace _3S.CoDeSys.Utilities
{
    /// <summary>
    /// Provides methods for creating, copying, deleting, moving, and opening directories.
    /// Every method accepts both normal and long path names.
    /// </summary>
    public static class LongPathDirectory
    {
        /// <summary>
        /// Creates a directory, including its parent directories.
        /// </summary>
        public static void CreateDirectory(string stPath, bool bCreateParents = true, bool bThrowIfAlreadyExists = false)
        {
            // Create all superior directories.
            var stParent = LongPath.GetDirectoryName(stPath);
            // Parents are created first and top down, because CreateDirectory only makes the last
            // level. A null parent from a root path is passed to Exists as is.
            if (bCreateParents && !Exists(stParent) )
                CreateDirectory(stParent);

            string stNormalizedPath = LongPathUtils.NormalizeLongPath(stPath, "path");
            // bSecurityAttributes == null.
            if (!Kernel32.CreateDirectory(stNormalizedPath, IntPtr.Zero))
            {
                // Handle failure.
                int errorCode = Marshal.GetLastWin32Error();
                // ALREADY_EXISTS is only ignored when the path really is a directory; a file of
                // that name still throws.
                if (bThrowIfAlreadyExists || errorCode != (int)Kernel32Error.ALREADY_EXISTS
                    || !Exists(stPath))
                {
                    throw LongPathUtils.CreateException(errorCode, "path");
                }
            }
        }

        /// <summary>
        /// Deletes a directory.
        /// </summary>
        /// <param name="stDirPath">path to directory to be deleted.</param>
        /// <param name="bRecursive">
        /// set to true to remove all contained files and subdirectories,
        /// too.
        /// </param>
        /// <param name="bChangePermissions">set to true to unhide, unlock and
        /// remove write protection on the directory and all affected
        /// files and subdirectories if recursively removing them.</param>
        /// <param name="bIgnoreNonExisting">
        /// set to true, if a FileNotFoundException should not be raised when the
        /// directory does not exist.
        /// </param>
        public static void Delete(string stDirPath, bool bRecursive = false, bool bChangePermissions = false, bool bIgnoreNonExisting = false, bool bKeepRootDir = false)
        {
            // A single pass, so no retries and no sleeping.
            const int nRetries = 1;
            DeleteStubbornly(stDirPath, bRecursive, bChangePermissions, bIgnoreNonExisting, bKeepRootDir, nRetries);
        }

        /// <summary>
        /// Deletes a directory.
        /// </summary>
        /// <param name="stDirPath">path to directory to be deleted.</param>
        /// <param name="bRecursive">
        /// set to true to remove all contained files and subdirectories,
        /// too.
        /// </param>
        /// <param name="bChangePermissions">
        /// set to true to delete anyway items that have no write permissions.
        /// </param>
        /// <param name="bIgnoreNonExisting">
        /// set to true, if a FileNotFoundException should not be raised when the
        /// directory does not exist.
        /// </param>
        /// <param name="bKeepRootDir">
        /// set to true if the root dir should not be deleted and if no exception should be thrown when the root dir does not exist.
        /// </param>
        /// <param name="nRetries">
        /// set to specify how many times to retry each delete in case of failure. Must be > 0.
        /// </param>
        public static void DeleteStubbornly(string stDirPath, bool bRecursive = false, bool bChangePermissions = false, bool bIgnoreNonExisting = false, bool bKeepRootDir = false, int nRetries = 10)
        {
            // At least one pass is needed, or the loop would end without deleting or throwing.
            if ( nRetries <= 0 )
            {
                throw new ArgumentOutOfRangeException("nRetries");
            }

            Exception lastException = null;

            // The check runs once before the loop; a directory that vanishes during retries is
            // handled by the recursive calls.
            if ( bIgnoreNonExisting && !Exists(stDirPath) )
                return;

            string stNormalizedPath = LongPathUtils.NormalizeLongPath(stDirPath, "path");
            for ( int i = 1; i <= nRetries; i++ )
            {
                // From the third pass on it waits between tries. Math.Max gives 500 ms as long as
                // 1 << i stays below that, so up to i = 8.
                if ( i >= 3 )
                {
                    System.Threading.Thread.Sleep(Math.Max(1 << i, 500));
                }

                bool canDelete = true; 
                if ( bRecursive )
                {
                    // Subdirectories are emptied before files, each with one pass, since this loop
                    // already repeats the whole tree.
                    foreach ( string subdir in EnumerateDirectories(stDirPath) )
                    {
                        try
                        {
                            DeleteStubbornly(subdir, true, bChangePermissions, true /*IgnoreNonExisting*/, 
                                false /*Not KeepRoot, se we deal with the root in this function*/,
                                1 /*Do not retry or ignore subdirs, since we enclose the whole thing in a loop*/);
                        }
                        catch ( IOException exn )
                        {
                            // Only the first failure is kept and rethrown once all passes are
                            // used; later errors are dropped.
                            if ( lastException == null )
                                lastException = exn; // Preserve for rethrowing later...
                            canDelete = false; // Do not call RemoveDirectory, it won't succeed.
                        }
                    }

                    foreach ( string file in EnumerateFiles(stDirPath) )
                    {
                        try
                        {
                            LongPathFile.Delete(file, bChangePermissions, true /*IgnoreNonExisting*/);
                        }
                        catch ( IOException exn )
                        {
                            if ( lastException == null )
                                lastException = exn; // Preserve for rethrowing later...
                            canDelete = false;
                        }
                    }
                }

                // With bKeepRootDir the contents are deleted but the root stays; a missing root
                // throws unless bIgnoreNonExisting is set.
                if ( bKeepRootDir )
                {
                    if (!Exists(stDirPath) && !bIgnoreNonExisting)
                        throw LongPathUtils.CreateException(Kernel32Error.PATH_NOT_FOUND, stDirPath);
                    else if (canDelete)
                        return;
                }
                    

                // The root's read-only flag is cleared before RemoveDirectory, which refuses
                // read-only directories.
                if ( bChangePermissions )
                {
                    try
                    {
                        LongPathUtils.SetReadWrite(stDirPath, stNormalizedPath);
                    }
                    catch ( IOException exn )
                    {
                        if ( lastException == null )
                            lastException = exn; // Preserve for rethrowing later...
                        canDelete = false;
                    }
                }

                // RemoveDirectory works only on an empty directory, so any failure above makes it
                // fail, and the pass is retried.
                if ( Kernel32.RemoveDirectory(stNormalizedPath) )
                {
                    return; // Success.
                }
                else
                {
                    if ( lastException == null )
                        lastException = LongPathUtils.CreateExceptionFromGetLastWin32Error("path");
                    canDelete = false;
                }
            } // endfor(nRetries)

            // After the last pass, the first exception met is thrown.
            if ( lastException != null )
                throw lastException;
        }

        /// <summary>
        /// Try hard to remove a directory, return true on success or false on failure.
        /// </summary>
        /// <param name="bManglePermissions">
        /// As described for LongPathDirectory.DeleteStubbornly: If true, this method tries to remove the read-only flag from all encountered files (I know this is dirty, but Subversion writes files with the read-only flag...). Note that no check is made whether the user holds the required permission, so any exceptions arising from that are tried to handle like any other single-file-deletion exception. Defaults to true.
        /// IMPORTANT: If true, this implies that nobody else is expected to access this folder while it is being deleted, as having the read-only flag removed, this folder might lock-free become deleted. Defaults to true.
        /// </param>
        public static bool SafeDeleteDir(string stDir, bool bManglePermissions = true)
        {
            try
            {
                // Ten passes give the later ones their sleeps, allowing for handles that other
                // processes close late.
                DeleteStubbornly(stDir, true /* recursive */, bManglePermissions, true /* ignore nonexisting */, false /*KeepRootDir*/, 10 /* retries */);
                return true;
            }
            catch ( Exception ex )
            {
                System.Diagnostics.Debug.WriteLine($"Exception in SafeDeleteDir({stDir}):"); //! No strings.
                System.Diagnostics.Debug.WriteLine(ex);
            }

            System.Diagnostics.Debug.WriteLine($"Could not recover from last exception, giving up on {stDir}.");
            return false;
        }

        /// <summary>
        /// Checks if specified directory exists.
        /// </summary>
        public static bool Exists(string path)
        {
            bool isDirectory;
            // ExistsEntry finds files too, so a file at this path counts as no directory.
            if (  LongPathUtils.ExistsEntry(path, out isDirectory) )
            {
                // The cross-check against Directory.Exists only runs for short paths.
                System.Diagnostics.Debug.Assert(path.Length > 256 || 
                    isDirectory == Directory.Exists(path));
                return isDirectory;
            }
            else
            {
                System.Diagnostics.Debug.Assert(path.Length > 256 ||
                    !Directory.Exists(path));
                return false;
            }
        }

        /// <summary>
        /// Meant for replacing System.IO.Directory.GetDirectories.
        /// </summary>
        public static string[] GetDirectories(string stPath, string searchPattern, SearchOption searchOption)
        {
            // These return arrays by running the lazy enumeration to the end, so errors surface at
            // call time.
            return new List<string>(EnumerateDirectories(stPath,  searchPattern, searchOption)).ToArray();
        }

        /// <summary>
        /// Meant for replacing System.IO.Directory.GetFiles.
        /// </summary>
        public static string[] GetFiles(string stPath, string searchPattern, SearchOption searchOption)
        {
            return new List<string>(EnumerateFiles(stPath, searchPattern, searchOption)).ToArray();
        }

        /// <summary>
        /// Meant for replacing System.IO.Directory.GetFileSystemEntries.
        /// </summary>
        public static string[] GetFileSystemEntries(string stPath, string searchPattern, SearchOption searchOption)
        {
            return new List<string>(EnumerateFileSystemEntries(stPath, searchPattern, searchOption)).ToArray();
        }

        /// <summary>
        /// Returned paths have no long path prefix. Errors in the top directory appear at this
        /// call; errors in later parts appear while enumerating.
        /// </summary>
        public static IEnumerable<string> EnumerateDirectories(string stPath, string searchPattern = null, SearchOption searchOption = SearchOption.TopDirectoryOnly)
        {
            const bool bListDirectories = true;
            const bool bListFiles = false;
            return EnumerateFileSystemEntries(stPath, searchPattern, searchOption, bListDirectories, bListFiles);
        }

        public static IEnumerable<string> EnumerateFiles(string stPath, string searchPattern = null, SearchOption searchOption = SearchOption.TopDirectoryOnly)
        {
            const bool bListDirectories = false;
            const bool bListFiles = true;
            return EnumerateFileSystemEntries(stPath, searchPattern, searchOption, bListDirectories, bListFiles);
        }

        public static IEnumerable<string> EnumerateFileSystemEntries(string stPath, string stSearchPattern = null, SearchOption searchOption = SearchOption.TopDirectoryOnly)
        {
            return EnumerateFileSystemEntries(stPath, stSearchPattern, searchOption, true, true);
        }

        private static IEnumerable<string> EnumerateFileSystemEntries(string stPath,
            string stSearchPattern, SearchOption searchoption,
            bool bListDirs, bool bListFiles)
        {
            // At least one kind must be listed, or nothing would ever be yielded.
            System.Diagnostics.Debug.Assert(bListDirs || bListFiles);


            // Normalize search pattern.
            string normalizedSearchPattern = LongPathUtils.NormalizeSearchPattern(stSearchPattern);

            // Normalize path (at minimum, require long path prefix).
            string normalizedPath = LongPathUtils.NormalizeLongPath(stPath, "path");

            // Check that normalizedPath is an existing directory.
            FileAttributes attributes;
            // The directory is checked eagerly, before the lazy iterator, so a bad path throws
            // here and not at the first MoveNext.
            int rc = LongPathUtils.TryGetDirectoryAttributes(normalizedPath, out attributes);
            if ( rc != 0 )
                throw LongPathUtils.CreateException(rc, "path");

            // The returned iterator runs no search until it is enumerated, and each pass closes
            // its handle when done or disposed.
            return FindFileEnumerator(normalizedPath, 
                normalizedSearchPattern, bListDirs, bListFiles,
                searchoption == SearchOption.AllDirectories);
        }

        private static IEnumerable<string> FindFileEnumerator(
            string normalizedPath, string normalizedSearchPattern,
            bool bListDirs, bool bListFiles, bool bRecursive)
        {
            string cFileName;
            // Results are built from the unprefixed path so callers get ordinary path strings,
            // while recursion keeps the prefixed path.
            string avoidInfiniteRecursion = LongPathUtils.RemoveLongPathPrefix(normalizedPath);
            // A pattern other than "*" could skip subdirectories whose names do not match, so
            // recursion then uses a second pass with "*".
            bool bDeferredRecursiveEnumeration = bRecursive && normalizedSearchPattern != "*";

            // Enumerate the top directory first. With a filtering search pattern,
            // recursion is deferred to a second pass over all subdirectories.
            string searchPath = System.IO.Path.Combine(normalizedPath, normalizedSearchPattern);
            WIN32_FIND_DATA findData;
            using ( SafeFindHandle search = Kernel32.FindFirstFile(searchPath, out findData) )
            {
                int rc;
                bool bFound = true;
                if ( search.IsInvalid )
                {
                    rc = Marshal.GetLastWin32Error();
                    // FILE_NOT_FOUND means nothing matched, an empty result and no error.
                    if ( rc != (int)Kernel32Error.FILE_NOT_FOUND )
                        throw LongPathUtils.CreateException(rc, "path");

                    bFound = false;
                }

                if ( bFound )
                {
                    do
                    {
                        cFileName = findData.cFileName;
                        // Directories come first: without listing directories they are only
                        // walked, never yielded.
                        bool isDir = findData.dwFileAttributes.HasFlag(FileAttributes.Directory);
                        if ( isDir )
                        {
                            if ( cFileName == "." || cFileName == ".." )
                                continue;// Ignore CWD or parent directory.

                            if ( bListDirs )
                            {
                                yield return System.IO.Path.Combine(avoidInfiniteRecursion, cFileName);
                            }

                            // With "*", subdirectories are descended as they are met, so entries
                            // come depth first.
                            if ( bRecursive && !bDeferredRecursiveEnumeration )
                            {
                                foreach ( var subdir in FindFileEnumerator(
                                    System.IO.Path.Combine(normalizedPath, cFileName),
                                    normalizedSearchPattern, bListDirs, bListFiles, bRecursive) )
                                {
                                    yield return subdir;
                                }
                            }
                        }
                        else if ( isDir || !bListFiles )
                            continue;
                        else
                        {
                            yield return System.IO.Path.Combine(avoidInfiniteRecursion, cFileName);
                        }
                    } while ( Kernel32.FindNextFile(search, out findData) );

                    // The loop ends when FindNextFile fails; only NO_MORE_FILES means a normal
                    // end.
                    rc = Marshal.GetLastWin32Error();
                    if ( rc != (int)Kernel32Error.NO_MORE_FILES )
                        throw LongPathUtils.CreateException(rc, "path");
                }
            } // using search

            // Do it all over again with a new asterisk pattern and recursion to ensure that all dirs are enumerated.
            if ( bDeferredRecursiveEnumeration )
            { // Add "all files" filter for recursion, if not in there yet.
                //! Ignore original search pattern, it might filter dirs but not files...
                string modSearch = System.IO.Path.Combine(normalizedPath, "*");

                // The second pass only walks subdirectories; the original pattern is applied again
                // inside each one.
                using ( SafeFindHandle search = Kernel32.FindFirstFile(modSearch, out findData) )
                {
                    int rc;
                    if ( search.IsInvalid )
                    {
                        rc = Marshal.GetLastWin32Error();
                        if ( rc != (int)Kernel32Error.FILE_NOT_FOUND )
                            throw LongPathUtils.CreateException(rc, "path");
                    }
                    else
                    {
                        do
                        {
                            // The name is assigned inside the condition, so "." and ".." are
                            // skipped before recursing.
                            if ( findData.dwFileAttributes.HasFlag(FileAttributes.Directory) 
                                && (cFileName = findData.cFileName) != "." && cFileName != "..")
                            {
                                foreach ( var subdir in FindFileEnumerator(
                                    System.IO.Path.Combine(normalizedPath, cFileName),
                                    normalizedSearchPattern, bListDirs, bListFiles, bRecursive) )
                                {
                                    yield return subdir;
                                }
                            }
                        } while ( Kernel32.FindNextFile(search, out findData) );

                        // Any error other than NO_MORE_FILES halts the enumeration and throws.
                        rc = Marshal.GetLastWin32Error();
                        if ( rc != (int)Kernel32Error.NO_MORE_FILES )
                            throw LongPathUtils.CreateException(rc, "path");
                    }
                } // using search
            } // if bRecursive
        }
    }
}
