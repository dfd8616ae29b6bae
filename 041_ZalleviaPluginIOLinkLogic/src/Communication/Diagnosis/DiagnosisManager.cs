using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.Interfaces;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.Commissioning.DataModel.Iodd;
using Zallevia.Plugin.IOLink.Interfaces.Diagnosis;
using Zallevia.Plugin.IOLink.Interfaces.Messenger;
using Zallevia.Plugin.IOLink.Logic.Helper;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DiagnosisDefinition;
using Zallevia.ProductDefinition.IoddHandling.Addresses;
using Zallevia.ProductDefinition.PropertyDefinitions.ParameterDefinition;
using Zallevia.Smi.Frame;

namespace Zallevia.Plugin.IOLink.Logic.Communication.Diagnosis
{
    /// <summary>
    /// Keeps the active diagnosis list for one device. It is filled from the Detailed Device Status
    /// array parameters and from incoming device events, and each change is broadcast through the
    /// messenger.
    /// </summary>
    public class DiagnosisManager : DisposableBase, INeedMessenger, IDiagnosisManager, INeedInitialization
    {
        private readonly Func<IoddDataModel> _getDataModel;

        private IMessenger _messenger;
        private List<IDiagnosisDataItem> _diagnosisDataItems;

        private List<IParameter> _detailedDeviceStatusArrayParameters;

        private const ushort DetailedDeviceStatusId = 0x0025;

        public DiagnosisManager(Func<IoddDataModel> getDataModel)
        {
            _getDataModel = getDataModel;
        }

        private ILookup<Zallevia.ProductDefinition.Interfaces.Addresses.IDiagnosisAddress, IDiagnosisDefinition> DiagnosisDefinitionLookup { get; set; }

        public bool IsInitialized { get; private set; }

        #region Messenger

        public IMessenger Messenger
        {
            get => _messenger;
            set
            {
                // Deregistering from the old messenger before switching stops handlers from
                // staying attached to a replaced messenger, and stops them from being registered
                // twice when the same messenger is assigned again.
                _messenger?.Deregister<DataMessageArgs<SmiEventPayload>>(MessageTypes.OnlineFeatures.EventReceived, OnEventReceived);
                _messenger?.DeregisterRequest<IReadOnlyCollection<IDiagnosisDataItem>>(MessageTypes.OnlineFeatures.DiagnosisDataItemsRequest, OnDiagnosisDataItemsRequest);
                _messenger = value;
                _messenger?.RegisterRequest<IReadOnlyCollection<IDiagnosisDataItem>>(MessageTypes.OnlineFeatures.DiagnosisDataItemsRequest, OnDiagnosisDataItemsRequest);
                _messenger?.Register<DataMessageArgs<SmiEventPayload>>(MessageTypes.OnlineFeatures.EventReceived, OnEventReceived);

            }
        }

        #endregion Messenger

        /// <summary>
        /// Each call wraps the current list in a new read-only view. Before Update has run it
        /// returns an empty collection instead of null.
        /// </summary>
        public ReadOnlyCollection<IDiagnosisDataItem> DiagnosisDataItems => new ReadOnlyCollection<IDiagnosisDataItem>(_diagnosisDataItems ?? new List<IDiagnosisDataItem>());

        public void Initialize()
        {

            // Repeated calls do nothing once initialization has succeeded.
            if (IsInitialized)
            {
                return;
            }

            // Update returns true when the status parameters are missing. IsInitialized then stays
            // false, so a later Initialize call runs Update again.
            if (Update())
            {
                return;
            }

            IsInitialized = true;
        }

        /// <summary>
        /// Returns true on failure, when no Detailed Device Status parameters exist. Returns false
        /// on success. It rebuilds the lookup and the item list from the current data model each
        /// time.
        /// </summary>
        public bool Update()
        {
            var dataModel = _getDataModel();

            // Several definitions may share an address; ParseEvent uses only the first one.
            DiagnosisDefinitionLookup = dataModel.GetDiagnosisDefinitions().ToLookup(x => x.Address);

            var address = new IoddParameterArrayAddress(DetailedDeviceStatusId);

            _diagnosisDataItems = new List<IDiagnosisDataItem>();
            // Picks every parameter that belongs to the Detailed Device Status array. Sorting by
            // address keeps them in sub-index order.
            _detailedDeviceStatusArrayParameters = dataModel.GetParameters()
                .Where(x => Equals(x.ParameterDefinition.GetArrayDefinition().Item1, address))
                .OrderBy(x => x.ParameterAddress)
                .ToList();

            if (!_detailedDeviceStatusArrayParameters.Any())
            {
                Messenger?.Logger?.Error("Cannot find parameters for 'Detailed Device Status'.");
                return true;
            }

            foreach (var parameter in _detailedDeviceStatusArrayParameters)
            {
                parameter.OnlineValueChanged += DetailedDeviceStatusArrayParameterOnOnlineValueChanged;
                ParseDetailedDeviceStatusElement(parameter);
            }

            return false;
        }

