/*
 * Help-tile data serialized to JSON: a root help folder plus per-language entries.
 */
using System.Collections.Generic;

namespace Zallevia.Plugin.CPX_AP.Manifest.help
{
    class HelpTileInformation
    {
        public string HelpRootFolder { get; set; }

        public List<LangInfo> LangList { get; } = new List<LangInfo>();
    }
}
