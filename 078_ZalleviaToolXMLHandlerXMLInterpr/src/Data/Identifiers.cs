using System;

namespace Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data
{
    /// <summary>
    /// Address of an internal parameter: its type name and id.
    /// </summary>
    public class InternalParameterAddress : IEquatable<InternalParameterAddress>, IComparable<InternalParameterAddress>
    {
        public InternalParameterAddress(string typeName, uint id)
        {
            TypeName = typeName;
            Id = id;
        }

        /// <summary>The address of one item of a dictionary list: the list's address and the item's appendix.</summary>
        public InternalParameterAddress(string typeName, uint id, string appendix)
            : this(typeName, id)
        {
            Appendix = appendix;
        }

        public string TypeName { get; }
        public uint Id { get; }
        public string Appendix { get; }

        /// <summary>The name the drives parts read the type name under.</summary>
        public string TypeString => TypeName;

        public InternalParameterAddress GetInternalParameterAddressWithAppendix(string appendix) => new InternalParameterAddress(TypeName, Id, appendix);

        // The type name is not part of the identity: the tools' address constants name the internal file's type class
        // ("float", "RoleList"), the internal interpreter (073) the .NET type ("Single", "EnumEntry"); the id is unique.
        public bool Equals(InternalParameterAddress other) => other != null && other.Id == Id && other.Appendix == Appendix;
        public override bool Equals(object obj) => Equals(obj as InternalParameterAddress);
        public override int GetHashCode() => (int)Id ^ (Appendix?.GetHashCode() ?? 0);
        // The address as the code writes it ("I18", the tools' *_AddressString constants and formula attributes).
        public override string ToString() => Appendix == null ? $"I{Id}" : $"I{Id}{Appendix}";

        /// <summary>Orders by id, then appendix, as equality does (lists sort their parameters by address).</summary>
        public int CompareTo(InternalParameterAddress other)
        {
            if (other == null) return 1;
            var result = Id.CompareTo(other.Id);
            return result != 0 ? result : string.CompareOrdinal(Appendix, other.Appendix);
        }
    }

    /// <summary>
    /// Address of a device parameter: type name, axis, data id, instance and array index.
    /// </summary>
    public class ParameterAddress : IEquatable<ParameterAddress>, IComparable<ParameterAddress>
    {
        public ParameterAddress(string typeName, ushort axis, uint dataId, ushort instance = 0, ushort arrayIndex = 0)
        {
            TypeName = typeName;
            Axis = axis;
            DataId = dataId;
            Instance = instance;
            ArrayIndex = arrayIndex;
        }

        public string TypeName { get; }
        public ushort Axis { get; }
        public uint DataId { get; }
        public ushort Instance { get; }
        public ushort ArrayIndex { get; }

        // The names the drives parts (060 and up) read the same parts of the address under.
        public string TypeString => TypeName;
        public ushort AxisId => Axis;
        public uint Id => DataId;
        public ushort Indexer => Instance;
        public ushort ListIndexer => ArrayIndex;

        public bool Equals(ParameterAddress other) => other != null && other.Axis == Axis && other.DataId == DataId && other.Instance == Instance && other.ArrayIndex == ArrayIndex && other.TypeName == TypeName;
        public override bool Equals(object obj) => Equals(obj as ParameterAddress);
        public override int GetHashCode() => (int)DataId ^ (Axis << 24) ^ (Instance << 16) ^ ArrayIndex;
        // The address as the code writes it ("P1.225.0.0": formula attributes, files), like "M0.9010.0" and "D0.1.0".
        public override string ToString() => $"P{Axis}.{DataId}.{Instance}.{ArrayIndex}";

        /// <summary>Orders by axis, data id, instance, then array index (lists sort their parameters by address).</summary>
        public int CompareTo(ParameterAddress other)
        {
            if (other == null) return 1;
            var result = Axis.CompareTo(other.Axis);
            if (result == 0) result = DataId.CompareTo(other.DataId);
            if (result == 0) result = Instance.CompareTo(other.Instance);
            return result != 0 ? result : ArrayIndex.CompareTo(other.ArrayIndex);
        }
    }

    /// <summary>
    /// Address of a device method: axis, method id and instance (indexer); written "M{axis}.{id}.{indexer}".
    /// </summary>
    public class MethodAddress : IEquatable<MethodAddress>
    {
        public MethodAddress(ushort axisId, uint id, ushort indexer)
        {
            AxisId = axisId;
            Id = id;
            Indexer = indexer;
        }

