using System;

namespace Zallevia.Plugin.Hosting.HelperClasses
{
    /// <summary>
    /// Marks a remote-object parameter that crosses the boundary as a remote object (by reference).
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter, Inherited = false)]
    public sealed class RemoteParameterAttribute : Attribute
    {
    }
}
