using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.Types;
using Zallevia.Commissioning.Modules.Trace.Interfaces;

namespace Zallevia.Commissioning.Modules.Trace
{
    // The trace serializers, the trace views, the test data generator and the IO-Link trace pages build a record from
    // recorded or live values.

    /// <summary>
    /// One recorded channel of a trace record: its description, display settings and values.
    /// </summary>
    public class TraceRecordChannel : ObservableBase, ITraceRecordChannel
    {
        private uint? _axisGroupId;
        private Color _color;
        private bool _isCombined;
        private bool _isPrimaryAxis;
        private bool _isVisible;
        private bool _isXAxis;
        private IList<IDataValue> _values;

        public TraceRecordChannel(int channelId,
                                  string addressString,
                                  string name,
                                  string unit,
                                  int decimalPointShift,
                                  IEnumerable<IDataValue> dataValues,
                                  Type type,
                                  Color color,
                                  bool isVisible = true,
                                  bool isPrimaryAxis = false,
                                  bool isXAxis = false,
                                  bool isCombined = false,
                                  uint? axisGroupId = null)
        {
            ChannelId = channelId;
            Address = addressString;
            Name = name;
            Unit = unit;
            DecimalPointShift = decimalPointShift;
            _values = dataValues.ToList();
            ValueType = type;
            _color = color;
            _isVisible = isVisible;
            _isPrimaryAxis = isPrimaryAxis;
            _isXAxis = isXAxis;
            _isCombined = isCombined;
            _axisGroupId = axisGroupId;
        }

        public int ChannelId { get; }

        public string Address { get; }

        public string Name { get; }

        public string Unit { get; }

        public int DecimalPointShift { get; }

        public Type ValueType { get; }

        public IList<IDataValue> Values
        {
            get => _values;
            set
            {
                if (Equals(value, _values))
                {
                    return;
                }

                _values = value;
                OnPropertyChanged();
            }
        }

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
        /// A copy with its own value list (the values cloned), so samples added to the copy stay out of this channel.
        /// </summary>
        public object Clone()
        {
            var channel = (TraceRecordChannel)MemberwiseClone();
            channel._values = _values?.Select(v => v is ICloneable cloneable ? (IDataValue)cloneable.Clone() : v).ToList();
            return channel;
        }
    }
}
