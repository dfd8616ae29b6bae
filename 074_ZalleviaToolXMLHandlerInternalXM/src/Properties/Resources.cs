using System.IO;

namespace Zallevia.Tool.XMLHandler.InternalXMLInterpreter.Properties
{
    /// <summary>
    /// The internal-parameter schema shipped with the assembly (src/Resources/InternalParameters.xsd, embedded).
    /// </summary>
    internal static class Resources
    {
        internal static string InternalParameters
        {
            get
            {
                using (var stream = typeof(Resources).Assembly.GetManifestResourceStream("Zallevia.Tool.XMLHandler.InternalXMLInterpreter.Properties.InternalParameters.xsd"))
                using (var reader = new StreamReader(stream))
                {
                    return reader.ReadToEnd();
                }
            }
        }
    }
}
