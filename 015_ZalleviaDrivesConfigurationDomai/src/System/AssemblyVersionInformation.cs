/*
 * Holds this assembly's version as an internal compile-time string constant.
 */
namespace System
{
    internal static class AssemblyVersionInformation
    {
        internal const string Version = "1.1.0.112";
    }
}
