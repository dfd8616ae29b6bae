using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Tool.Drives.CommonLibBase.DataTypeKnowledge;
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.Drives.CommonLibBase.TraceDataValue;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;

namespace Zallevia.Tool.Drives.LogicBase.TraceRecord
{
    /// <summary>
    /// Represents an imported version of a trace channel result.
    /// </summary>
    public abstract class ImportedTraceChannelResultBase : ITraceChannelResult
    {
        /// <summary>
        /// When this is set it takes precedence over the symbol from PhysicalUnitDefinition.
        /// </summary>
        private string _unitOverride;

        /// <summary>
        /// Initializes a new instance of the <see cref="ImportedTraceChannelResultBase" /> class.
        /// </summary>
        /// <param name="channelId">The id of the trace channel.</param>
        public ImportedTraceChannelResultBase(int channelId)
        {
            ChannelId = channelId;
            // An empty list is created so that Initialise can run before any samples are added.
            RawValues = new List<object>();
        }

        /// <summary>
        /// Gets the id of the channel.
        /// </summary>
        public int ChannelId { get; }

        /// <summary>
        /// Value that indicates whether the read process succeeded.
        /// Equal to 0 if successful; 1 if areference value could not be read; 2 if a feedback value could not be read
        /// </summary>
        public byte Error { get; set; }

        /// <summary>
        /// Gets or sets the parameter address of the value data.
        /// </summary>
        public ParameterAddress ParameterAddress { get; set; }

        /// <summary>
        /// Gets or sets the physical quantity of the raw data.
        /// </summary>
        public IPhysicalQuantity PhysicalQuantity { get; set; }

        /// <summary>
        /// Gets or sets the physical unit definition of the raw data.
        /// </summary>
        public PhysicalUnitDefinition PhysicalUnitDefinition { get; set; }

        /// <summary>
        /// Gets or sets the physical position quantity of the raw data.
        /// </summary>
        public Tool.XMLHandler.XMLInterpreterBase.Data.PhysicalQuantity PhysicalQuantityPosition { get; set; }

        /// <summary>
        /// Gets or sets the raw sample values.
        /// </summary>
        public List<object> RawValues { get; set; }

        /// <summary>
        /// Gets or sets the name of recorded value to identify it.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets the value type of the recorded values.
        /// </summary>
        public Type ValueType
        {
            // This is null until DataTypeDefinition is set.
            get { return DataTypeDefinition?.Type; }
        }

        /// <summary>
        /// Gets the unit of the recorded values.
        /// </summary>
        public string Unit
        {
            get
            {
                var symbol = PhysicalUnitDefinition?.Symbol;

                // An override replaces the symbol, but a symbol of "m" is still subject to the
                // position rule below.
                if (_unitOverride != null)
                {
                    symbol = _unitOverride;
                }

                // Only metre values stored as integer types (long or ulong) are reported as "mm".
                // Float metre values keep "m".
                if (symbol == "m")
                {
                    // Valid positions
                    if (DataTypeDefinition?.Type == typeof(long) || DataTypeDefinition?.Type == typeof(ulong))
                    {
                        return "mm";
                    }
                }

                return symbol;
            }
        }

        /// <summary>
        /// Gets the collection of sample values.
        /// </summary>
        public IEnumerable<IDataValue> Values { get; private set; }

        /// <summary>
        /// Gets or sets the type of the data value, e.g. Real32, Real64, Bool.
        /// </summary>
        public IDataTypeDefinition DataTypeDefinition { get; set; }

        /// <summary>
        /// Sets the unit override.
        /// </summary>
        /// <param name="unitOverride">The unit override.</param>
        public void SetUnitOverride(string unitOverride)
        {
            _unitOverride = unitOverride;
        }

