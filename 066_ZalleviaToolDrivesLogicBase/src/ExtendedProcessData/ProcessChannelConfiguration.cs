// The process channels of the extended process data. The drive maps a channel by the address of a parameter (axis, data
// id, instance and array index, one array each) and counts the mapped objects. The byte budget of the extended process
// data is one 64-bit value per channel slot the mapping arrays hold, chosen because no file names it.
// ExtendedProcessDataManager<> creates it with the messenger and the logic and initialises it; the device-specific
// subclass (e.g. the CMMT-AS one of 053) names the arrays of the drive's process channel mapping; the extended process
// data page and the process channel wizard of the UI (067) list, add, edit, move and remove the channels and ask for
// their byte sizes.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Logic.ExtendedProcessData;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.LogicBase.ExtendedProcessData
{
    /// <summary>One mapped channel: its slot in the mapping arrays, the parameter it carries and its byte position.</summary>
    public class ProcessChannelRow : IProcessChannelRow
    {
        private uint _channelId;
        private IToolParameter _toolParameter;
        private int _bytePosition;
        private bool _isOnlyPartOfDefault;
        private bool _isNotPartOfDefault;
        private bool _isNotPartOfOptional;
        private bool _isNotPartOfFirmware;

        public event PropertyChangedEventHandler PropertyChanged;

        public uint ChannelId { get => _channelId; set => Set(ref _channelId, value); }

        public IToolParameter ToolParameter
        {
            get => _toolParameter;
            set
            {
                Set(ref _toolParameter, value);
                var info = value?.ParameterInfo as FileInfoWrapper;
                IsNotPartOfDefault = info?.IsInDefault == false;
                IsNotPartOfOptional = info?.IsInOptional == false;
                IsNotPartOfFirmware = info?.IsInFirmware == false;
                IsOnlyPartOfDefault = info?.IsInDefault == true && info.IsInFirmware != true;
            }
        }

        public int BytePosition { get => _bytePosition; set => Set(ref _bytePosition, value); }

        public bool IsOnlyPartOfDefault { get => _isOnlyPartOfDefault; set => Set(ref _isOnlyPartOfDefault, value); }

        public bool IsNotPartOfDefault { get => _isNotPartOfDefault; set => Set(ref _isNotPartOfDefault, value); }

        public bool IsNotPartOfOptional { get => _isNotPartOfOptional; set => Set(ref _isNotPartOfOptional, value); }

        public bool IsNotPartOfFirmware { get => _isNotPartOfFirmware; set => Set(ref _isNotPartOfFirmware, value); }

        private void Set<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (!Equals(field, value))
            {
                field = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    public abstract class ProcessChannelConfiguration : IProcessChannelConfiguration
    {
        /// <summary>The bytes one channel slot may carry (the largest value a parameter holds).</summary>
        private const int SlotByteSize = 8;

        private List<ProcessChannelRow> _sentData = new List<ProcessChannelRow>();
        private List<ProcessChannelRow> _receivedData = new List<ProcessChannelRow>();
        private bool _eventingSuspended;

        protected abstract ParameterAddress ProcessChannelSentDataAxisIdFirstArrayElementParameterAddress { get; }
        protected abstract ParameterAddress ProcessChannelSentDataDataIdFirstArrayElementParameterAddress { get; }
        protected abstract ParameterAddress ProcessChannelSentDataInstanceIdFirstArrayElementParameterAddress { get; }
        protected abstract ParameterAddress ProcessChannelSentDataArrayIdFirstArrayElementParameterAddress { get; }
        protected abstract ParameterAddress ProcessChannelReceivedDataAxisIdFirstArrayElementParameterAddress { get; }
        protected abstract ParameterAddress ProcessChannelReceivedDataDataIdFirstArrayElementParameterAddress { get; }
        protected abstract ParameterAddress ProcessChannelReceivedDataInstanceIdFirstArrayElementParameterAddress { get; }
        protected abstract ParameterAddress ProcessChannelReceivedDataArrayIdFirstArrayElementParameterAddress { get; }
        protected abstract ParameterAddress SentDataNumberOfMappedObjectsToolParameterAddress { get; }
        protected abstract ParameterAddress ReceivedDataNumberOfMappedObjectsToolParameterAddress { get; }

        public event EventHandler SentDataProcessChannelsListChanged;

        public event EventHandler ReceivedDataProcessChannelsListChanged;

        public IMessenger Messenger { get; set; }

        public ILogic Logic { get; set; }

        public List<IToolParameter> ProcessChannelSentDataAxisIdList { get; set; }
        public List<IToolParameter> ProcessChannelSentDataDataIdList { get; set; }
        public List<IToolParameter> ProcessChannelSentDataInstanceIdList { get; set; }
        public List<IToolParameter> ProcessChannelSentDataArrayIdList { get; set; }
        public List<IToolParameter> ProcessChannelReceivedDataAxisIdList { get; set; }
        public List<IToolParameter> ProcessChannelReceivedDataDataIdList { get; set; }
        public List<IToolParameter> ProcessChannelReceivedDataInstanceIdList { get; set; }
        public List<IToolParameter> ProcessChannelReceivedDataArrayIdList { get; set; }

        public IReadOnlyList<IProcessChannelRow> SentDataProcessChannelsList => _sentData;

        public IReadOnlyList<IProcessChannelRow> ReceivedDataProcessChannelsList => _receivedData;

        public bool CanAddSentDataProcessChannel => _sentData.Count < SlotCount(ProcessChannelType.SentData);

        public bool CanAddReceivedDataProcessChannel => _receivedData.Count < SlotCount(ProcessChannelType.ReceivedData);

        public ProcessChannelConfigurationErrorType ProcessChannelConfigurationErrorType
        {
            get
            {
                var lists = new[]
                {
                    ProcessChannelSentDataAxisIdList, ProcessChannelSentDataDataIdList, ProcessChannelSentDataInstanceIdList, ProcessChannelSentDataArrayIdList,
                    ProcessChannelReceivedDataAxisIdList, ProcessChannelReceivedDataDataIdList, ProcessChannelReceivedDataInstanceIdList, ProcessChannelReceivedDataArrayIdList
                };
                if (lists.All(l => l == null || l.Count == 0))
                {
                    return ProcessChannelConfigurationErrorType.NoProcessChannelConfigurationAvailable;
                }

                if (lists.Any(l => l == null || l.Count == 0) || Count(SentDataNumberOfMappedObjectsToolParameterAddress) == null ||
                    Count(ReceivedDataNumberOfMappedObjectsToolParameterAddress) == null)
                {
                    return ProcessChannelConfigurationErrorType.ProcessChannelConfigurationParametersMissing;
                }

                if (lists.Take(4).Select(l => l.Count).Distinct().Count() != 1 || lists.Skip(4).Select(l => l.Count).Distinct().Count() != 1)
                {
                    return ProcessChannelConfigurationErrorType.ProcessChannelConfigurationElementsCountNotEqual;
                }

                return ProcessChannelConfigurationErrorType.None;
            }
        }

        /// <summary>True when a mapped parameter of the sent data is not in the current device description.</summary>
        public bool SentDataParameterRequireReInit => HasLostParameter(ProcessChannelType.SentData);

        /// <summary>True when a mapped parameter of the received data is not in the current device description.</summary>
        public bool ReceivedDataParametersRequireReInit => HasLostParameter(ProcessChannelType.ReceivedData);

        /// <summary>Reads the mapping arrays and builds the channels from the mapped addresses.</summary>
        public void Initialise()
        {
            ProcessChannelSentDataAxisIdList = GetArray(ProcessChannelSentDataAxisIdFirstArrayElementParameterAddress);
            ProcessChannelSentDataDataIdList = GetArray(ProcessChannelSentDataDataIdFirstArrayElementParameterAddress);
            ProcessChannelSentDataInstanceIdList = GetArray(ProcessChannelSentDataInstanceIdFirstArrayElementParameterAddress);
            ProcessChannelSentDataArrayIdList = GetArray(ProcessChannelSentDataArrayIdFirstArrayElementParameterAddress);
            ProcessChannelReceivedDataAxisIdList = GetArray(ProcessChannelReceivedDataAxisIdFirstArrayElementParameterAddress);
            ProcessChannelReceivedDataDataIdList = GetArray(ProcessChannelReceivedDataDataIdFirstArrayElementParameterAddress);
            ProcessChannelReceivedDataInstanceIdList = GetArray(ProcessChannelReceivedDataInstanceIdFirstArrayElementParameterAddress);
            ProcessChannelReceivedDataArrayIdList = GetArray(ProcessChannelReceivedDataArrayIdFirstArrayElementParameterAddress);
            _sentData = ReadRows(ProcessChannelType.SentData);
            _receivedData = ReadRows(ProcessChannelType.ReceivedData);
            OnListChanged(ProcessChannelType.SentData);
            OnListChanged(ProcessChannelType.ReceivedData);
        }

        public IProcessChannelRow CreateNewProcessChannel(ProcessChannelType processChannelType, uint? channelId = null)
        {
            return new ProcessChannelRow { ChannelId = channelId ?? (uint)Rows(processChannelType).Count };
        }

        /// <summary>Adds the channel at the end, or replaces the channel with the same id, and writes the mapping.</summary>
        public void AddOrUpdateProcessChannel(ProcessChannelType processChannelType, IProcessChannelRow processChannelRowInEdit)
        {
            if (processChannelRowInEdit?.ToolParameter == null)
            {
                return;
            }

            var rows = Rows(processChannelType);
            var row = new ProcessChannelRow { ChannelId = processChannelRowInEdit.ChannelId, ToolParameter = processChannelRowInEdit.ToolParameter };
            var index = rows.FindIndex(r => r.ChannelId == row.ChannelId);
            if (index >= 0)
            {
                rows[index] = row;
            }
            else if (rows.Count < SlotCount(processChannelType))
            {
                row.ChannelId = (uint)rows.Count;
                rows.Add(row);
            }
            else
            {
                return;
            }

            WriteRows(processChannelType);
        }

        public bool RemoveProcessChannel(ProcessChannelType processChannelType, IProcessChannelRow processChannelRowRemove)
        {
            var rows = Rows(processChannelType);
            var removed = rows.RemoveAll(r => processChannelRowRemove != null && r.ChannelId == processChannelRowRemove.ChannelId) > 0;
            if (removed)
            {
                WriteRows(processChannelType);
            }

            return removed;
        }

        /// <summary>The bytes left in the budget when every channel but the one carrying the given parameter is counted.</summary>
        public int GetRemainingByteSize(ProcessChannelType processChannelType, IToolParameter exceptToolParameter)
        {
            var used = Rows(processChannelType).Where(r => !ReferenceEquals(r.ToolParameter, exceptToolParameter)).Sum(r => ByteSize(r.ToolParameter));
            return SlotCount(processChannelType) * SlotByteSize - used;
        }

        /// <summary>Moves a channel before or after another one; the channels are numbered again in their new order.</summary>
        public void MoveChannelIdTo(ProcessChannelType processChannelType, IProcessChannelRow sourceRow, IProcessChannelRow targetRow, InsertionPosition insertionPosition)
        {
            var rows = Rows(processChannelType);
            var source = rows.FirstOrDefault(r => sourceRow != null && r.ChannelId == sourceRow.ChannelId);
            var target = rows.FirstOrDefault(r => targetRow != null && r.ChannelId == targetRow.ChannelId);
            if (source == null || target == null || ReferenceEquals(source, target))
            {
                return;
            }

            rows.Remove(source);
            var index = rows.IndexOf(target) + (insertionPosition == InsertionPosition.After ? 1 : 0);
            rows.Insert(index, source);
            WriteRows(processChannelType);
        }

        public int GetCurrentByteSize(ProcessChannelType processChannelType) => Rows(processChannelType).Sum(r => ByteSize(r.ToolParameter));

        public void RemoveAllSentDataProcessChannels()
        {
            _sentData.Clear();
            WriteRows(ProcessChannelType.SentData);
        }

        public void RemoveAllReceivedDataProcessChannels()
        {
            _receivedData.Clear();
            WriteRows(ProcessChannelType.ReceivedData);
        }

        public void SuspendEventing() => _eventingSuspended = true;

        public void ResumeEventing()
        {
            _eventingSuspended = false;
            OnListChanged(ProcessChannelType.SentData);
            OnListChanged(ProcessChannelType.ReceivedData);
        }

        public virtual void Dispose()
        {
            _sentData.Clear();
            _receivedData.Clear();
        }

        private List<ProcessChannelRow> Rows(ProcessChannelType processChannelType) => processChannelType == ProcessChannelType.SentData ? _sentData : _receivedData;

        private List<IToolParameter>[] Columns(ProcessChannelType processChannelType) => processChannelType == ProcessChannelType.SentData
            ? new[] { ProcessChannelSentDataAxisIdList, ProcessChannelSentDataDataIdList, ProcessChannelSentDataInstanceIdList, ProcessChannelSentDataArrayIdList }
            : new[] { ProcessChannelReceivedDataAxisIdList, ProcessChannelReceivedDataDataIdList, ProcessChannelReceivedDataInstanceIdList, ProcessChannelReceivedDataArrayIdList };

        private IToolParameter CountParameter(ProcessChannelType processChannelType) => processChannelType == ProcessChannelType.SentData
            ? Count(SentDataNumberOfMappedObjectsToolParameterAddress)
            : Count(ReceivedDataNumberOfMappedObjectsToolParameterAddress);

        private int SlotCount(ProcessChannelType processChannelType) => Columns(processChannelType).Min(c => c?.Count ?? 0);

        private List<ProcessChannelRow> ReadRows(ProcessChannelType processChannelType)
        {
            var columns = Columns(processChannelType);
            var count = Math.Min(SlotCount(processChannelType), (int)(CountParameter(processChannelType)?.GetAs<uint>() ?? 0));
            var rows = new List<ProcessChannelRow>();
            for (var i = 0; i < count; i++)
            {
                var parameter = Logic?.GetToolParameter(columns[0][i].GetAs<ushort>(), columns[1][i].GetAs<uint>(), columns[2][i].GetAs<ushort>(), columns[3][i].GetAs<ushort>(), false);
                rows.Add(new ProcessChannelRow { ChannelId = (uint)i, ToolParameter = parameter });
            }

            Renumber(rows);
            return rows;
        }

        /// <summary>Writes the addresses of the channels into the mapping arrays (unused slots 0) and the number of channels.</summary>
        private void WriteRows(ProcessChannelType processChannelType)
        {
            var rows = Rows(processChannelType);
            Renumber(rows);
            var columns = Columns(processChannelType);
            for (var i = 0; i < SlotCount(processChannelType); i++)
            {
                var address = i < rows.Count ? rows[i].ToolParameter?.ParameterIdentifier?.ParameterAddress : null;
                columns[0][i].SetAs(address?.Axis ?? (ushort)0);
                columns[1][i].SetAs(address?.DataId ?? 0u);
                columns[2][i].SetAs(address?.Instance ?? (ushort)0);
                columns[3][i].SetAs(address?.ArrayIndex ?? (ushort)0);
            }

            CountParameter(processChannelType)?.SetAs((uint)rows.Count);
            OnListChanged(processChannelType);
        }

        private static void Renumber(List<ProcessChannelRow> rows)
        {
            var position = 0;
            for (var i = 0; i < rows.Count; i++)
            {
                rows[i].ChannelId = (uint)i;
                rows[i].BytePosition = position;
                position += ByteSize(rows[i].ToolParameter);
            }
        }

        private bool HasLostParameter(ProcessChannelType processChannelType) => Rows(processChannelType).Any(r => r.ToolParameter == null);

        private static int ByteSize(IToolParameter parameter) => (int)((parameter?.DataTypeDefinition as DataTypeDefinition)?.ByteSize ?? 0);

        private IToolParameter Count(ParameterAddress address) => address == null ? null : Logic?.GetToolParameter(address, false);

        private List<IToolParameter> GetArray(ParameterAddress firstItemAddress)
        {
            var first = firstItemAddress == null ? null : Logic?.GetToolParameter(firstItemAddress, false);
            if (first == null)
            {
                return new List<IToolParameter>();
            }

            var arrayIdentifier = first.ParameterIdentifier.ParameterArrayIdentifier;
            if (arrayIdentifier == null)
            {
                return new List<IToolParameter> { first };
            }

            return Logic.GetDataList(false)
                .Where(x => Equals(x.ParameterIdentifier.ParameterArrayIdentifier, arrayIdentifier))
                .OrderBy(x => x.ParameterIdentifier.ListIndexer)
                .ToList();
        }

        private void OnListChanged(ProcessChannelType processChannelType)
        {
            if (_eventingSuspended)
            {
                return;
            }

            (processChannelType == ProcessChannelType.SentData ? SentDataProcessChannelsListChanged : ReceivedDataProcessChannelsListChanged)?.Invoke(this, EventArgs.Empty);
        }
    }
}