        public ushort AxisId { get; }
        public uint Id { get; }
        public ushort Indexer { get; }

        public bool Equals(MethodAddress other) => other != null && other.AxisId == AxisId && other.Id == Id && other.Indexer == Indexer;
        public override bool Equals(object obj) => Equals(obj as MethodAddress);
        public override int GetHashCode() => (int)Id ^ (AxisId << 24) ^ (Indexer << 16);
        public override string ToString() => $"M{AxisId}.{Id}.{Indexer}";
    }

    /// <summary>
    /// Address of a device diagnosis message: axis, diagnosis id and instance; written "D{axis}.{id}.{instance}".
    /// </summary>
    public class DiagnosisAddress : IEquatable<DiagnosisAddress>
    {
        public DiagnosisAddress(ushort axisId, uint id, ushort instance)
        {
            AxisId = axisId;
            Id = id;
            Instance = instance;
        }

        public ushort AxisId { get; }
        public uint Id { get; }
        public ushort Instance { get; }

        public bool Equals(DiagnosisAddress other) => other != null && other.AxisId == AxisId && other.Id == Id && other.Instance == Instance;
        public override bool Equals(object obj) => Equals(obj as DiagnosisAddress);
        public override int GetHashCode() => (int)Id ^ (AxisId << 24) ^ (Instance << 16);
        public override string ToString() => $"D{AxisId}.{Id}.{Instance}";
    }

    /// <summary>
    /// Where a component sits: parent component id and name, component id and name, and instance index.
    /// </summary>
    public class FullComponentPath
    {
        public FullComponentPath(uint parentComponentId, string parentComponentName, uint componentId, string componentName, uint index)
        {
            ParentComponentId = parentComponentId;
            ParentComponentName = parentComponentName;
            ComponentId = componentId;
            ComponentName = componentName;
            Index = index;
        }

        public uint ParentComponentId { get; }
        public string ParentComponentName { get; }
        public uint ComponentId { get; }
        public string ComponentName { get; private set; }
        public uint Index { get; }

        /// <summary>Takes the translated name of the component (drives data model, 062).</summary>
        public void SetTranslationItem(ComponentTranslationItem translationItem)
        {
            if (translationItem?.Name != null)
            {
                ComponentName = translationItem.Name;
            }
        }

        public override string ToString() => $"{ParentComponentName}/{ComponentName}[{Index}]";

        /// <summary>The path as the drives UI shows it in a group header.</summary>
        public string PathText => ToString();
    }

    public class MethodIdentifier : IEquatable<MethodIdentifier>
    {
        public MethodIdentifier(uint axis, uint id, uint instance)
        {
            Axis = axis;
            Id = id;
            Instance = instance;
        }

        public uint Axis { get; }
        public uint Id { get; }
        public uint Instance { get; }

        /// <summary>The method's address (axis, id, instance as indexer).</summary>
        public MethodAddress MethodAddress => new MethodAddress((ushort)Axis, Id, (ushort)Instance);

        public bool Equals(MethodIdentifier other) => other != null && other.Axis == Axis && other.Id == Id && other.Instance == Instance;
        public override bool Equals(object obj) => Equals(obj as MethodIdentifier);
        public override int GetHashCode() => (int)(Id ^ (Axis << 24) ^ (Instance << 16));
    }

    public class ComponentIdentifier : IEquatable<ComponentIdentifier>
    {
        public ComponentIdentifier(uint axis, uint componentId, uint instance)
        {
            Axis = axis;
            ComponentId = componentId;
            Instance = instance;
        }

        public uint Axis { get; }
        public uint ComponentId { get; }
        public uint Instance { get; }

        public bool Equals(ComponentIdentifier other) => other != null && other.Axis == Axis && other.ComponentId == ComponentId && other.Instance == Instance;
        public override bool Equals(object obj) => Equals(obj as ComponentIdentifier);
        public override int GetHashCode() => (int)(ComponentId ^ (Axis << 24) ^ (Instance << 16));
    }

    /// <summary>
    /// An unsigned fraction (numerator / denominator), e.g. a gearbox ratio.
    /// </summary>
    public class Ufraction
    {
        public Ufraction(uint numerator, uint denominator)
        {
            Numerator = numerator;
            Denominator = denominator;
        }

        public uint Numerator { get; set; }
        public uint Denominator { get; set; }

        public float ToFloat() => Denominator == 0 ? float.NaN : (float)Numerator / Denominator;

        public override string ToString() => $"{Numerator}/{Denominator}";
    }
}
