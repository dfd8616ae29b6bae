using System.Diagnostics;
using System.Runtime.CompilerServices;
using Zallevia.Plugin.Contract.Metadata;

[assembly: InternalsVisibleTo("Hosting.TestPlugin.g")]
[assembly: InternalsVisibleTo("Hosting.Tests")]

namespace Hosting.TestPlugin
{
    /// <summary>
    /// Internal, as if it stood in a contract assembly: the loader takes every exported type of the
    /// plug-in assembly that the interface is assignable from as an implementation.
    /// </summary>
    internal interface IEchoPlugin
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
