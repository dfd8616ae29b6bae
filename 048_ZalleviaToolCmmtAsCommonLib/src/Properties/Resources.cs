using System.IO;

namespace Zallevia.Tool.CmmtAs.CommonLib.Properties
{
    /// <summary>
    /// The CMMT-AS tool's name and the data its data model (050) reads, shipped as embedded files under src/Resources:
    /// the tool's internal parameters and the translation tables of the device description and of the internal parameters.
    /// </summary>
    public static class Resources
    {
        /// <summary>The tool's plug-in type; its drive-component data lie in "CMMT-AS-Model" beside the tool.</summary>
        public static string applicationName => "CMMT-AS";

        public static string InternalParameters => Read("InternalParameters.xml");

        public static string InternalParametersXMLTranslations_en => Read("InternalParametersXMLTranslations_en.csv");

        public static string InternalParametersXMLTranslations_de => Read("InternalParametersXMLTranslations_de.csv");

        public static string DeviceXMLTranslations_en => Read("DeviceXMLTranslations_en.csv");

        public static string DeviceXMLTranslations_de => Read("DeviceXMLTranslations_de.csv");

        private static string Read(string name)
        {
            using (var stream = typeof(Resources).Assembly.GetManifestResourceStream("Zallevia.Tool.CmmtAs.CommonLib.Properties." + name))
            using (var reader = new StreamReader(stream))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