        private void DetailedDeviceStatusArrayParameterOnOnlineValueChanged(object sender, EventArgs e)
        {
            if (sender is IParameter parameter && _detailedDeviceStatusArrayParameters.Contains(parameter))
            {
                ParseDetailedDeviceStatusElement(parameter);
            }
        }

        private void ParseDetailedDeviceStatusElement(IParameter parameter)
        {
            // The sub-index is the position this element uses in _diagnosisDataItems.
            var subIndex = parameter.ParameterAddress.GetSubIndex();
            var value = parameter.GetAs<byte[]>();
            // Each element is at least three bytes: the qualifier in byte 0, then the event code
            // in big-endian order in bytes 1 and 2.
            var eventCodeArr = new[] { value[1], value[2] };

            // BitConverter reads little-endian here, so the two code bytes are reversed first. For
            // example, bytes 0x18, 0x00 give code 0x1800.
            if (!ParseEvent(BitConverter.ToUInt16(eventCodeArr.Reverse().ToArray(), 0), value[0], out var diagnosisDataItem))
            {
                Messenger?.Logger?.Info($"Cannot parse 'Detailed Device Status ({parameter.ParameterAddress}): EventCode 0x{((value[1] << 8) | value[2]):X4}, EventQualifier 0x{value[0]:X2}");
                return;
            }

            // The list grows to the element's sub-index; an element without a diagnosis keeps its
            // position empty (null).
            while (_diagnosisDataItems.Count <= subIndex)
                _diagnosisDataItems.Add(null);
            if (_diagnosisDataItems.Count > subIndex)
            {
                // Comparing by definition address means a repeated read of the same diagnosis
                // sends no change message.
                if (!Equals(diagnosisDataItem?.DiagnosisDefinition?.Address, _diagnosisDataItems[subIndex]?.DiagnosisDefinition?.Address))
                {
                    _diagnosisDataItems[subIndex] = diagnosisDataItem;
                    Messenger?.Send(MessageTypes.OnlineFeatures.DiagnosisDataItemsChanged, this,
                        new DataMessageArgs<IEnumerable<IDiagnosisDataItem>>(_diagnosisDataItems,
                            LoggingLevel.Info,
                            $"DiagnosisDataItem with address {diagnosisDataItem?.DiagnosisDefinition?.Address} added."));

                }
            }
        }

        private void OnEventReceived(object sender, DataMessageArgs<SmiEventPayload> args)
        {


            // Events that pass ParseEvent with an item (appears or single) are appended, so the
            // same code arriving twice appears twice in the list.
            if (ParseEvent(args.Data.EventCode, args.Data.EventQualifier, out var diagnosisDataItem) && diagnosisDataItem != null)
            {
                _diagnosisDataItems.Add(diagnosisDataItem);
                Messenger?.Send(MessageTypes.OnlineFeatures.DiagnosisDataItemsChanged, this,
                    new DataMessageArgs<IEnumerable<IDiagnosisDataItem>>(_diagnosisDataItems,
                        LoggingLevel.Info,
                        $"DiagnosisDataItem with address {diagnosisDataItem?.DiagnosisDefinition?.Address} added."));
            }
        }

