// Stand-in for the component attributes of the IEC programming system's core (PELTELOR.ElreVia.Core.Components):
// the release markers and the type GUID that the contract parts 096, 285 and 345 put on their types.
using System;

namespace PELTELOR.ElreVia.Core.Components
{
    /// <summary>Marks an interface as released API.</summary>
    [AttributeUsage(AttributeTargets.Interface)]
    public sealed class ReleasedInterfaceAttribute : Attribute
    {
    }

    /// <summary>Marks a class as released API.</summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct)]
    public sealed class ReleasedClassAttribute : Attribute
    {
    }

    /// <summary>Marks a delegate as released API.</summary>
    [AttributeUsage(AttributeTargets.Delegate)]
    public sealed class ReleasedDelegateAttribute : Attribute
    {
    }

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
