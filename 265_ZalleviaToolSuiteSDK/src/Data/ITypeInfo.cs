/*
 * Exposes a type name as a string together with a System.Version.
 */
using System;

namespace Zallevia.ToolSuite.SDK.Data
{
    public interface ITypeInfo
    {
        string Type { get; }
        Version Version { get; }
    }
}