        /// <summary>
        /// Returns false for unknown codes and for events whose source is local. For a known code,
        /// the item is created only when the mode is Single or Appears; for any other mode it stays
        /// null.
        /// </summary>
        private bool ParseEvent(ushort eventCode, byte eventQualifier, out DiagnosisDataItem diagnosisDataItem)
        {
            diagnosisDataItem = null;

            // The event code alone is the key into the diagnosis definitions.
            var diagnosisAddress = new IoddDiagnosisAddress(eventCode);

            var diagnosisDefinition = DiagnosisDefinitionLookup[diagnosisAddress].FirstOrDefault();

            if (diagnosisDefinition != null)
            {
                // quote: IO-Link Specification V 1.1.3: Table A.18 – Description of EventQualifier Bits
                // Bit | Value | Description
                // 3   |     0 | Source=Remote
                // 3   |     1 | Source=Local
                // If the Eventqualifier bit “Source=Local” is set, events with Eventcode “UserDefButtonUp” or “UserDefButtonDown” of the Vendor specific range have to be ignored
                if ((eventQualifier & EventMasks.SourceMaskBit3) == EventMasks.EvntSourceLocal)
                {
                    // Local-source events are dropped before the mode is checked. For example,
                    // qualifier 0xC8 has bit 3 set and is ignored.
                    Messenger?.Logger?.Info($"IGNORED: Event received from Master/Port (local) {eventCode}");
                    return false;
                }

                // Bit | Value | Description
                // 6   |     0 | EventMode=Single    Qowner = 0
                // 6   |     1 | EventMode=Single    Qowner = 1
                // 7   |     0 | EventMode=Disappears
                // 7   |     1 | EventMode=Appears
                var eventMode = eventQualifier & EventMasks.ModeMaskBit6To7;

                if (eventMode == EventMasks.EvntModeAppears ||
                    eventMode == EventMasks.EvntModeSingle)
                {
                    // The masked mode value is cast directly to DiagnosisDataEventMode, so that
                    // enum's values must match the EventMasks mode constants.
                    diagnosisDataItem = new DiagnosisDataItem(diagnosisDefinition, DateTime.Now, (DiagnosisDataEventMode) eventMode);
                }
            }
            else
            {
                Messenger?.Logger?.Warn($"Event with code '{eventCode}' is unknown.");
                return false;
            }

            return true;
        }

        private void OnDiagnosisDataItemsRequest(object sender, RequestMessageArgs<IReadOnlyCollection<IDiagnosisDataItem>> args)
        {
            args?.AnswerMethod?.Invoke(DiagnosisDataItems);
        }

        public void AcknowledgeAll()
        {
            // After clearing, the list is rebuilt from the parameters' current values, so only the
            // entries still reported there come back.
            _diagnosisDataItems.Clear();
            Update();
        }
    }

    /// <summary>
    /// Bit masks and field values for the one-byte EventQualifier. Each field value must be
    /// compared with the qualifier after masking it with its own mask.
    /// </summary>
    internal static class EventMasks
    {
        /// <summary>
        /// instance mask
        /// </summary>
        internal static readonly byte InstanceMaskBit0To2 = 0b00000111;

        /// <summary>
        /// source mask
        /// </summary>
        internal static readonly byte SourceMaskBit3 = 0b00001000;

        /// <summary>
        /// type mask
        /// </summary>
        internal static readonly byte TypeMaskBit4To5 = 0b00110000;

        /// <summary>
        /// mode mask
        /// </summary>
        internal static readonly byte ModeMaskBit6To7 = 0b11000000;

        /// <summary>
        /// unknown entity
        /// </summary>
        internal static readonly byte EvntInstUnknown = 0x00;
        /// <summary>
        /// physical layer entity
        /// </summary>
        internal static readonly byte EvntInstPhl = 0x01;
        /// <summary>
        /// data link layer or direct parameter entity
        /// </summary>
        internal static readonly byte EvntInstDl = 0x02;
        /// <summary>
        /// application layer entity
        /// </summary>
        internal static readonly byte EvntInstAl = 0x03;
        /// <summary>
        /// application entity
        /// </summary>
        internal static readonly byte EvntInstAppl = 0x04;

        /// <summary>
        /// event received from Device or Port connected with
        /// If Master/Port or Device sets the “Source=Remote”, the event is handled in the Device context but can be reported to Master/Port and system management.
        /// </summary>
        internal static readonly byte EvntSourceRemote = 0x00;
        /// <summary>
        /// event received from Master/Port (local)
        /// If the Eventqualifier bit “Source=Local” is set, events with Eventcode “UserDefButtonUp” or “UserDefButtonDown” of the Vendor specific range have to be ignored
        /// </summary>
        internal static readonly byte EvntSourceLocal = 0x08;

        /// <summary>
        /// error event
        /// </summary>
        internal static readonly byte EvntTypeError = 0b00110000;
        /// <summary>
        /// warning event 
        /// </summary>
        internal static readonly byte EvntTypeWarning = 0b00100000;
        /// <summary>
        /// notification event
        /// </summary>
        internal static readonly byte EvntTypeMessage = 0b00010000;

        /// <summary>
        /// most common usage
        /// Events that are reported to Master/Port and system management once only
        /// </summary>
        internal static readonly byte EvntModeSingle = 0b01000000;
        /// <summary>
        /// events reported to Master/Port and system management every time the event occurs
        /// </summary>
        internal static readonly byte EvntModeAppears = 0b11000000;
        /// <summary>
        /// events reported to Master/Port and system management when the event disappears
        /// </summary>
        internal static readonly byte EvntModeDisappears = 0b10000000;
    }
}
