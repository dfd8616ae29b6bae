// The trace channels of the drive. Each channel is one index of the channel arrays: an active flag and the four address
// fields of the traced parameter. The CMMT-AS configuration (053) names the channel arrays and trigger parameters;
// TraceConfigurationManager<T> creates it with messenger and logic; the trace page, the trace channel wizard and the
// trace formulas (067/066) read the channel rows, add, change and remove them.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Logic.TraceConfiguration;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Color = Zallevia.Tool.Drives.Interfaces.Logic.TraceConfiguration.Color;

namespace Zallevia.Tool.Drives.LogicBase.TraceConfiguration
{
    public abstract class TraceConfiguration : ITraceConfiguration, INotifyPropertyChanged
    {
        private readonly List<ITraceChannelRow> _traceChannelsList = new List<ITraceChannelRow>();
        private readonly List<IToolParameter> _observedParameters = new List<IToolParameter>();
        private List<IToolParameter> _activeList = new List<IToolParameter>();
        private List<IToolParameter>[] _addressFieldLists = new List<IToolParameter>[4];
        private TraceConfigurationErrorType _errorType = TraceConfigurationErrorType.Untested;
        private bool _eventingSuspended;
        private bool _isWriting;
        private ushort _maxCount;
        private IMessenger _messenger;

        protected abstract ParameterAddress TraceChannelActiveFirstArrayElementParameterAddress { get; }
        protected abstract ParameterAddress TraceChannelAddressField0FirstArrayElementParameterAddress { get; }
        protected abstract ParameterAddress TraceChannelAddressField1FirstArrayElementParameterAddress { get; }
        protected abstract ParameterAddress TraceChannelAddressField2FirstArrayElementParameterAddress { get; }
        protected abstract ParameterAddress TraceChannelAddressField3FirstArrayElementParameterAddress { get; }
        protected abstract ParameterAddress TriggerThresholdSelectionParameterAddress { get; }
        protected abstract ParameterAddress DataTriggerId0ParameterAddress { get; }
        protected abstract ParameterAddress DataTriggerId1ParameterAddress { get; }
        protected abstract ParameterAddress DataTriggerId2ParameterAddress { get; }
        protected abstract ParameterAddress DataTriggerId3ParameterAddress { get; }

        public event PropertyChangedEventHandler PropertyChanged;

        public event EventHandler TraceChannelsListChanged;

        public event EventHandler TraceChannelsListActiveFlagsChanged;

        /// <summary>The channel arrays are read again whenever a device description is loaded.</summary>
        public IMessenger Messenger
        {
            get => _messenger;
            set
            {
                _messenger?.Deregister<MessageArgs>(MessageTypeDefines.DataModelLoaded, DataModelLoadedMethod);
                _messenger = value;
                _messenger?.Register<MessageArgs>(MessageTypeDefines.DataModelLoaded, DataModelLoadedMethod);
            }
        }

        public ILogic Logic { get; set; }

        /// <summary>The number of channel slots of the device (the length of the channel arrays).</summary>
        public ushort MaxCount
        {
            get => _maxCount;
            set
            {
                if (_maxCount != value)
                {
                    _maxCount = value;
                    OnPropertyChanged();
                }
            }
        }

        public IReadOnlyList<ITraceChannelRow> TraceChannelsList
        {
            get
            {
                lock (_traceChannelsList)
                {
                    return _traceChannelsList.ToList();
                }
            }
        }

