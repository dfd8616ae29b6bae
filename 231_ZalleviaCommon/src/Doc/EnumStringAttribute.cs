// Names the resource that holds the display text of an enum value and how far that text is done; the enum values of
// the CMMX variables carry it.
using System;

namespace Zallevia.Common.Doc
{
    /// <summary>How far a documented text is done.</summary>
    public enum AttributeStatus
    {
        Open,
        Done
    }

    /// <summary>The display text of an enum value: the resource type and key that hold it.</summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public sealed class EnumStringAttribute : Attribute
    {
        public EnumStringAttribute(Type resourceType, AttributeStatus status, string resourceKey)
        {
            ResourceType = resourceType;
            Status = status;
            ResourceKey = resourceKey;
        }

        public Type ResourceType { get; private set; }

        public AttributeStatus Status { get; private set; }

        public string ResourceKey { get; private set; }
    }
}
