using System.Diagnostics;
using Zallevia.Plugin.Contract.Metadata;

namespace Hosting.TestPlugin
{
    public interface IEchoPlugin
    {
        /// <summary>Returns the text with the id of the process the plug-in runs in.</summary>
        string Echo(string text);
    }

    public class EchoPlugin : IEchoPlugin
    {
        public string Echo(string text)
        {
            return text + "@" + Process.GetCurrentProcess().Id;
        }
    }

    public class EchoPluginManifest : PluginManifest
    {
        public EchoPluginManifest()
        {
            Id = "Hosting.TestPlugin.Echo";
            Version = "1.0";
            BusinessLogicAssemblyPath = "Hosting.TestPlugin.dll";
        }
    }
}

namespace Hosting.TestPlugin
{
    /// <summary>A plug-in interface the plug-in assembly has no implementation of.</summary>
    public interface IMissingPlugin
    {
    }
}
