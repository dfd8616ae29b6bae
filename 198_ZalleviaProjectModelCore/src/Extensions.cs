/*
 * Provides extension helpers for null checks, ordinal string prefix handling, and building or
 * splitting Uris by segment. The Uri helpers work together: AppendFile and AppendDirectory first
 * force a trailing slash through EnsureEndsWith, so relative resolution keeps the last segment.
 * CutLastSegment and GetLastSegment split a Uri into its parent and its unescaped final segment.
 */
using System;

namespace Zallevia.ProjectModel.Core
{
    public static class Extensions
    {
        /// <summary>
        /// Tells whether the object is null.
        /// </summary>
        public static bool IsNull(this object target)
        {
            return target == null;
        }

        public static string EnsureStartsWith(this string target, string startsWith)
        {
            if (target == null)
            {
                throw new ArgumentNullException("target");
            }

            if (startsWith == null)
            {
                throw new ArgumentNullException("startsWith");
            }

            // The comparison is ordinal, so case and culture never matter; e.g. "path" with "/"
            // gives "/path", while "/path" is returned unchanged.
            return target.StartsWith(startsWith, StringComparison.Ordinal) ? target : startsWith + target;
        }

        public static string ReplaceStart(this string target, string textToReplace, string newText)
        {
            if (target == null)
            {
                throw new ArgumentNullException("target");
            }

            if (newText == null)
            {
                throw new ArgumentNullException("newText");
            }

            // A null or empty textToReplace, an empty target or a missing prefix returns target as
            // is; e.g. ("abcdef", "ab", "X") gives "Xcdef".
            if (string.IsNullOrEmpty(target)
                || string.IsNullOrEmpty(textToReplace)
                || !target.StartsWith(textToReplace, StringComparison.Ordinal))
            {
                return target;
            }

            return target.Remove(0, textToReplace.Length).Insert(0, newText);
        }

        public static string GetBeautifiedUri(this Uri uri)
        {
            if (uri == null)
            {
                throw new ArgumentNullException("uri");
            }

            // File Uris are shown as local paths, and all others in their escaped absolute form.
            return uri.IsFile == false ? uri.AbsoluteUri : uri.LocalPath;
        }

        /// <summary>
        /// Clones the uri and cut the last segment
        /// </summary>
        /// <param name="uri">The instance containing the method</param>
        /// <returns>The uri without the last segment</returns>
        public static Uri CutLastSegment(this Uri uri)
        {
            if (uri == null)
            {
                return null;
            }

            var uriStr = uri.Scheme + "://" + uri.Authority;
            for (var i = 0; i < uri.Segments.Length - 1; i++)
            {
                // Segments are concatenated in their escaped form, so escaped characters such as "%20"
                // stay escaped in the string handed to the Uri constructor.
                uriStr += uri.Segments[i];
            }

            var newUri = new Uri(uriStr);
            return newUri;
        }

        public static string GetLastSegment(this Uri uri)
        {
            if (uri == null)
            {
                return null;
            }

            if (uri.Segments.Length == 0)
            {
                return string.Empty;
            }

            // Segments are escaped, so "my%20file.txt" is returned as "my file.txt".
            return Uri.UnescapeDataString(uri.Segments[uri.Segments.Length - 1]);
        }

        public static Uri AppendFile(this Uri uri, string append)
        {
            if (uri == null || string.IsNullOrEmpty(append))
            {
                return uri;
            }

            return new Uri(uri.EnsureEndsWith("/"), append.Trim('/').Trim('\\'));
        }

        public static Uri AppendDirectory(this Uri uri, string append)
        {
            if (uri == null || string.IsNullOrEmpty(append))
            {
                return uri;
            }

            return new Uri(uri.EnsureEndsWith("/"), append.Trim('/').Trim('\\') + "/");
        }

        public static Uri EnsureEndsWith(this Uri uri, string lastSign)
        {
            if (uri == null || lastSign == null || uri.ToString().EndsWith(lastSign, StringComparison.Ordinal))
            {
                return uri;
            }

            // The result keeps the kind of the source Uri; an empty Uri instead becomes the
            // relative Uri "./".
            if (!string.IsNullOrEmpty(uri.ToString()))
            {
                return new Uri(uri + lastSign, uri.IsAbsoluteUri ? UriKind.Absolute : UriKind.Relative);
            }

            return new Uri(uri + "./", UriKind.Relative);
        }
    }
}
