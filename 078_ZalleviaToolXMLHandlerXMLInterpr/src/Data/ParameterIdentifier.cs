using System;

namespace Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data
{
    /// <summary>
    /// Identifies one parameter: axis, data id, instance (indexer) and list index, with its type.
    /// Sorts by axis, data id, indexer, list indexer.
    /// </summary>
    public class ParameterIdentifier : IComparable<ParameterIdentifier>, IComparable, IEquatable<ParameterIdentifier>
    {
        public ParameterIdentifier(DataTypeDefinition dataTypeDefinition, ushort axisId, uint dataId, ushort indexer, ushort listIndexer,
            EnumDefinition enumDefinition = null, UnionDefinition unionDefinition = null, ParameterArrayIdentifier parameterArrayIdentifier = null)
        {
            DataTypeDefinition = dataTypeDefinition;
            AxisId = axisId;
            DataId = dataId;
            Indexer = indexer;
            ListIndexer = listIndexer;
            EnumDefinition = enumDefinition;
            UnionDefinition = unionDefinition;
            ParameterArrayIdentifier = parameterArrayIdentifier;
        }

        public DataTypeDefinition DataTypeDefinition { get; }
        public ushort AxisId { get; }
        public uint DataId { get; }
        public ushort Indexer { get; }
        public ushort ListIndexer { get; }
        public EnumDefinition EnumDefinition { get; }
        public UnionDefinition UnionDefinition { get; }

        /// <summary>
        /// Set when the parameter is one element of a list (array) parameter.
        /// </summary>
        public ParameterArrayIdentifier ParameterArrayIdentifier { get; }

        public bool IsListItem => ParameterArrayIdentifier != null;

        // The names the drives parts (061 and up) read the value type and the data id under.
        public Type Type => DataTypeDefinition?.Type;

        public uint Id => DataId;

        public ParameterAddress ParameterAddress => new ParameterAddress(DataTypeDefinition?.XmlName, AxisId, DataId, Indexer, ListIndexer);

        public int CompareTo(ParameterIdentifier other)
        {
            if (other == null)
            {
                return 1;
            }

            var result = AxisId.CompareTo(other.AxisId);
            if (result == 0) result = DataId.CompareTo(other.DataId);
            if (result == 0) result = Indexer.CompareTo(other.Indexer);
            if (result == 0) result = ListIndexer.CompareTo(other.ListIndexer);
            return result;
        }

        public int CompareTo(object obj) => CompareTo(obj as ParameterIdentifier);

        public bool Equals(ParameterIdentifier other) => other != null && CompareTo(other) == 0;

        public override bool Equals(object obj) => Equals(obj as ParameterIdentifier);

        public override int GetHashCode() => (int)DataId ^ (AxisId << 24) ^ (Indexer << 12) ^ ListIndexer;

        // The address as the code writes it ("P1.225.0.0": formula attributes, files).
        public override string ToString() => $"P{AxisId}.{DataId}.{Indexer}.{ListIndexer}";
    }
}
