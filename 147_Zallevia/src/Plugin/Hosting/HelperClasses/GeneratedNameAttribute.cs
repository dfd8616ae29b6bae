using System;

namespace Zallevia.Plugin.Hosting.HelperClasses
{
    /// <summary>
    /// Gives the generated (unique) name of a remote-object member, e.g. "GetFileExtensions_736957165".
    /// </summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Property, Inherited = false)]
    public sealed class GeneratedNameAttribute : Attribute
    {
        public GeneratedNameAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }
}
