// Stand-in for the pipeline segment attributes of the .NET Framework's System.AddIn (System.AddIn.Pipeline): the
// generated adapters are marked with them; the plug-in hosting finds its pipeline types by name, not by these marks.
namespace System.AddIn.Pipeline
{
    /// <summary>Marks the add-in side's view of a contract.</summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface, AllowMultiple = false)]
    public sealed class AddInBaseAttribute : Attribute
    {
    }

    /// <summary>Marks a host-side adapter of a contract.</summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public sealed class HostAdapterAttribute : Attribute
    {
    }
}
