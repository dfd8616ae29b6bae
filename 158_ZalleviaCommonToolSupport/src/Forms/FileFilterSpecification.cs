using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Zallevia.Common.ToolSupport.Forms
{
    /// <summary>
    /// One filter rule read by FolderBrowserFilter.ShouldFilter: a regular expression and whether it
    /// applies to files, folders or both.
    /// </summary>
    public class FileFilterSpecification
    {
        public Regex RegularExpression { get; private set; }
        public bool ApplyToFile { get; set; }
        public bool ApplyToFolder { get; set; }

        public FileFilterSpecification(string pattern, bool applyToFile, bool applyToFolder)
        {
            this.RegularExpression = new Regex(pattern, RegexOptions.IgnoreCase);
            this.ApplyToFile = applyToFile;
            this.ApplyToFolder = applyToFolder;
        }
    }

    /// <summary>
    /// The rules of a FolderBrowserFilter.
    /// </summary>
    public class FileFilterSpecificationCollection : List<FileFilterSpecification>
    {
    }

    /// <summary>
    /// Folder browser the filter and event args belong to; it holds the item identifier list handle
    /// its SelectionChangedEventArgs reads.
    /// </summary>
    public class FolderBrowser
    {
        internal class SafePidl
        {
            public IntPtr Pidl { get; private set; }
            public string Path { get; private set; }

            public SafePidl(IntPtr pidl, string path)
            {
                this.Pidl = pidl;
                this.Path = path;
            }
        }
    }
}