        /// <summary>
        /// Initializes the values depending on the current data type.
        /// </summary>
        public void Initialise()
        {
            // Without a type definition Values is left as it was, null if never set, since the raw
            // data cannot be interpreted.
            if (DataTypeDefinition == null)
            {
                return;
            }

            // Each raw entry must be boxed as exactly the declared type; for example, a boxed int
            // under a long definition throws InvalidCastException on unboxing.
            if (DataTypeDefinition.Type == typeof(bool))
            {
                var knowledge = DataTypeKnowledgeFactory.GetKnowledge<bool>();
                Values = RawValues.Select(x => (IDataValue)new DataValue<bool>((bool)x, knowledge, this)).ToList();
            }
            else if (DataTypeDefinition.Type == typeof(byte))
            {
                var knowledge = DataTypeKnowledgeFactory.GetKnowledge<byte>();
                Values = RawValues.Select(x => (IDataValue)new DataValue<byte>((byte)x, knowledge, this)).ToList();
            }
            else if (DataTypeDefinition.Type == typeof(sbyte))
            {
                var knowledge = DataTypeKnowledgeFactory.GetKnowledge<sbyte>();
                Values = RawValues.Select(x => (IDataValue)new DataValue<sbyte>((sbyte)x, knowledge, this)).ToList();
            }
            else if (DataTypeDefinition.Type == typeof(short))
            {
                var knowledge = DataTypeKnowledgeFactory.GetKnowledge<short>();
                Values = RawValues.Select(x => (IDataValue)new DataValue<short>((short)x, knowledge, this)).ToList();
            }
            else if (DataTypeDefinition.Type == typeof(ushort))
            {
                var knowledge = DataTypeKnowledgeFactory.GetKnowledge<ushort>();
                Values = RawValues.Select(x => (IDataValue)new DataValue<ushort>((ushort)x, knowledge, this)).ToList();
            }
            else if (DataTypeDefinition.Type == typeof(int))
            {
                var knowledge = DataTypeKnowledgeFactory.GetKnowledge<int>();
                Values = RawValues.Select(x => (IDataValue)new DataValue<int>((int)x, knowledge, this)).ToList();
            }
            else if (DataTypeDefinition.Type == typeof(uint))
            {
                var knowledge = DataTypeKnowledgeFactory.GetKnowledge<uint>();
                Values = RawValues.Select(x => (IDataValue)new DataValue<uint>((uint)x, knowledge, this)).ToList();
            }
            else if (DataTypeDefinition.Type == typeof(long))
            {
                var knowledge = DataTypeKnowledgeFactory.GetKnowledge<long>();
                Values = RawValues.Select(x => (IDataValue)new DataValue<long>((long)x, knowledge, this)).ToList();
            }
            else if (DataTypeDefinition.Type == typeof(ulong))
            {
                var knowledge = DataTypeKnowledgeFactory.GetKnowledge<ulong>();
                Values = RawValues.Select(x => (IDataValue)new DataValue<ulong>((ulong)x, knowledge, this)).ToList();
            }
            else if (DataTypeDefinition.Type == typeof(float))
            {
                var knowledge = DataTypeKnowledgeFactory.GetKnowledge<float>();
                Values = RawValues.Select(x => (IDataValue)new DataValue<float>((float)x, knowledge, this)).ToList();
            }
            else if (DataTypeDefinition.Type == typeof(double))
            {
                var knowledge = DataTypeKnowledgeFactory.GetKnowledge<double>();
                Values = RawValues.Select(x => (IDataValue)new DataValue<double>((double)x, knowledge, this)).ToList();
            }
            else if (DataTypeDefinition.Type == typeof(string))
            {
                // A null string entry passes the cast and becomes a null-valued DataValue.
                var knowledge = DataTypeKnowledgeFactory.GetKnowledge<string>();
                Values = RawValues.Select(x => (IDataValue)new DataValue<string>((string)x, knowledge, this)).ToList();
            }
            else if (DataTypeDefinition.Type == typeof(EnumEntry))
            {
                // Any type not listed below leaves Values unchanged.
                var knowledge = DataTypeKnowledgeFactory.GetKnowledge<EnumEntry>();
                Values = RawValues.Select(x => (IDataValue)new DataValue<EnumEntry>((EnumEntry)x, knowledge, this)).ToList();
            }
        }
    }
}
