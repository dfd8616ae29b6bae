// The debug-only checks of the CPX-AP plug-in's files.
using System;
using System.IO;
using System.Linq;

namespace Zallevia.Plugin.CPX_AP.Common
{
    /// <summary>
    /// Runs developer checks (a debugger launch, an exception for an unhandled case) only in a debug
    /// build that runs neither on a build server nor inside a unit test run.
    /// </summary>
    public static class DebugHelper
    {
        private static readonly string[] BuildServerVariables = { "CI", "TF_BUILD", "BUILD_NUMBER" };
        private static readonly string[] TestAssemblyPrefixes = { "xunit", "nunit", "Microsoft.VisualStudio.TestPlatform", "testhost" };

        public static void IfDebugAndNotBuildServerOrUnitTest(Action action)
        {
#if DEBUG
            if (IsBuildServer || IsUnitTest)
            {
                return;
            }

            try
            {
                action();
            }
            catch (NotImplementedException)
            {
                // a runtime that cannot launch a debugger (Mono's Debugger.Launch) leaves the check out
            }
#endif
        }

        private static bool IsBuildServer =>
            BuildServerVariables.Any(name => !string.IsNullOrEmpty(Environment.GetEnvironmentVariable(name)));

        /// <summary>
        /// A test assembly in this domain, or a test host as the process's program: a plug-in the test starts in a domain
        /// of its own loads no test assembly there.
        /// </summary>
        private static bool IsUnitTest =>
            AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetName().Name)
                .Concat(new[] { Path.GetFileName(Environment.GetCommandLineArgs()[0]) })
                .Any(name => TestAssemblyPrefixes.Any(p => name.StartsWith(p, StringComparison.OrdinalIgnoreCase)));
    }
}
