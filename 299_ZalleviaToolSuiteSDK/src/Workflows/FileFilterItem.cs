/*
 * Describes one file-dialog filter entry of the form "Caption(*.a;*.b)|*.a;*.b". Parse splits such
 * a string into a caption and a list of extensions. The constructor checks each extension against
 * the platform's invalid file-name characters, a set built once by the static constructor.
 * ToString rebuilds the filter string and turns each extension into a wildcard pattern.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Zallevia.ToolSuite.SDK.Workflows
{
    public readonly struct FileFilterItem
    {
        private static readonly HashSet<char> InvalidExtensionChars;

        static FileFilterItem()
        {
            var hashSet = new System.Collections.Generic.HashSet<char>(Path.GetInvalidFileNameChars());
            // The '*' is allowed so that wildcard patterns such as "*.txt" pass the check, while
            // the platform's other invalid file-name characters are still rejected.
            hashSet.Remove('*');
            InvalidExtensionChars = hashSet;
        }

        public static FileFilterItem Parse(string fileFilter)
        {
            // The string must contain exactly one '|': "Text(*.txt)|*.txt" gives two parts, while
            // "a|b|c" or a string without '|' throws a FormatException.
            var li = fileFilter.Split('|');
            if (li.Length != 2)
            {
                throw new FormatException($"Invalid file filter '{fileFilter}'");
            }
            // An empty pattern part such as "Text|" or "a;;b" produces an empty entry, which the
            // constructor rejects with an ArgumentException.
            var extensions = li[1].Split(';');
            // The caption is the text before the first '(' with trailing spaces trimmed, so "Text
            // files (*.txt)" becomes "Text files"; a label without '(' is kept whole and
            // untrimmed.
            var pi = li[0].IndexOf('(');
            return new FileFilterItem(pi >= 0 ? li[0].Substring(0, pi).TrimEnd() : li[0], extensions);
        }

        public FileFilterItem(string caption, params string[] extensions)
        {
            if (extensions == null)
            {
                throw new ArgumentNullException(nameof(extensions));
            }
            if (extensions.Length == 0)
            {
                throw new ArgumentException("No extensions provided", nameof(extensions));
            }
            // An extension is rejected if it is null, empty, or contains any character from
            // InvalidExtensionChars; the caption is not checked and may be null.
            if (extensions.Any(e => string.IsNullOrEmpty(e) || e.Any(c => InvalidExtensionChars.Contains(c))))
            {
                throw new ArgumentException("At least one extension is null or contains whitespace characters.", nameof(extensions));
            }
            Caption = caption;
            // The array is stored as passed, not copied.
            Extensions = extensions;
        }

        public string Caption { get; }
        public string[] Extensions { get; }

        public override string ToString()
        {
            var sb = new StringBuilder();
            foreach (var ext in Extensions.Safe())
            {
                if (sb.Length > 0)
                {
                    sb.Append(';');
                }
                // "*.txt" is kept as is, ".txt" becomes "*.txt", "txt" becomes "*.txt", and "a.b"
                // becomes "*a.b".
                if (ext.StartsWith("*"))
                {
                    sb.Append(ext);
                }
                else if (ext.Contains("."))
                {
                    sb.Append('*').Append(ext);
                }
                else
                {
                    sb.Append("*.").Append(ext);
                }
            }
            var extensionsStr = sb.ToString();
            if (string.IsNullOrWhiteSpace(extensionsStr))
            {
                return string.Empty;
            }
            // For example, Caption "Text" with ["txt", "*.log"] gives
            // "Text(*.txt;*.log)|*.txt;*.log"; Parse on this output returns the same caption.
            return Caption + "(" + extensionsStr + ")|" + extensionsStr;
        }
    }
}
