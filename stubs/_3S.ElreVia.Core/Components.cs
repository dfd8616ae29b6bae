// Stand-in for the core of the visualisation tree of the IEC programming system (_3S.ElreVia.*): the release
// marker and type GUID attributes that 151 puts on its enums, and the namespaces its using directives name.
using System;

namespace _3S.ElreVia.Core.Components
{
    /// <summary>Marks an enum member as released API.</summary>
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class ReleasedEnumMemberAttribute : Attribute
    {
    }

    /// <summary>The GUID under which the component system knows a type.</summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Enum | AttributeTargets.Struct)]
    public sealed class TypeGuidAttribute : Attribute
    {
        public TypeGuidAttribute(string stGuid)
        {
            Guid = new Guid(stGuid);
        }

        public Guid Guid { get; private set; }
    }
}

// 151 names these namespaces in using directives and uses no type of them.
namespace _3S.ElreVia.Core.Objects
{
    internal static class NamespaceInUse
    {
    }
}

namespace _3S.ElreVia.VisualElement
{
    internal static class NamespaceInUse
    {
    }
}

namespace _3S.ElreVia.ProjectCompare
{
    internal static class NamespaceInUse
    {
    }
}

namespace _3S.ElreVia.LibraryManagement
{
    internal static class NamespaceInUse
    {
    }
}
