using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.Extensions;
using Zallevia.Commissioning.Common.Types;
using Zallevia.Commissioning.Modules.Trace.Interfaces;
using Zallevia.Commissioning.Modules.Trace.Interfaces.Enumerations;
using Zallevia.Commissioning.Modules.Trace.Interfaces.MetaInfos;
using Zallevia.Commissioning.Modules.Trace.MetaInfos;
using Zallevia.Commissioning.Modules.Trace.Parameters;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DataValue = Zallevia.Commissioning.Modules.Trace.Parameters.DataValue;

namespace Zallevia.Commissioning.Modules.Trace
{
    /// <summary>
    /// Implementation for trace record channel values, that are computed from other channel values.
    /// </summary>
    public class ComputedTraceRecordChannel : ObservableBase, IComputedTraceRecordChannel
    {
        private uint? _axisGroupId;
        private Color _color;
        private bool _isCombined;
        private bool _isPrimaryAxis;
        private bool _isVisible;
        private bool _isXAxis;
        private string _name;
        private string _unit;
        private IList<IDataValue> _values;
        private Type _valueType;

        /// <summary>
        /// Initializes a new instance of the type <see cref="ComputedTraceRecordChannel"/>.
        /// </summary>
        /// <param name="channelId">Id of the trace record channel.</param>
        /// <param name="name">The name of the channel.</param>
        /// <param name="sourceTraceRecordChannel">The source trace record channel.</param>
        /// <param name="unit">The unit of the values.</param>
        /// <param name="metaInfo">The meta information about the series computation.</param>
        /// <param name="color">The color of the  record channel values.</param>
        /// <param name="isVisible">Indicating whether the trace record channel values are visible in the diagram.</param>
        /// <param name="isPrimaryAxis">Indicating whether the trace record channel values are displayed at the primary axis.</param>
        /// <param name="isXAxis">Indicating whether the trace record channel values are displayed at the x axis.</param>
        /// <param name="isCombined">Indicating whether the trace record channel values are combined to one line.</param>
        /// <param name="axisGroupId">The identifier for the axis group.</param>
        public ComputedTraceRecordChannel(int channelId,
                                          string name,
                                          ITraceRecordChannel sourceTraceRecordChannel,
                                          string unit,
                                          IComputationMetaInfo metaInfo,
                                          Color color,
                                          bool isVisible,
                                          bool isPrimaryAxis,
                                          bool isXAxis,
                                          bool isCombined,
                                          uint? axisGroupId)
        {
            // Bitmask, Multiplication and Offset all need a primitive, non-bool source type, so
            // decimal, string or struct sources are rejected here before any state is set. The
            // exception leaves no half-built instance behind.
            if (metaInfo.Computation == Computation.BitMask
                && (!sourceTraceRecordChannel.ValueType.IsPrimitive || sourceTraceRecordChannel.ValueType == typeof(bool)))
            {
                throw new ArgumentException($"Bitmask is not support for trace record channels of data type {sourceTraceRecordChannel.ValueType}");
            }

            if (metaInfo.Computation == Computation.Multiplication
                && (!sourceTraceRecordChannel.ValueType.IsPrimitive || sourceTraceRecordChannel.ValueType == typeof(bool)))
            {
                throw new ArgumentException($"Multiplication is not support for trace record channels of data type {sourceTraceRecordChannel.ValueType}");
            }

            if (metaInfo.Computation == Computation.Offset
                && (!sourceTraceRecordChannel.ValueType.IsPrimitive || sourceTraceRecordChannel.ValueType == typeof(bool)))
            {
                throw new ArgumentException($"Offset is not support for trace record channels of data type {sourceTraceRecordChannel.ValueType}");
            }

            ChannelId = channelId;
            Name = name;
            SourceTraceRecordChannel = sourceTraceRecordChannel;
            // The computed channel's address is the source address with an apostrophe appended, so
            // "X12" becomes "X12'". This keeps it apart from its source while still showing where
            // it came from.
            Address = sourceTraceRecordChannel.Address + "'";
            Unit = unit;
            // This starts as the source type. ComputeChannelValues then replaces it with double
            // for Multiplication or bool for Bitmask.
            ValueType = sourceTraceRecordChannel.ValueType;
            ComputationMetaInfo = metaInfo;
            Color = color;
            IsVisible = isVisible;
            IsPrimaryAxis = isPrimaryAxis;
            IsXAxis = isXAxis;
            IsCombined = isCombined;
            AxisGroupId = axisGroupId;

            // This must run after Name and Unit are assigned, because every computed DataValue
            // captures the Name and Unit current at this moment. A later SetName or SetUnit does
            // not rewrite values that already exist.
            ComputeChannelValues(metaInfo);
        }

