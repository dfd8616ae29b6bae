using System;

namespace Zallevia.Plugin.Annotations
{
    /// <summary>
    /// Marks a contract interface whose pipeline adapters are generated as a plug-in interface.
    /// </summary>
    [AttributeUsage(AttributeTargets.Interface | AttributeTargets.Class, Inherited = false)]
    public sealed class AddinPluginInterfaceAttribute : Attribute
    {
    }

    /// <summary>
    /// Gives the name under which a contract member is exposed across the add-in boundary.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Event, Inherited = false)]
    public sealed class AddInApiNameAttribute : Attribute
    {
        public AddInApiNameAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }

    /// <summary>
    /// Marks a type that was written by the pipeline generator.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface, Inherited = false)]
    public sealed class GeneratedTypesAttribute : Attribute
    {
    }

    /// <summary>
    /// Marks a member of a generated type that may hold hand-written code.
    /// </summary>
    [AttributeUsage(AttributeTargets.All, Inherited = false)]
    public sealed class AllowNonGeneratedCodeAttribute : Attribute
    {
    }

    /// <summary>
    /// Marks a remote-object parameter that is passed across the boundary by value (serialized).
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter, Inherited = false)]
    public sealed class SerializeableRemoteParameterAttribute : Attribute
    {
    }

    /// <summary>
    /// Marks a remote-object result that is passed across the boundary by value (serialized).
    /// </summary>
    [AttributeUsage(AttributeTargets.ReturnValue | AttributeTargets.Method, Inherited = false)]
    public sealed class SerializeableRemoteResultAttribute : Attribute
    {
    }
}

namespace Zallevia.Plugin.Annotations
{
    /// <summary>
    /// Names the generator (tool and version) that wrote a pipeline type.
    /// </summary>
    [AttributeUsage(AttributeTargets.All, Inherited = false)]
    public sealed class GeneratedCodeAttribute : Attribute
    {
        public GeneratedCodeAttribute(string tool, string version)
        {
            Tool = tool;
            Version = version;
        }

        public string Tool { get; }

        public string Version { get; }
    }
}
