/*
 * Holds one trace channel's samples together with the type, quantity and unit data needed to read
 * them. Callers set DataTypeDefinition and the quantity and unit properties, then call Initialise
 * with the raw objects. Initialise wraps each raw value in a typed DataValue chosen by ValueType
 * and rebuilds the GeneralMetaInfo entry in MetaInfos from the current property values. Name and
 * SetUnitOverride also write to that entry when it exists, and both raise PropertyChanged.
 * ExtractNewComputedTraceChannelResult copies the type data into a ComputedTraceChannelResult and
 * initialises it from the raw values kept by Initialise, so Initialise has to run first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Zallevia.Tool.Drives.CommonLibBase.DataTypeKnowledge;
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;
using Newtonsoft.Json;

namespace Zallevia.Tool.Drives.CommonLibBase.TraceData
{
    public class TraceChannelResult : ITraceChannelResult, INotifyPropertyChanged
    {
        /// <summary>
        /// Only ChannelId and MetaInfos are serialized to JSON; every other property is marked
        /// JsonIgnore.
        /// </summary>
        [JsonProperty("channelId")]
        public int ChannelId { get; }

        private string _name;

        /// <summary>
        /// When this is non-null it replaces the unit definition's symbol in Unit; null means no
        /// override.
        /// </summary>
        private string _unitOverride;

        /// <param name="channelId">The Id of trace channel result. This is an .xdc-dependent property</param>
        public TraceChannelResult(int channelId)
        {
            ChannelId = channelId;

            MetaInfos = new Dictionary<MetaInfoType, ITraceChannelMetaInfo>();
        }

        [JsonIgnore]
        public byte Error { get; set; }

        [JsonIgnore]
        public ParameterAddress ParameterAddress { get; set; } // GeneralMetaInfo

        [JsonIgnore]
        public IPhysicalQuantity PhysicalQuantity { get; set; } // GeneralMetaInfo

        [JsonIgnore]
        public PhysicalUnitDefinition PhysicalUnitDefinition { get; set; } // GeneralMetaInfo

        /// <summary>
        /// Initialise compares this with PhysicalQuantity; when they are equal, long and ulong
        /// samples are stored as doubles.
        /// </summary>
        [JsonIgnore]
        public PhysicalQuantity PhysicalQuantityPosition { get; set; } // Quantity 'Position'

        /// <summary>
        /// Builds a new list from Values on every read, and yields null while Values is still null.
        /// </summary>
        [JsonIgnore]
        public IEnumerable<object> RawValues =>
            Values?.Select(x => x.ObjectValue).ToList();

        /// <summary>
        /// Stays null until Initialise meets a ValueType it handles. For any other type, the
        /// previous content is kept.
        /// </summary>
        [JsonIgnore]
        public IEnumerable<IDataValue> Values { get; private set; }

        /// <summary>
        /// Holds a copy of the input exactly as given, so a computed channel can be initialised
        /// from the originals rather than from converted Values.
        /// </summary>
        [JsonIgnore]
        public List<object> TemporaryRawValues { get; set; }

        [JsonIgnore]
        public string Name // GeneralMetaInfo
        {
            get { return _name; }
            set
            {
                // The write-through only reaches an existing GeneralMetaInfo. Before Initialise
                // only _name changes, and CreateGeneralMetaInfo picks it up later.
                _name = value;
                (MetaInfos?.ContainsKey(MetaInfoType.GeneralInfo) == true
                    ? MetaInfos[MetaInfoType.GeneralInfo] as GeneralMetaInfo : null)?.SetName(value);
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Null when DataTypeDefinition is unset, which makes Initialise return without doing
        /// anything.
        /// </summary>
        [JsonIgnore]
        public virtual Type ValueType => DataTypeDefinition?.Type;

        [JsonIgnore]
        public virtual string Unit
        {
            get
            {
                string unit = PhysicalUnitDefinition?.Symbol; // GeneralMetaInfo
                if (_unitOverride != null)
                {
                    unit = _unitOverride;
                }

                // This check runs after the override, so an override of "m" also becomes "mm".
                // Example: symbol "m" with type long gives "mm", while "m" with type double stays
                // "m". With no symbol and no override, Unit is null.
                if (unit == "m")
                {
                    if (DataTypeDefinition?.Type == typeof (long)
                        || DataTypeDefinition?.Type == typeof(ulong))
                    {
                        return "mm";
                    }
                }

                return unit;
            }
        }

        // Please note that the normal TraceChannelResult is only ValueType dependent
        // Therefore we can't use PhysicalFormatType because there are different PTs based
        // on one ValueType (e.g. memory address and position)
        [JsonIgnore]
        public IDataTypeDefinition DataTypeDefinition { get; set; } // GeneralMetaInfo

        [JsonProperty("metaInfos")]
        public Dictionary<MetaInfoType, ITraceChannelMetaInfo> MetaInfos { get; }

        public void Initialise(IEnumerable<object> rawValues)
        {
            // Returning here also skips CreateGeneralMetaInfo, so MetaInfos, Values and
            // TemporaryRawValues keep their earlier contents.
            if (ValueType == null)
            {
                // ex: channel type does not exist (e.g. IoData)
                return;
            }

            if (ValueType == typeof(bool))
            {
                var knowledge = DataTypeKnowledgeFactory.GetKnowledge<bool>();
                // Each element is unboxed with a direct cast, so it must be boxed as exactly this
                // type; for example, a boxed int in a short channel throws InvalidCastException.
                // The input is enumerated twice, once for Values and once for the copy.
                Values = rawValues.Select(x => (IDataValue) new DataValue<bool>((bool) x, knowledge, this)).ToList();
                TemporaryRawValues = rawValues.ToList();
            }
            else if (ValueType == typeof(byte))
            {
                var knowledge = DataTypeKnowledgeFactory.GetKnowledge<byte>();
                Values = rawValues.Select(x => (IDataValue) new DataValue<byte>((byte) x, knowledge, this)).ToList();
                TemporaryRawValues = rawValues.ToList();
            }
            else if (ValueType == typeof(sbyte))
            {
                var knowledge = DataTypeKnowledgeFactory.GetKnowledge<sbyte>();
                Values = rawValues.Select(x => (IDataValue) new DataValue<sbyte>((sbyte) x, knowledge, this)).ToList();
                TemporaryRawValues = rawValues.ToList();
            }
            else if (ValueType == typeof(short))
            {
                var knowledge = DataTypeKnowledgeFactory.GetKnowledge<short>();
                Values = rawValues.Select(x => (IDataValue) new DataValue<short>((short) x, knowledge, this)).ToList();
                TemporaryRawValues = rawValues.ToList();
            }
            else if (ValueType == typeof(ushort))
            {
                var knowledge = DataTypeKnowledgeFactory.GetKnowledge<ushort>();
                Values = rawValues.Select(x => (IDataValue) new DataValue<ushort>((ushort) x, knowledge, this)).ToList();
                TemporaryRawValues = rawValues.ToList();
            }
            else if (ValueType == typeof(int))
            {
                var knowledge = DataTypeKnowledgeFactory.GetKnowledge<int>();
                Values = rawValues.Select(x => (IDataValue) new DataValue<int>((int) x, knowledge, this)).ToList();
                TemporaryRawValues = rawValues.ToList();
            }
            else if (ValueType == typeof(uint))
            {
                var knowledge = DataTypeKnowledgeFactory.GetKnowledge<uint>();
                Values = rawValues.Select(x => (IDataValue) new DataValue<uint>((uint) x, knowledge, this)).ToList();
                TemporaryRawValues = rawValues.ToList();
            }
            else if (ValueType == typeof(long))
            {
                // The static Equals also returns true when both quantities are null, so that case
                // takes the double path as well.
                if (Equals(PhysicalQuantity, PhysicalQuantityPosition))
                {
                    var longKnowledge = DataTypeKnowledgeFactory.GetKnowledge<long>();
                    var doubleKnowledge = DataTypeKnowledgeFactory.GetKnowledge<double>();
                    var temp = rawValues.Select(x => (IDataValue) new DataValue<long>((long) x, longKnowledge, this)).ToList();
                    // Each long is wrapped first so GetAsWithOffset can produce the double. Values
                    // then holds DataValue<double> items, while ValueType still reports long.
                    Values = temp.Select(x => (IDataValue) new DataValue<double>(x.GetAsWithOffset<double>(), doubleKnowledge, this)).ToList();
                }
                else
                {
                    var knowledge = DataTypeKnowledgeFactory.GetKnowledge<long>();
                    Values = rawValues.Select(x => (IDataValue) new DataValue<long>((long) x, knowledge, this)).ToList();
                }
                TemporaryRawValues = rawValues.ToList();
            }
            else if (ValueType == typeof(ulong))
            {
                if (Equals(PhysicalQuantity, PhysicalQuantityPosition))
                {
                    var longKnowledge = DataTypeKnowledgeFactory.GetKnowledge<ulong>();
                    var doubleKnowledge = DataTypeKnowledgeFactory.GetKnowledge<double>();
                    var temp = rawValues.Select(x => (IDataValue) new DataValue<ulong>((ulong) x, longKnowledge, this)).ToList();
                    Values = temp.Select(x => (IDataValue) new DataValue<double>(x.GetAsWithOffset<double>(), doubleKnowledge, this)).ToList();
                }
                else
                {
                    var knowledge = DataTypeKnowledgeFactory.GetKnowledge<ulong>();
                    Values = rawValues.Select(x => (IDataValue) new DataValue<ulong>((ulong) x, knowledge, this)).ToList();
                }
                TemporaryRawValues = rawValues.ToList();
            }
            else if (ValueType == typeof(float))
            {
                var knowledge = DataTypeKnowledgeFactory.GetKnowledge<float>();
                Values = rawValues.Select(x => (IDataValue) new DataValue<float>((float) x, knowledge, this)).ToList();
                TemporaryRawValues = rawValues.ToList();
            }
            else if (ValueType == typeof(double))
            {
                var knowledge = DataTypeKnowledgeFactory.GetKnowledge<double>();
                Values = rawValues.Select(x => (IDataValue) new DataValue<double>((double) x, knowledge, this)).ToList();
                TemporaryRawValues = rawValues.ToList();
            }
            else if (ValueType == typeof(string))
            {
                var knowledge = DataTypeKnowledgeFactory.GetKnowledge<string>();
                Values = rawValues.Select(x => (IDataValue) new DataValue<string>((string) x, knowledge, this)).ToList();
                TemporaryRawValues = rawValues.ToList();
            }
            else if (ValueType == typeof(EnumEntry))
            {
                var knowledge = DataTypeKnowledgeFactory.GetKnowledge<EnumEntry>();
                Values = rawValues.Select(x => (IDataValue) new DataValue<EnumEntry>((EnumEntry) x, knowledge, this)).ToList();
                TemporaryRawValues = rawValues.ToList();
            }

            // Runs for every non-null ValueType, including ones no branch handled, so the meta
            // info reflects the properties as they stand at this call.
            CreateGeneralMetaInfo();
        }

        public IComputedTraceChannelResult ExtractNewComputedTraceChannelResult(string name, string unit, int channelId, 
            Computations computation)
        {
            var dataTypeDefinition = DataTypeDefinition;

            // Without a type definition, no computed channel is created and the caller receives
            // null.
            if (dataTypeDefinition == null)
            {
                return null;
            }

            var res = new ComputedTraceChannelResult(name, channelId) {DataTypeDefinition = dataTypeDefinition};

            // The quantity and unit definition are copied only for a multiplication on an integer
            // channel whose symbol is "m". That lets the new channel repeat the position-to-double
            // path in its own Initialise. In all other cases, those properties stay as
            // ComputedTraceChannelResult constructs them.
            if (computation == Computations.Multiplication)
            {
                if (PhysicalUnitDefinition?.Symbol == "m")
                {
                    if (ValueType == typeof(long) || ValueType == typeof(ulong))
                    {
                        res.PhysicalUnitDefinition = PhysicalUnitDefinition;
                        res.PhysicalQuantity = PhysicalQuantity;
                        res.PhysicalQuantityPosition = PhysicalQuantityPosition;
                    }
                }
            }

            // Set before Initialise so the GeneralMetaInfo built there already carries this unit;
            // passing null leaves Unit to the unit definition's symbol.
            res.SetUnitOverride(unit);

            // Passes the original raw values, not Values, so any conversion is applied again from
            // the source data instead of being applied twice.
            res.Initialise(TemporaryRawValues);
            return res;
        }

        public void SetUnitOverride(string unitOverride)
        {
            // Passing null clears the override, so Unit falls back to PhysicalUnitDefinition.
            _unitOverride = unitOverride;
            (MetaInfos?.ContainsKey(MetaInfoType.GeneralInfo) == true
                ? MetaInfos[MetaInfoType.GeneralInfo] as GeneralMetaInfo : null)
                ?.SetUnit(unitOverride);
            // The name is given explicitly because CallerMemberName would otherwise supply
            // "SetUnitOverride".
            OnPropertyChanged(nameof(Unit));
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private void CreateGeneralMetaInfo()
        {
            // Dictionary.Add throws on a duplicate key, so the old entry is removed first; each
            // Initialise therefore replaces the entry with a new object. Anyone holding the old
            // object no longer receives Name or unit updates.
            if (MetaInfos.ContainsKey(MetaInfoType.GeneralInfo))
            {
                MetaInfos.Remove(MetaInfoType.GeneralInfo);
            }

            // Receives the computed Unit, so the override and the "m" to "mm" rule are both
            // included.
            var info = new GeneralMetaInfo(ChannelId, ParameterAddress, PhysicalQuantity, PhysicalUnitDefinition, Name,
                DataTypeDefinition, ValueType, Unit);

            MetaInfos.Add(MetaInfoType.GeneralInfo, info);
        }
    }
}
