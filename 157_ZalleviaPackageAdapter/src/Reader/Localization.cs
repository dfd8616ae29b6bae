using System.Collections.Generic;
using System.Globalization;

namespace Zallevia.Package.Adapter.Reader
{
    /// <summary>
    /// Texts of a package in one language, keyed by their use (e.g. "releasenotes").
    /// </summary>
    public class Localization
    {
        public CultureInfo Language { get; set; }

        public Dictionary<string, string> LocalizationEntry { get; } = new Dictionary<string, string>();
    }
}
