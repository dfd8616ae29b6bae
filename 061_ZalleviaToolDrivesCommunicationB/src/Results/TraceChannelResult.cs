/*
 * Holds one trace channel's raw sample values together with its address, physical quantity, unit
 * and data type metadata. Initialise turns the untyped RawValues into typed IDataValue objects,
 * chosen by DataTypeDefinition.Type, and stores them in Values. Unit builds the display unit from
 * the unit definition's symbol or a set override, turning "m" into "mm" for long and ulong
 * channels. Fill RawValues and DataTypeDefinition before calling Initialise, because Values is
 * only assigned there.
 */
namespace Zallevia.Tool.Drives.CommunicationBase.Results
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Drives.CommonLibBase.DataTypeKnowledge;
    using Drives.CommonLibBase.Interfaces;
    using Drives.CommonLibBase.TraceDataValue;

    using XMLHandler.XMLInterpreterBase.Data;
    using XMLHandler.XMLInterpreterBase.Interfaces;

    public class TraceChannelResult : ITraceChannelResult
    {
        /// <summary>
        /// This is set only through SetUnitOverride; any non-null value takes precedence over the
        /// PhysicalUnitDefinition symbol in Unit.
        /// </summary>
        private string _unitOverride;

        public int ChannelId { get; }

        public TraceChannelResult(int channelId)
        {
            ChannelId = channelId;

            // RawValues starts as an empty list, so Initialise on a fresh instance with a matching
            // type yields an empty Values list.
            RawValues = new List<object>();
        }

        public byte Error { get; set; }
        public ParameterAddress ParameterAddress { get; set; }
        public IPhysicalQuantity PhysicalQuantity { get; set; }
        public PhysicalUnitDefinition PhysicalUnitDefinition { get; set; }
        public XMLHandler.XMLInterpreterBase.Data.PhysicalQuantity PhysicalQuantityPosition { get; set; }
        public List<object> RawValues { get; set; }
        public void Initialise()
        {
            IDataTypeDefinition dataTypeDefinition = DataTypeDefinition;
            // Without a data type definition, Initialise returns without assigning Values, which
            // keeps its earlier value, null if never initialised.
            if (dataTypeDefinition == null)
            {
                return;
            }

            // The branches compare the exact Type and unbox each raw element with a direct cast. A
            // boxed int in a short channel, or a null in a value-type channel, therefore throws
            // when ToList runs. A type not listed here leaves Values unchanged.
            if (dataTypeDefinition.Type == typeof(bool))
            {
                IDataTypeKnowledge<bool> knowledge = DataTypeKnowledgeFactory.GetKnowledge<bool>();

                // ToList materialises the list at once, so every cast happens inside Initialise.
                // Each value shares the one knowledge instance and receives this result as its
                // third argument.
                Values = RawValues.Select(x => (IDataValue)new DataValue<bool>((bool)x, knowledge, this)).ToList();
            }
            else if (dataTypeDefinition.Type == typeof(byte))
            {
                IDataTypeKnowledge<byte> knowledge = DataTypeKnowledgeFactory.GetKnowledge<byte>();

                Values = RawValues.Select(x => (IDataValue)new DataValue<byte>((byte)x, knowledge, this)).ToList();
            }
            else if (dataTypeDefinition.Type == typeof(sbyte))
            {
                IDataTypeKnowledge<sbyte> knowledge = DataTypeKnowledgeFactory.GetKnowledge<sbyte>();

                Values = RawValues.Select(x => (IDataValue)new DataValue<sbyte>((sbyte)x, knowledge, this)).ToList();
            }
            else if (dataTypeDefinition.Type == typeof(short))
            {
                IDataTypeKnowledge<short> knowledge = DataTypeKnowledgeFactory.GetKnowledge<short>();

                Values = RawValues.Select(x => (IDataValue)new DataValue<short>((short)x, knowledge, this)).ToList();
            }
            else if (dataTypeDefinition.Type == typeof(ushort))
            {
                IDataTypeKnowledge<ushort> knowledge = DataTypeKnowledgeFactory.GetKnowledge<ushort>();

                Values = RawValues.Select(x => (IDataValue)new DataValue<ushort>((ushort)x, knowledge, this)).ToList();
            }
            else if (dataTypeDefinition.Type == typeof(int))
            {
                IDataTypeKnowledge<int> knowledge = DataTypeKnowledgeFactory.GetKnowledge<int>();

                Values = RawValues.Select(x => (IDataValue)new DataValue<int>((int)x, knowledge, this)).ToList();
            }
            else if (dataTypeDefinition.Type == typeof(uint))
            {
                IDataTypeKnowledge<uint> knowledge = DataTypeKnowledgeFactory.GetKnowledge<uint>();

                Values = RawValues.Select(x => (IDataValue)new DataValue<uint>((uint)x, knowledge, this)).ToList();
            }
            else if (dataTypeDefinition.Type == typeof(long))
            {
                IDataTypeKnowledge<long> knowledge = DataTypeKnowledgeFactory.GetKnowledge<long>();

                Values = RawValues.Select(x => (IDataValue)new DataValue<long>((long)x, knowledge, this)).ToList();
            }
            else if (dataTypeDefinition.Type == typeof(ulong))
            {
                IDataTypeKnowledge<ulong> knowledge = DataTypeKnowledgeFactory.GetKnowledge<ulong>();

                Values = RawValues.Select(x => (IDataValue)new DataValue<ulong>((ulong)x, knowledge, this)).ToList();
            }
            else if (dataTypeDefinition.Type == typeof(float))
            {
                IDataTypeKnowledge<float> knowledge = DataTypeKnowledgeFactory.GetKnowledge<float>();

                Values = RawValues.Select(x => (IDataValue)new DataValue<float>((float)x, knowledge, this)).ToList();
            }
            else if (dataTypeDefinition.Type == typeof(double))
            {
                IDataTypeKnowledge<double> knowledge = DataTypeKnowledgeFactory.GetKnowledge<double>();

                Values = RawValues.Select(x => (IDataValue)new DataValue<double>((double)x, knowledge, this)).ToList();
            }
            else if (dataTypeDefinition.Type == typeof(string))
            {
                IDataTypeKnowledge<string> knowledge = DataTypeKnowledgeFactory.GetKnowledge<string>();

                Values = RawValues.Select(x => (IDataValue)new DataValue<string>((string)x, knowledge, this)).ToList();
            }
            else if (dataTypeDefinition.Type == typeof(EnumEntry))
            {
                IDataTypeKnowledge<EnumEntry> knowledge = DataTypeKnowledgeFactory.GetKnowledge<EnumEntry>();

                Values = RawValues.Select(x => (IDataValue)new DataValue<EnumEntry>((EnumEntry)x, knowledge, this)).ToList();
            }
        }

        /// <summary>
        /// Only Initialise assigns this, through the private setter.
        /// </summary>
        public IEnumerable<IDataValue> Values { get; private set; }
        public string Name { get; set; }

        /// <summary>
        /// This is null when no DataTypeDefinition is set.
        /// </summary>
        public Type ValueType => DataTypeDefinition?.Type;

        public string Unit
        {
            get
            {
                string unit = PhysicalUnitDefinition?.Symbol;
                if (_unitOverride != null)
                {
                    // The override replaces the symbol even when PhysicalUnitDefinition is null.
                    unit = _unitOverride;
                }
                // The "m" check runs after the override is applied. For example, symbol "m" with a
                // long type returns "mm", with a float type returns "m", and an override of "m" on
                // a ulong channel also returns "mm".
                if (unit == "m")
                {
                    if (DataTypeDefinition?.Type == typeof(long) || DataTypeDefinition?.Type == typeof(ulong))
                    {
                        return "mm";
                    }
                }
                return unit;
            }
        }
        public IDataTypeDefinition DataTypeDefinition { get; set; }
        /// <summary>
        /// The override is read on every Unit access, so it takes effect at once and does not
        /// affect Values.
        /// </summary>
        public void SetUnitOverride(string unitOverride)
        {
            _unitOverride = unitOverride;
        }
    }
}
