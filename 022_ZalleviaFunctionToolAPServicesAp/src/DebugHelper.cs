using System;
using System.Linq;

namespace Zallevia.FunctionTool.APServices.ApddHandling
{
    /// <summary>
    /// Runs developer checks only in a debug build that runs neither on a build server nor inside a unit test run.
    /// </summary>
    internal static class DebugHelper
    {
        private static readonly string[] BuildServerVariables = { "CI", "TF_BUILD", "BUILD_NUMBER" };
        private static readonly string[] TestAssemblyPrefixes = { "xunit", "nunit", "Microsoft.VisualStudio.TestPlatform" };

        public static void IfDebugAndNotBuildServerOrUnitTest(Action action)
        {
#if DEBUG
            var isBuildServer = BuildServerVariables.Any(name => !string.IsNullOrEmpty(Environment.GetEnvironmentVariable(name)));
            var isUnitTest = AppDomain.CurrentDomain.GetAssemblies()
                .Any(assembly => TestAssemblyPrefixes.Any(prefix => assembly.FullName.StartsWith(prefix, StringComparison.OrdinalIgnoreCase)));
            if (!isBuildServer && !isUnitTest)
            {
                action();
            }
#endif
        }
    }
}
