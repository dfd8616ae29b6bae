using System.Globalization;
using System.Resources;

namespace Zallevia.ToolSuite.Importer.Properties
{
    // The import error messages the importers read are plain English texts in Resources.resx,
    // chosen because no file holds them.

    /// <summary>
    /// Strings of Zallevia.ToolSuite.Importer.
    /// </summary>
    public static class Resources
    {
        private static ResourceManager _resourceManager;

        public static ResourceManager ResourceManager =>
            _resourceManager ?? (_resourceManager = new ResourceManager("Zallevia.ToolSuite.Importer.Properties.Resources", typeof(Resources).Assembly));

        public static CultureInfo Culture { get; set; }

        public static string Importer_InvalidDataFormat => ResourceManager.GetString("Importer_InvalidDataFormat", Culture);

        public static string Importer_ApplicationInformationNotFound => ResourceManager.GetString("Importer_ApplicationInformationNotFound", Culture);

        public static string Importer_InvalidApplication => ResourceManager.GetString("Importer_InvalidApplication", Culture);

        public static string Importer_RecursiveGroupDefinitionDetected => ResourceManager.GetString("Importer_RecursiveGroupDefinitionDetected", Culture);

        public static string Importer_GroupNotFound => ResourceManager.GetString("Importer_GroupNotFound", Culture);
    }
}
