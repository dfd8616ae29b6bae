/*
 * Describes one update: ids, version, language, display texts, release notes and icon bytes.
 * Dependencies holds nested UpdateInfo entries, so the updates can form a tree.
 */
namespace Zallevia.Cloud.Interfaces
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;

    public struct UpdateInfo
    {
        public Guid Id;
        public Guid Type;
        public Version Version;
        public CultureInfo Language;
        public string Name;
        public string Description;
        public string Title;
        public string SubTitle;
        public string ReleaseNotes;
        public byte[] Icon;
        public List<UpdateInfo> Dependencies;
    }
}
