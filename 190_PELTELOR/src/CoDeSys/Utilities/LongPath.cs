using System;
using System.IO;

namespace _3S.CoDeSys.Utilities
{
    /// <summary>
    /// Provides methods for manipulating long pathnames
    /// that support paths up to 32,000 characters in length.
    /// </summary>
    /// <note>
    /// 
    /// Some methods require long path prefix but don't alter LongPath.
    /// Thus, path conversion is the caller's responsibility and not done automatically.
    /// </note>
    /// 
    /// <seealso cref="LongPathFile"/>
    /// <seealso cref="LongPathDirectory"/>
    public static class LongPath
    {
        /// <summary>
        /// Indicates whether a path contains a root.
        /// </summary>
        /// <returns>True if the path contains a root, otherwise false</returns>
        public static bool IsPathRooted( string stPath )
        {
            // Delegates to the framework, so the usual length and character checks of Path still
            // apply here.
            return Path.IsPathRooted(stPath);
        }

        /// <summary>
        /// Combines two long pathnames.
        /// </summary>
        /// <note>
        /// 
        /// If the second path is fixed (i.e. begins with a path separator character), then the
        /// second path is returned. Otherwise, the two paths are combined with one path separator and returned.
        /// </note>
        /// 
        /// <param name="stFirstPart"> 
        /// The first path to combine. 
        /// </param>
        /// <param name="stSecondPart"> 
        /// The second path to combine. 
        /// </param>
        /// <returns> 
        /// A valid path.
        /// </returns>
        public static string Combine( string stFirstPart, string stSecondPart )
        {
            // Delegates to the framework; an absolute second part replaces the first part.
            return Path.Combine(stFirstPart, stSecondPart);
        }

        /// <summary>
        /// Computed once per type load and used by the character scans in GetFileName and
        /// GetDirectoryName.
        /// </summary>
        private static readonly char[] INVALID_CHARS = Path.GetInvalidPathChars();

        /// <summary>
        /// Gets the file name and extension of the specified path string.
        /// </summary>
        /// <param name="stPath">The path string from which to obtain the file name and extension.</param>
        /// <returns>
        /// The name of the file.
        /// </returns>
        public static string GetFileName( string stPath )
        {
            // Null and one or two character paths go to Path so they keep its exact results and
            // exceptions.
            if ( stPath == null || stPath.Length <= 2 )
            {
                return Path.GetFileName(stPath); // for back compatibility
            }

            // Any invalid character hands just that character to Path, so the caller gets the same
            // exception Path would raise for the whole string.
            foreach ( char c in stPath )
                foreach ( char invalid in INVALID_CHARS )
                    if ( c == invalid )
                        return Path.GetFileName(new String(c, 1)); // for back compatibility

            // Forward slashes count as separators: "a/b.txt" yields "b.txt".
            string stPathBS = stPath.Replace('/', '\\');

            if ( stPathBS.EndsWith("\\") ) 
                return String.Empty; // for back compatibility

            int iLastBS = stPathBS.LastIndexOf('\\');
            // A drive-relative name such as "a:file.txt" has no backslash, so index 1 makes the
            // result "file.txt".
            if ( iLastBS < 0 && stPathBS.Length >= 2 && stPathBS[1] == ':' ) 
                iLastBS = 1; // for back compatibility (as in "a:file.txt", although this might be a bug)

            String stFileName = stPathBS.Substring(iLastBS + 1);
            return stFileName;
        }

        /// <summary>
        /// Gets the directory information for the specified path string.
        /// </summary>
        /// <param name="stPath">The path of the file or directory.</param>
        /// <returns>
        /// Directory information for <paramref name="stPath"/>, or null if <paramref name="stPath"/> denotes a root directory or is null. Returns Empty if <paramref name="stPath"/> does not contain directory information.
        /// </returns>
        public static string GetDirectoryName( string stPath )
        {
            // Null and blank input keep Path's own result or exception.
            if ( String.IsNullOrWhiteSpace(stPath) )
                return Path.GetDirectoryName(stPath); // for back compatibility

            string stPathBS = stPath.Replace('/', '\\');

            // Paths starting with a colon go to Path, cut to at most 255 characters so the length
            // limit does not mask the error Path reports for the colon.
            if ( stPathBS.StartsWith(":") || stPathBS.StartsWith("\\:") )
            {
                return Path.GetDirectoryName(stPathBS.Substring(0, Math.Min(stPathBS.Length, 255)));
            }

            // Roots "c:\", "c:" and "\" have no parent and give null.
            if ( stPathBS.Length == 3 && stPathBS[1] == ':' && stPathBS[2] == '\\' ||
                 stPathBS.Length == 2 && stPathBS[1] == ':' ||
                 stPathBS.Length == 1 && stPathBS[0] == '\\' )
            {
                return null; // for back compatibility
            }

            // The check runs on the original string, before slashes were replaced, and raises
            // Path's exception for the first invalid character.
            foreach ( char c in stPath )
                foreach ( char invalid in INVALID_CHARS )
                    if ( c == invalid )
                        return Path.GetDirectoryName(new String(c, 1));// for back compatibility

            // For UNC paths this becomes the index of the backslash after the share name.
            int iFirstPathLength = 0;

            // Is it an UNC Path? Then obtain [Root Directory]. (Is it \\server\share\ ?)
            if ( stPathBS.StartsWith("\\\\") )
            {
                // Extra leading backslashes are trimmed down to two: "\\\\\server" becomes
                // "\\server".
                while ( stPathBS.StartsWith("\\\\\\") )
                {
                    stPathBS = stPathBS.Substring(1);
                }

                if ( stPathBS.Length == 2 )
                    return null; // for back compatibility

                iFirstPathLength = stPathBS.IndexOf('\\', 2);
                
                
                // A missing server, an empty server name, or no share part make the path a bare
                // UNC root, so null.
                if ( iFirstPathLength == -1 || iFirstPathLength == 2 || stPathBS.Length == (iFirstPathLength - 1))
                    return null; // for back compatibility
                
                iFirstPathLength = stPathBS.IndexOf('\\', iFirstPathLength + 1);
                // "\\server\share" with no further backslash is a root, so null.
                if ( iFirstPathLength == -1 )
                    return null; // for back compatibility
            }

            // Find where the last path part starts.
            int iLastBS = stPathBS.LastIndexOf('\\');
            // "c:dir" gives "c:" (length 2).
            if ( iLastBS == -1 && stPathBS.Length >= 2 && stPathBS[1] == ':' )
                iLastBS = 2; // for back compatibility
            else if ( iLastBS == 2 && stPathBS[1] == ':' )
                iLastBS = 3; // "n:\" 
            else if ( iLastBS == 0 )
                iLastBS = 1;

            // No separator at all: a bare name has an empty directory part.
            if ( iLastBS == -1 )
                return String.Empty;

            String stDirectoryName = stPathBS.Substring(0, iLastBS);
            return stDirectoryName;
        }
    }
}
