// The values of a trace channel, the general meta info of a channel and a channel computed from another
// (TraceChannelResult.Initialise, ExtractNewComputedTraceChannelResult, CreateGeneralMetaInfo; the trace file handlers and
// trace records of 066 create them).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using Zallevia.Tool.Drives.CommonLibBase.DataTypeKnowledge;
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;

namespace Zallevia.Tool.Drives.CommonLibBase.TraceData
{
    /// <summary>One sample of a trace channel; unit, name and type are those of its channel.</summary>
    public class DataValue<TType> : IDataValue
    {
        private readonly IDataTypeKnowledge<TType> _knowledge;
        private readonly ITraceChannelResult _channel;
        private TType _value;

        public DataValue(TType value, IDataTypeKnowledge<TType> knowledge, ITraceChannelResult channel = null)
        {
            _value = value;
            _knowledge = knowledge;
            _channel = channel;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public TType Value => _value;

        public ParameterAddress ParameterAddress => _channel?.ParameterAddress;
        public IPhysicalQuantity PhysicalQuantity => _channel?.PhysicalQuantity;
        public PhysicalUnitDefinition PhysicalUnitDefinition => _channel?.PhysicalUnitDefinition;
        public string Name => _channel?.Name;
        public IDataTypeDefinition DataTypeDefinition => _channel?.DataTypeDefinition;
        public Type ValueType => typeof(TType);
        public object ObjectDefault => _knowledge.GetTypeDefaultValue(null);
        public object ObjectMinimum => _knowledge.GetTypeMinimumValue(null);
        public object ObjectMaximum => _knowledge.GetTypeMaximumValue(null);
        public uint? MaxStringLength => null;

        public object ObjectValue
        {
            get => _value;
            set
            {
                var converted = value is TType typed ? new KeyValuePair<TType, bool>(typed, true) : Calculator.ConvertTo<TType>(value);
                if (!converted.Value)
                    return;
                _value = converted.Key;
                OnPropertyChanged(nameof(ObjectValue));
            }
        }

        public TTarget GetAs<TTarget>() => Calculator.ConvertTo<TType, TTarget>(_value).Key;

        public bool SetAs<TValue>(TValue value)
        {
            var converted = Calculator.ConvertTo<TValue, TType>(value);
            if (!converted.Value)
                return false;
            _value = converted.Key;
            OnPropertyChanged(nameof(ObjectValue));
            return true;
        }

        /// <summary>The sample divided by 10^(decimal places of the channel's unit).</summary>
        public TTarget GetAsWithOffset<TTarget>()
        {
            var places = _knowledge.GetSeparatorPlace(PhysicalUnitDefinition);
            if (places == 0 || typeof(TType) == typeof(string) || typeof(TType) == typeof(EnumEntry))
                return GetAs<TTarget>();
            return Calculator.ConvertTo<double, TTarget>(Calculator.ConvertTo<TType, double>(_value).Key / Math.Pow(10, places)).Key;
        }

        public bool SetAsWithOffset<TValue>(TValue value)
        {
            var places = _knowledge.GetSeparatorPlace(PhysicalUnitDefinition);
            if (places == 0)
                return SetAs(value);
            var asDouble = Calculator.ConvertTo<TValue, double>(value);
            return asDouble.Value && SetAs(Math.Round(asDouble.Key * Math.Pow(10, places)));
        }

        public bool SetValueOf(ICalculatable calculatable) => calculatable != null && calculatable.ObjectValue != null && SetAs(calculatable.ObjectValue);

        /// <summary>The sample as text in the invariant culture (what the trace files keep).</summary>
        public string Serialise()
        {
            if (_value == null)
                return string.Empty;
            if (_value is IFormattable formattable)
                return formattable.ToString(_value is float || _value is double ? "R" : null, CultureInfo.InvariantCulture);
            return _value.ToString();
        }

        public int CompareTo(object obj)
        {
            var other = obj is IDataValue dataValue ? dataValue.ObjectValue : obj;
            if (_value is IComparable comparable && other is TType typed)
                return comparable.CompareTo(typed);
            return Comparer<double>.Default.Compare(Calculator.ConvertTo<TType, double>(_value).Key,
                other == null ? 0 : Calculator.ConvertTo<double>(other).Key);
        }

        public object Clone() => new DataValue<TType>(_value, _knowledge, _channel);

        public override string ToString() => _knowledge.ValueToString(_value, PhysicalUnitDefinition);

        private void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>What a channel is: address, quantity, unit, name and type; the name and unit follow their channel.</summary>
    public class GeneralMetaInfo : IGeneralMetaInfo
    {
        public GeneralMetaInfo(int channelId, ParameterAddress parameterAddress, IPhysicalQuantity physicalQuantity,
            PhysicalUnitDefinition physicalUnitDefinition, string name, IDataTypeDefinition dataTypeDefinition, Type valueType, string unit)
        {
            ChannelId = channelId;
            ParameterAddress = parameterAddress;
            PhysicalQuantity = physicalQuantity;
            PhysicalUnitDefinition = physicalUnitDefinition;
            Name = name;
            DataTypeDefinition = dataTypeDefinition;
            ValueType = valueType;
            Unit = unit;
        }

        public int ChannelId { get; }
        public ParameterAddress ParameterAddress { get; }
        public IPhysicalQuantity PhysicalQuantity { get; }
        public PhysicalUnitDefinition PhysicalUnitDefinition { get; }
        public string Name { get; private set; }
        public IDataTypeDefinition DataTypeDefinition { get; }
        public Type ValueType { get; }
        public string Unit { get; private set; }

        public void SetName(string name) => Name = name;

        public void SetUnit(string unit) => Unit = unit;
    }

    /// <summary>A channel computed from another one (bit mask or multiplication), named and numbered by the user.</summary>
    public class ComputedTraceChannelResult : TraceChannelResult, IComputedTraceChannelResult
    {
        public ComputedTraceChannelResult(string name, int channelId)
            : base(channelId)
        {
            Name = name;
        }

        /// <summary>
        /// Keeps how the channel is computed and computes its samples from the source channel's: the chosen bit of each
        /// sample (0 or 1), or each sample times the factor (rounded for integer channels).
        /// </summary>
        public void ComputeChannelValues(IComputationMetaInfo metaInfo)
        {
            if (metaInfo == null)
                return;
            MetaInfos[MetaInfoType.ComputationInfo] = metaInfo;
            var source = metaInfo.SourceChannel;
            if (source == null)
                return;
            DataTypeDefinition = DataTypeDefinition ?? source.DataTypeDefinition;
            var sourceValues = source.TemporaryRawValues ?? source.RawValues?.ToList() ?? new List<object>();
            var valueType = ValueType ?? source.ValueType;
            Initialise(sourceValues.Select(v => Compute(metaInfo, v, valueType)).ToList());
            MetaInfos[MetaInfoType.ComputationInfo] = metaInfo;
        }

        private static object Compute(IComputationMetaInfo metaInfo, object value, Type valueType)
        {
            if (!(value is IConvertible) || valueType == null)
                return value;
            double result;
            if (metaInfo is BitMaskComputationMetaInfo bitMask)
                result = ((Convert.ToInt64(value, System.Globalization.CultureInfo.InvariantCulture) >> bitMask.Bit) & 1L);
            else if (metaInfo is MultiplicationComputationMetaInfo multiplication)
                result = Convert.ToDouble(value, System.Globalization.CultureInfo.InvariantCulture) * multiplication.Factor;
            else
                return value;
            if (valueType != typeof(float) && valueType != typeof(double))
                result = Math.Round(result);
            return Convert.ChangeType(result, valueType, System.Globalization.CultureInfo.InvariantCulture);
        }
    }

    /// <summary>A channel computed as one bit of its source channel.</summary>
    public class BitMaskComputationMetaInfo : IComputationMetaInfo
    {
        public BitMaskComputationMetaInfo(int bit, ITraceChannelResult sourceChannel = null)
        {
            Bit = bit;
            SourceChannel = sourceChannel;
        }

        public int Bit { get; }

        public ITraceChannelResult SourceChannel { get; set; }

        public Computations Computation => Computations.BitMask;
    }

    /// <summary>A channel computed as its source channel times a factor.</summary>
    public class MultiplicationComputationMetaInfo : IComputationMetaInfo
    {
        public MultiplicationComputationMetaInfo(double factor, ITraceChannelResult sourceChannel = null)
        {
            Factor = factor;
            SourceChannel = sourceChannel;
        }

        public double Factor { get; }

        public ITraceChannelResult SourceChannel { get; set; }

        public Computations Computation => Computations.Multiplication;
    }
}
