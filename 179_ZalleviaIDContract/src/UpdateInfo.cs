/*
 * Metadata record for an update: ids, version, culture, text fields and raw icon bytes.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Zallevia.ID.Contract
{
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
        /// <summary>
        /// Dependencies nest as further UpdateInfo values; a default struct leaves this list null.
        /// </summary>
        public List<UpdateInfo> Dependencies;
    }
}
