// Written for this build: the debug-only checks of the CPX-AP plug-in's files.
using System;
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
        private static readonly string[] TestAssemblyPrefixes = { "xunit", "nunit", "Microsoft.VisualStudio.TestPlatform" };

        public static void IfDebugAndNotBuildServerOrUnitTest(Action action)
        {
#if DEBUG
            if (IsBuildServer || IsUnitTest)
            {
                return;
            }

            action();
#endif
        }

        private static bool IsBuildServer =>
            BuildServerVariables.Any(name => !string.IsNullOrEmpty(Environment.GetEnvironmentVariable(name)));

        private static bool IsUnitTest =>
            AppDomain.CurrentDomain.GetAssemblies().Any(a =>
                TestAssemblyPrefixes.Any(p => a.GetName().Name.StartsWith(p, StringComparison.OrdinalIgnoreCase)));
    }
}