        public TraceConfigurationErrorType TraceConfigurationErrorType
        {
            get => _errorType;
            private set
            {
                if (_errorType != value)
                {
                    _errorType = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>Reads the channel arrays and builds the rows of the channels that name a parameter.</summary>
        public void Initialise()
        {
            DetachParameters();
            _activeList = GetArray(TraceChannelActiveFirstArrayElementParameterAddress);
            _addressFieldLists = new[]
            {
                GetArray(TraceChannelAddressField0FirstArrayElementParameterAddress),
                GetArray(TraceChannelAddressField1FirstArrayElementParameterAddress),
                GetArray(TraceChannelAddressField2FirstArrayElementParameterAddress),
                GetArray(TraceChannelAddressField3FirstArrayElementParameterAddress)
            };

            if (_activeList.Count == 0)
            {
                TraceConfigurationErrorType = TraceConfigurationErrorType.TraceSignalParametersMissing;
            }
            else if (_addressFieldLists.Any(l => l.Count != _activeList.Count))
            {
                TraceConfigurationErrorType = TraceConfigurationErrorType.DataSetElementsCountNotEqual;
            }
            else
            {
                TraceConfigurationErrorType = TraceConfigurationErrorType.NoError;
            }

            MaxCount = (ushort)_activeList.Count;
            foreach (var parameter in _activeList.Concat(_addressFieldLists.SelectMany(l => l)))
            {
                parameter.PropertyChanged += ChannelParameterPropertyChanged;
                _observedParameters.Add(parameter);
            }

            ReadRows();
        }

        public ITraceChannelRow CreateNewTraceChannel(uint? dataRowId = null)
        {
            var usedIds = TraceChannelsList.Select(r => r.ChannelId).ToList();
            var channelId = dataRowId ?? Enumerable.Range(0, MaxCount).Select(i => (uint)i).FirstOrDefault(i => !usedIds.Contains(i));
            return new TraceChannelRow
            {
                ChannelId = channelId,
                IsChecked = true,
                ColorObject = Color.DefaultColors[(int)(channelId % (uint)Math.Max(1, Color.DefaultColors.Count))]
            };
        }

        /// <summary>Writes the row into its channel slot (address fields and active flag); false if the slot or parameter is missing.</summary>
        public bool AddOrUpdateTraceChannel(ITraceChannelRow newTraceChannelRow)
        {
            var index = (int?)newTraceChannelRow?.ChannelId;
            var address = newTraceChannelRow?.Parameter?.ParameterIdentifier?.ParameterAddress;
            if (index == null || address == null || index >= _activeList.Count || _addressFieldLists.Any(l => index >= l.Count))
            {
                return false;
            }

            WriteSlot(index.Value, newTraceChannelRow.IsChecked, address.AxisId, address.Id, address.Indexer, address.ListIndexer);
            lock (_traceChannelsList)
            {
                _traceChannelsList.RemoveAll(r => r.ChannelId == newTraceChannelRow.ChannelId);
                _traceChannelsList.Add(newTraceChannelRow);
                _traceChannelsList.Sort((a, b) => a.ChannelId.CompareTo(b.ChannelId));
            }

            RaiseListChanged();
            return true;
        }

        /// <summary>Clears the channel slot of the row.</summary>
        public bool RemoveTraceChannel(ITraceChannelRow traceChannelRowRemove)
        {
            var index = (int?)traceChannelRowRemove?.ChannelId;
            if (index == null || index >= _activeList.Count || _addressFieldLists.Any(l => index >= l.Count))
            {
                return false;
            }

            WriteSlot(index.Value, false, 0, 0, 0, 0);
            lock (_traceChannelsList)
            {
                _traceChannelsList.RemoveAll(r => r.ChannelId == traceChannelRowRemove.ChannelId);
            }

            RaiseListChanged();
            return true;
        }

        public IEnumerable<IToolParameter> GetAllToolParameters()
        {
            var single = new[]
                {
                    TriggerThresholdSelectionParameterAddress, DataTriggerId0ParameterAddress, DataTriggerId1ParameterAddress,
                    DataTriggerId2ParameterAddress, DataTriggerId3ParameterAddress
                }
                .Where(a => a != null)
                .Select(a => Logic?.GetToolParameter(a, true));
            return _activeList.Concat(_addressFieldLists.SelectMany(l => l)).Concat(single).Where(p => p != null).ToList();
        }

        public void SuspendEventing()
        {
            _eventingSuspended = true;
        }

        public void ResumeEventing()
        {
            _eventingSuspended = false;
        }

        public void Dispose()
        {
            DetachParameters();
            lock (_traceChannelsList)
            {
                _traceChannelsList.Clear();
            }
        }

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private void ReadRows()
        {
            var rows = new List<ITraceChannelRow>();
            var parameters = Logic?.GetDataList(true)?.ToList() ?? new List<IToolParameter>();
            for (var index = 0; index < _activeList.Count && _addressFieldLists.All(l => index < l.Count); index++)
            {
                var fields = _addressFieldLists.Select(l => ToUInt(l[index].ObjectValue)).ToArray();
                var parameter = parameters.FirstOrDefault(p =>
                {
                    var address = p.ParameterIdentifier?.ParameterAddress;
                    return address != null && address.AxisId == fields[0] && address.Id == fields[1] && address.Indexer == fields[2] &&
                           address.ListIndexer == fields[3];
                });
                if (parameter == null || fields[1] == 0)
                {
                    continue;
                }

                var row = (TraceChannelRow)CreateNewTraceChannel((uint)index);
                row.Parameter = parameter;
                row.IsChecked = IsActive(_activeList[index].ObjectValue);
                rows.Add(row);
            }

            lock (_traceChannelsList)
            {
                _traceChannelsList.Clear();
                _traceChannelsList.AddRange(rows);
            }

            RaiseListChanged();
        }

        private void WriteSlot(int index, bool active, uint field0, uint field1, uint field2, uint field3)
        {
            _isWriting = true;
            try
            {
                SetValue(_addressFieldLists[0][index], field0);
                SetValue(_addressFieldLists[1][index], field1);
                SetValue(_addressFieldLists[2][index], field2);
                SetValue(_addressFieldLists[3][index], field3);
                var activeParameter = _activeList[index];
                if (activeParameter.ValueType == typeof(bool))
                {
                    activeParameter.ObjectValue = active;
                }
                else
                {
                    SetValue(activeParameter, active ? 1u : 0u);
                }
            }
            finally
            {
                _isWriting = false;
            }
        }

        private void ChannelParameterPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (_isWriting || e.PropertyName != nameof(ICalculatable.ObjectValue))
            {
                return;
            }

            if (_activeList.Contains(sender))
            {
                var index = _activeList.IndexOf((IToolParameter)sender);
                foreach (var row in TraceChannelsList.Where(r => r.ChannelId == index))
                {
                    row.IsChecked = IsActive(((IToolParameter)sender).ObjectValue);
                }

                if (!_eventingSuspended)
                {
                    TraceChannelsListActiveFlagsChanged?.Invoke(this, EventArgs.Empty);
                }
            }
            else
            {
                ReadRows();
            }
        }

        private void DataModelLoadedMethod(MessageArgs messageArgs)
        {
            Initialise();
        }

        private void RaiseListChanged()
        {
            if (!_eventingSuspended)
            {
                TraceChannelsListChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        private void DetachParameters()
        {
            foreach (var parameter in _observedParameters)
            {
                parameter.PropertyChanged -= ChannelParameterPropertyChanged;
            }

            _observedParameters.Clear();
        }

        private List<IToolParameter> GetArray(ParameterAddress firstItemAddress)
        {
            var first = firstItemAddress == null ? null : Logic?.GetToolParameter(firstItemAddress, true);
            if (first == null)
            {
                return new List<IToolParameter>();
            }

            var arrayIdentifier = first.ParameterIdentifier.ParameterArrayIdentifier;
            if (arrayIdentifier == null)
            {
                return new List<IToolParameter> { first };
            }

            return Logic.GetDataList(true)
                .Where(x => Equals(x.ParameterIdentifier.ParameterArrayIdentifier, arrayIdentifier))
                .OrderBy(x => x.ParameterIdentifier.ListIndexer)
                .ToList();
        }

        private static void SetValue(IToolParameter parameter, uint value)
        {
            if (parameter?.ValueType != null)
            {
                parameter.ObjectValue = Convert.ChangeType(value, parameter.ValueType, CultureInfo.InvariantCulture);
            }
        }

        private static uint ToUInt(object value)
        {
            return value is IConvertible ? Convert.ToUInt32(value, CultureInfo.InvariantCulture) : 0u;
        }

        private static bool IsActive(object value)
        {
            return value is bool flag ? flag : value is IConvertible && Convert.ToInt64(value, CultureInfo.InvariantCulture) != 0;
        }
    }

    /// <summary>One trace channel: its slot, the traced parameter, whether it records, its colour and comment.</summary>
    public class TraceChannelRow : ITraceChannelRow, INotifyPropertyChanged
    {
        private uint _channelId;
        private Color _colorObject;
        private string _comment;
        private bool _isChecked;
        private IToolParameter _parameter;

        public event PropertyChangedEventHandler PropertyChanged;

        public uint ChannelId { get => _channelId; set => Set(ref _channelId, value); }

        public Color ColorObject { get => _colorObject; set => Set(ref _colorObject, value); }

        public string Comment { get => _comment; set => Set(ref _comment, value); }

        public bool IsChecked { get => _isChecked; set => Set(ref _isChecked, value); }

        public bool IsOnlyPartOfDefault { get; set; }

        public bool IsNotPartOfDefault { get; set; }

        public bool IsNotPartOfOptional { get; set; }

        public bool IsNotPartOfFirmware { get; set; }

        public IToolParameter Parameter { get => _parameter; set => Set(ref _parameter, value); }

        private void Set<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (!Equals(field, value))
            {
                field = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
