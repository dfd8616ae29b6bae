/*
 * Defines three identical version strings as const fields, which the compiler inlines wherever
 * they are referenced.
 */
using System.Runtime.CompilerServices;

namespace System
{
    internal static class AssemblyVersionInformation
    {
        internal const string AssemblyVersion = "0.1.0.70";
        internal const string AssemblyFileVersion = "0.1.0.70";
        internal const string AssemblyInformationalVersion = "0.1.0.70";
    }
}
