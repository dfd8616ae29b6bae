using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Zallevia.ProjectConverter
{
    class Program
    {
        /// <summary>
        /// Registers the embedded-assembly resolver first, so that references loaded by the handler
        /// (log4net, Newtonsoft.Json) can be satisfied from resources of this executable.
        /// </summary>
        static int Main(string[] args)
        {
            // Set event handlers before doing anything
            AppDomain.CurrentDomain.AssemblyResolve += OnResolveAssembly;

            // The converter's error code becomes the process exit code; -1 marks a wrong argument
            // count or a missing project file.
            var errorCode = ProgramHandler.HandleProject(args);
            return errorCode;
        }

        /// <summary>
        /// Loads referenced assemblies that are embedded as resources of the executing assembly.
        /// </summary>
        private static Assembly OnResolveAssembly(object sender, ResolveEventArgs args)
        {
            var executingAssembly = Assembly.GetExecutingAssembly();
            var requestedName = new AssemblyName(args.Name);

            var resourcePath = requestedName.Name + ".dll";
            // Without culture information the neutral resource name is used as built above.
            if (requestedName.CultureInfo != null && !requestedName.CultureInfo.Equals(CultureInfo.InvariantCulture))
            {
                // Satellite assemblies are looked up under a culture-named prefix, for example
                // "de\Name.dll".
                resourcePath = string.Format("{0}\\{1}", requestedName.CultureInfo, resourcePath);
            }

            using (Stream stream = executingAssembly.GetManifestResourceStream(resourcePath))
            {
                if (stream == null)
                {
                    return null;
                }

                var assemblyBytes = new byte[stream.Length];
                // A single Read call is assumed to fill the whole buffer of stream length.
                stream.Read(assemblyBytes, 0, assemblyBytes.Length);
                return Assembly.Load(assemblyBytes);
            }
        }
    }
}