        /// <summary>
        /// Gets the identifier of the trace record channel.
        /// </summary>
        public int ChannelId { get; }

        /// <summary>
        /// Gets the address of the trace record channel.
        /// </summary>
        public string Address { get; }

        /// <summary>
        /// Gets the name of the trace record channel values.
        /// The name is a user defined values.
        /// </summary>
        public string Name
        {
            get => _name;
            private set
            {
                // Assigning an equal value raises no PropertyChanged. The other setters follow the
                // same rule.
                if (value == _name)
                {
                    return;
                }

                _name = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Gets the unit of the trace record channel values.
        /// </summary>
        public string Unit
        {
            get => _unit;
            private set
            {
                if (value == _unit)
                {
                    return;
                }

                _unit = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Gets the power value that is used to calculate the changes from the actual values, e.g. for nanometers, microns, ...
        /// </summary>
        public int DecimalPointShift { get; }

        /// <summary>
        /// Gets the data value type of the trace record channel values.
        /// </summary>
        public Type ValueType
        {
            get => _valueType;
            private set
            {
                if (value == _valueType)
                {
                    return;
                }

                _valueType = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets the trace samples.
        /// </summary>
        public IList<IDataValue> Values
        {
            get => _values;
            set
            {
                // Equals compares list instances, not their contents. A new list with identical
                // samples still notifies, but reassigning the same instance does not.
                if (Equals(value, _values))
                {
                    return;
                }

                _values = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets the color for visualization.
        /// </summary>
        public Color Color
        {
            get => _color;
            set
            {
                if (value == _color)
                {
                    return;
                }

                _color = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the channel should be visiable.
        /// </summary>
        public bool IsVisible
        {
            get => _isVisible;
            set
            {
                if (value == _isVisible)
                {
                    return;
                }

                _isVisible = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the channel values are displayed at the primary axis or a channel y-axis.
        /// </summary>
        public bool IsPrimaryAxis
        {
            get => _isPrimaryAxis;
            set
            {
                if (value == _isPrimaryAxis)
                {
                    return;
                }

                _isPrimaryAxis = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the channel is the x axis.
        /// </summary>
        public bool IsXAxis
        {
            get => _isXAxis;
            set
            {
                if (value == _isXAxis)
                {
                    return;
                }

                _isXAxis = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the channel values should be displayed separate or combined.
        /// </summary>
        public bool IsCombined
        {
            get => _isCombined;
            set
            {
                if (value == _isCombined)
                {
                    return;
                }

                _isCombined = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets the identifier for the axis group.
        /// </summary>
        public uint? AxisGroupId
        {
            get => _axisGroupId;
            set
            {
                if (Equals(value, _axisGroupId))
                {
                    return;
                }

                _axisGroupId = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Gets the meta information about the channel computation.
        /// </summary>
        public IComputationMetaInfo ComputationMetaInfo { get; }

        /// <summary>
        /// Sets the name of the channel.
        /// </summary>
        /// <param name="name">The new name of the channel.</param>
        public void SetName(string name)
        {
            Name = name;
        }

        /// <summary>
        /// Sets the unit of the channel.
        /// </summary>
        /// <param name="unit">The new unit of the channel.</param>
        public void SetUnit(string unit)
        {
            Unit = unit;
        }

        /// <summary>
        /// Gets the source trace record channel.
        /// </summary>
        public ITraceRecordChannel SourceTraceRecordChannel { get; }

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>A new object that is a copy of this instance.</returns>
        public object Clone()
        {
            // MemberwiseClone shares SourceTraceRecordChannel and ComputationMetaInfo with the
            // original. Only the values list is rebuilt, so adding or removing samples on the
            // clone leaves the original untouched.
            var channel = (ComputedTraceRecordChannel)MemberwiseClone();

            if (_values != null)
            {
                var clonedValues = new List<IDataValue>(_values.Count);

                foreach (IDataValue value in _values)
                {
                    // ICloneable samples are deep-copied. Others are the same instances in both
                    // lists, so changing such a sample shows up in both channels.
                    if (value is ICloneable clonableValue)
                    {
                        clonedValues.Add((IDataValue)clonableValue.Clone());
                    }
                    else
                    {
                        clonedValues.Add(value);
                    }
                }

                // The field is set directly, so building the clone raises no PropertyChanged.
                channel._values = clonedValues;
            }

            return channel;
        }

        private void ComputeChannelValues(IComputationMetaInfo metaInfo)
        {
            if (metaInfo == null)
            {
                return;
            }

            // Only Bitmask and Multiplication produce values. Any other computation, or any
            // meta-info that is not the matching concrete type, leaves Values as null.
            switch (metaInfo.Computation)
            {
                // The type pattern is required because Bit exists only on
                // BitMaskComputationMetaInfo. A Bitmask computation carrying another meta-info
                // type falls through without producing values.
                case Computation.BitMask when metaInfo is BitMaskComputationMetaInfo bitMaskMetaInfo:
                    ApplyBitMask(bitMaskMetaInfo.Bit);
                    break;

                case Computation.Multiplication when metaInfo is MultiplicationComputationMetaInfo multiplicationMetaInfo:
                    ApplyMultiplication(multiplicationMetaInfo.Factor);
                    break;
            }
        }

        private void ApplyMultiplication(double factor)
        {
            // A missing source channel or null source values leaves Values unset, while ValueType
            // keeps the source type.
            var sourceValues = SourceTraceRecordChannel?.Values;

            if (sourceValues == null)
            {
                return;
            }

            // The result is always double, whatever integer or floating source type was recorded.
            ValueType = typeof(double);
            var computedValues = new List<IDataValue>();

            // new value = value * factor/10^n
            foreach (IDataValue value in sourceValues)
            {
                // Every primitive source value is widened to double before scaling. A value that
                // cannot be converted makes Convert.ChangeType throw, and the constructor fails
                // with it.
                var sourceValue = (double)Convert.ChangeType(value.Value, TypeCode.Double);
                // The per-sample shift turns the stored integer into real units. For example, raw
                // 1500 with shift 3 and factor 2 gives 1500 * 2 / 10^3 = 3.0.
                var adaptionFactor = Math.Pow(10, value.DecimalPointShift);

                // The output shift is 0 because the decimal scaling has already been applied to
                // the value.
                computedValues.Add(new DataValue(
                                                 sourceValue * factor / adaptionFactor,
                                                 ValueType,
                                                 0,
                                                 Name,
                                                 Unit));
            }

            Values = computedValues;
        }

        private void ApplyBitMask(int bit)
        {
            var sourceValues = SourceTraceRecordChannel?.Values;

            if (sourceValues == null)
            {
                return;
            }

            // Each output sample is a single bit, so the channel becomes bool even for wide
            // integer sources.
            ValueType = typeof(bool);
            var computedValues = new List<IDataValue>();

            foreach (IDataValue sourceValue in sourceValues)
            {
                // transform the source channel value into byte array
                var value = sourceValue.Value;

                byte[] bytes = null;

                switch (value)
                {
                    // Byte and sbyte are widened to short, so the bit array always covers at least
                    // 16 bits. An sbyte is sign-extended, so -1 sets all 16 bits.
                    case byte b:
                        bytes = BitConverter.GetBytes((short)b);
                        break;

                    case sbyte sb:
                        bytes = BitConverter.GetBytes((short)sb);
                        break;

                    case short s:
                        bytes = BitConverter.GetBytes(s);
                        break;

                    case ushort us:
                        bytes = BitConverter.GetBytes(us);
                        break;

                    case char c:
                        bytes = BitConverter.GetBytes(c);
                        break;

                    // BitArray numbers bits from the least significant bit of the first byte. On
                    // little-endian platforms, bit n is therefore the numeric bit n of the value.
                    // For example, bit 2 of int 4 is set.
                    case int i:
                        bytes = BitConverter.GetBytes(i);
                        break;

                    case uint ui:
                        bytes = BitConverter.GetBytes(ui);
                        break;

                    case long l:
                        bytes = BitConverter.GetBytes(l);
                        break;

                    case ulong ul:
                        bytes = BitConverter.GetBytes(ul);
                        break;

                    // Floating-point sources are masked on their raw IEEE 754 bit pattern, not on
                    // their numeric value. For example, bit 0 of 1.0f is clear.
                    case float f:
                        bytes = BitConverter.GetBytes(f);
                        break;

                    case double d:
                        bytes = BitConverter.GetBytes(d);
                        break;
                }

                // exclude the bits we are not interessted into with the bit element bitmask
                var sourceBytes = new BitArray(bytes);
                // The mask keeps only the requested bit. The following shift moves that bit down
                // to position 0, so the boolean test below only has to read the lowest bit.
                var bitElementMask = sourceBytes.CreateFittingBitMask(bit, 1, false);
                // Only the first byte survives the resize. BitConverter.ToBoolean returns true for
                // any nonzero byte, so after the shift the result is exactly the selected bit.
                var bitElementBits = sourceBytes.And(bitElementMask)
                                                .ShiftRight(bit);

                // transform the result into boolean value
                computedValues.Add(new DataValue(
                                                 BitConverter.ToBoolean(bitElementBits.ToByteArray().ResizeArray(1), 0),
                                                 ValueType,
                                                 0,
                                                 Name,
                                                 Unit));
            }

            Values = computedValues;
        }
    }
}
