/*
 * Holds the assembly version as an internal compile-time string constant.
 */
namespace System
{
    internal static class AssemblyVersionInformation
    {
        internal const string Version = "0.1.0.275";
    }
}
