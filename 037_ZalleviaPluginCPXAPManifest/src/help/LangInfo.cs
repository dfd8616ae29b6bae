/*
 * Per-language help-tile entry: language code, title, description, help file name and Base64
 * image.
 */
namespace Zallevia.Plugin.CPX_AP.Manifest.help
{
    class LangInfo
    {
        public string Language { get; set; }

        public string Title { get; set; }

        public string Description { get; set; }

        public string HelpFileName { get; set; }

        public string Image { get; set; }
    }
}
