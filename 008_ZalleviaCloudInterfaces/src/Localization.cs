/*
 * Per-language texts (title, subtitle, description, release notes) for one CultureInfo, as held by
 * FirmwareInfo.Localizations.
 */
using System.Globalization;

namespace Zallevia.Cloud.Interfaces
{
    public class Localization
    {
        public CultureInfo Language { get; set; }

        public string Title { get; set; }

        public string SubTitle { get; set; }

        public string Description { get; set; }

        public string ReleaseNotes { get; set; }
    }
}
