using System.IO;

namespace Zallevia.Tool.XMLHandler.XMLInterpreter.Properties
{
    /// <summary>
    /// The device description schemas shipped with the assembly (src/Resources/*.xsd, embedded).
    /// </summary>
    internal static class Resources
    {
        internal static string Device => Read("Device.xsd");

        internal static string Device0_9 => Read("Device0_9.xsd");

        internal static string Device0_10 => Read("Device0_10.xsd");

        internal static string Device0_11 => Read("Device0_11.xsd");

        private static string Read(string name)
        {
            using (var stream = typeof(Resources).Assembly.GetManifestResourceStream("Zallevia.Tool.XMLHandler.XMLInterpreter.Resources." + name))
            using (var reader = new StreamReader(stream))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
