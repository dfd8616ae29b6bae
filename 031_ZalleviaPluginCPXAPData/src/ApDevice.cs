/*
 * Wraps one device data model and exposes its identity, variant, parameters and process-data
 * channels as an observable device with change notifications. The constructor registers for
 * data-model-loaded messages, derives the default and display names from the current variant's
 * order code, and subscribes to the variant switch parameter. Channels are built lazily from the
 * prioritized interpreter's variant-specific channel definitions, and incoming process data and
 * force masks/values are handed to each channel, with force bits sliced by each channel's bit
 * offset and width. A change of the variant switch parameter's value selects the matching variant
 * on a background task. A data-model-loaded message for this device rebuilds existing channels and
 * raises a change for every property.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.Interfaces;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.Plugin.CPX_AP.Common.Properties;
using Zallevia.Plugin.CPX_AP.Interfaces.Common;
using Zallevia.Plugin.CPX_AP.Interfaces.Communication.ProcessData;
using Zallevia.Plugin.CPX_AP.Interfaces.Data;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.DeviceDescription;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.Extensions;
using Zallevia.Plugin.CPX_AP.Interfaces.Messenger;
using Zallevia.ProductDefinition.Interfaces;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ChannelDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.VariantDefinition;
using Zallevia.ToolSuite.SDK.Collections;

using Zallevia.Common.Contract.Log;

using static Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.PropertyDefinitions.ChannelDefinition.ChannelDefinitionExtensions;
using static Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.PropertyDefinitions.ParameterDefinition.ParameterDefinitionExtensions;
using static Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.PropertyDefinitions.VariantDefinition.VariantDefinitionExtensions;

namespace Zallevia.Plugin.CPX_AP.Data
{
    [DebuggerDisplay("Index: {" + nameof(Index) + "}, AP address: {" + nameof(ApAddress) + ".Value}, Name: {" + nameof(DisplayName) + "}")]
    public class ApDevice : ObservableBase, IApDevice
    {
        /// <summary>
        /// One logger shared by all instances; used when a variant switch value has no matching
        /// variant definition.
        /// </summary>
        private static readonly ILogAdapter Logger = LogInstances.Manager.GetLogger(nameof(ApDevice));

        #region Fields

        /// <summary>
        /// May be null, so every messenger use goes through a null-conditional access; the
        /// messenger is only resolved through Value when a message is registered, sent or
        /// deregistered.
        /// </summary>
        [CanBeNull]
        private readonly Interfaces.Common.ILazyRequest<IMessenger> _messenger;
        private byte[] _deviceImage;
        private DeviceImageType _deviceImageType;
        private string _name;
        private IParameter _variantSwitchParameter;
        private int _index;
        /// <summary>
        /// Null until an address is assigned.
        /// </summary>
        private ushort? _apAddress;
        /// <summary>
        /// Lazily computed caches; null means not yet evaluated. Once set they are never reset, not
        /// even when the data model reloads.
        /// </summary>
        private bool? _isForceModeSupported;
        private bool? _supportsProcessData;
        /// <summary>
        /// Null means the channels have not been built yet; the Channels getter builds them on
        /// first access.
        /// </summary>
        private List<ProcessDataChannel> _processDataChannels;
        /// <summary>
        /// Holds the channel definitions that the current process-data channels were created from,
        /// kept in the same order.
        /// </summary>
        private List<IChannelDefinition> _channelDefinitions;
        private List<IVariantDefinition> _variants;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// DeviceDataModel must be assigned before DefaultName, because OrderCode reads the data
        /// model's current variant definition.
        /// </summary>
        internal ApDevice([CanBeNull] Interfaces.Common.ILazyRequest<IMessenger> messenger, IApDeviceDataModel deviceDataModel, int index,
                          byte[] deviceImage, DeviceImageType deviceImageType)
        {
            _messenger = messenger;
            Index = index;
            DeviceImageBytes = deviceImage;
            DeviceImageType = deviceImageType;
            DeviceDataModel = deviceDataModel;

            // Registration happens before anything else so a later reload of this data model
            // reaches OnDataModelLoaded; DisposeManaged removes it again.
            _messenger?.Value.Register<DataModelLoadedMessageArgs>(DataModelMessageTypeDefines.DataModelLoaded, OnDataModelLoaded);

            DefaultName = OrderCode;
            // Setting Name also computes DisplayName; since Name equals DefaultName here,
            // DisplayName starts as the plain order code.
            Name = DefaultName;

            // Finds the variant switch parameter and subscribes to its changes, so later value
            // changes can switch the variant.
            RefreshVariantSwitchParameter();
        }

        #endregion

        #region IApDevice Members

        public IApDeviceDataModel DeviceDataModel { get; }

        /// <summary>
        /// Gets all readable device parameters of the device data model, that should be handled as readable module parameters.
        /// </summary>
        /// <returns>The all readable device parameters.</returns>
        public IReadOnlyList<IParameter> GetAllReadableDeviceParameters(Func<IParameter, bool> condition = null) =>
            GetDeviceParameters(dp => dp.IsNotInHighestPriorityDefinition == false && dp.IsUserReadable && (condition?.Invoke(dp) ?? true));

        /// <summary>
        /// Gets all writable device parameters of the device data model, that should be handled as writable module parameters.
        /// </summary>
        /// <returns>The all writable device parameters.</returns>
        public IReadOnlyList<IParameter> GetAllWritableDeviceParameters(Func<IParameter, bool> condition = null)
        {
            // Writable parameters are filtered first and then pruned by parameter Id, because the
            // exclusion list is keyed by the Id address segment rather than by parameter instance.
            var parametersToExcludeFromWriting = ParameterIdConstants.ParametersToExcludeFromWriting.ToList();
            var deviceParametersToWrite = GetDeviceParameters(dp => dp.IsUserWritable && (condition?.Invoke(dp) ?? true))
                .ToList();

            foreach (var parameterId in parametersToExcludeFromWriting)
            {
                // Uses the predicate-based Remove extension on the list, comparing each
                // parameter's "Id" address segment read as uint.
                deviceParametersToWrite.Remove(x => x.ParameterAddress.GetSegmentAs<uint>("Id") == parameterId);
            }

            return deviceParametersToWrite;
        }

        /// <summary>
        /// True only when channels exist and at least one has no positive array size; an empty
        /// channel list gives false, because All is true for an empty sequence. The result is
        /// cached on first read.
        /// </summary>
        public bool SupportsProcessData => _supportsProcessData ?? (_supportsProcessData = Channels != null && !Channels.All(x => x.ChannelDefinition.GetArraySize() > 0)).Value;

        public IReadOnlyList<IProcessDataChannel> Channels
        {
            get
            {
                if (_processDataChannels == null)
                {
                    CreateProcessDataChannels();
                }

                return _processDataChannels;
            }
        }

        public void ApplyForceData(byte[] forceMask, byte[] forceValue, out bool forceDataChanged)
        {
            // Reading Channels here builds the channels if needed; only channels created as
            // forcing-allowed take part.
            var forcingAllowedChannels = Channels.Where(x => x.IsForcingAllowed).ToList();
            forceDataChanged = false;

            if (forcingAllowedChannels.Count == 0 || !SupportsForceMode)
            {
                return;
            }

            // BitArray takes bits from each byte least significant first, so bit n of the array is
            // bit n % 8 of byte n / 8, which is how channel offsets index into the mask and value.
            var forceMaskAsBitArray = new BitArray(forceMask);
            var forceValueAsBitArray = new BitArray(forceValue);

            foreach (var channel in forcingAllowedChannels)
            {
                var channelDefinition = channel.ChannelDefinition;
                // Array channels throw unless the device is a vacuum device; even then only one
                // element's width is copied, because the array size passed below is always 1.
                if (channelDefinition.GetArraySize() > 1 && !IsVacuumDevice())
                {
                    throw new NotImplementedException("Forcing of array type parameters are not supported yet");
                }

                // A channel counts as forced if any bit in its slice of the mask is set. Example:
                // offset 8 and 4 bits looks at mask bits 8 to 11, the low nibble of byte 1.
                var forcedFlags = CopyRelevantBits(forceMaskAsBitArray, channelDefinition, 1).AnyBitsSet();

                var forcedValue = CopyRelevantBits(forceValueAsBitArray, channelDefinition, 1).ConvertToBytes();

                // Because && binds tighter than ||, a change is reported when the forced flag
                // differs, or when the channel already holds a forced value whose bytes differ
                // from the new slice.
                if (channel.IsForced != forcedFlags || channel.ForcedValue != null && !ByteArrayEquals(channel.ForcedValue, forcedValue))
                {
                    forceDataChanged = true;
                }

                // The force value is always written back, even when unchanged; the flag only
                // records whether anything differed.
                if (!forcedFlags)
                {
                    channel.ClearForceValue();
                }
                else
                {
                    channel.SetForceValue(forcedValue);
                }
            }

            // Slices width bits times array size starting at the channel's bit offset; both come
            // from the channel definition as nullable values and throw if either is missing.
            BitArray CopyRelevantBits(BitArray bits, IChannelDefinition channelDefinition, int channelArraySize)
            {
                return bits.CopyBitArraySlice((int)channelDefinition.GetOffset().Value, (int)(channelDefinition.GetBits().Value * channelArraySize));
            }
        }

        public void ClearForceData()
        {
            // Reading Channels may build the channels first, so calling this before any process
            // data arrives still works.
            foreach (var channel in Channels)
            {
                channel.ClearForceValue();
            }
        }

        public void ClearProcessData()
        {
            foreach (var channel in Channels)
            {
                channel.ClearProcessData();
            }
        }

        public void ApplyProcessData(IOData ioData)
        {
            // Guards against a null channel list; after a build the getter returns a list,
            // possibly empty.
            if (Channels == null)
            {
                return;
            }
            foreach (var channel in Channels)
            {
                channel.UpdateProcessData(ioData);
            }
        }

        /// <summary>
        /// Two nulls compare equal, one null compares unequal, otherwise the bytes are compared in
        /// order.
        /// </summary>
        private static bool ByteArrayEquals(byte[] a, byte[] b)
        {
            if (a == null && b == null)
            {
                return true;
            }
            if (a != null && b == null)
            {
                return false;
            }
            if (a == null && b != null)
            {
                return false;
            }

            return a.SequenceEqual(b);
        }

        public bool SupportsForceMode
        {
            get
            {
                if (!_isForceModeSupported.HasValue)
                {
                    // Force mode requires process data support first; without it the parameter
                    // lookups are skipped and false is cached.
                    _isForceModeSupported = SupportsProcessData;
                    if (_isForceModeSupported.Value)
                    {
                        var parameters = GetDeviceParameters();
                        var forceMaskParameter = parameters.FirstOrDefault(parameter => parameter.ParameterAddress.GetSegmentAs<uint>("Id") == 20081u);
                        var forceValueParameter = parameters.FirstOrDefault(parameter => parameter.ParameterAddress.GetSegmentAs<uint>("Id") == 20082u);

                        // Both parameters, Id 20081 (mask) and Id 20082 (value), must exist, and
                        // Id 20082 must occur exactly once.
                        _isForceModeSupported = forceMaskParameter != null && forceValueParameter != null && IsNotAffectedBySdkBug();
                    }
                }

                return _isForceModeSupported.Value;
            }
        }

        private string GetDisplayName()
        {
            // Example: Name "Left" with DefaultName "X" gives "Left (X)"; when Name equals
            // DefaultName, only "X" is shown.
            if (Equals(Name, DefaultName))
            {
                return DefaultName;
            }

            return $"{Name} ({DefaultName})";
        }

        #region IModuleInformation Members

        public int VendorId => DeviceDataModel.VendorId;

        #endregion

        public string OrderCode => DeviceDataModel.CurrentVariantDefinition.GetOrderCode();

        public string ProductKey => ((ICalculable)DeviceDataModel.ProductKeyParameter).GetAs<string>();

        public uint PartNumber => DeviceDataModel.CurrentVariantDefinition.GetPartNumber();

        /// <summary>
        /// The Index that is used to access this AP device in the CpxApDevice. Indexing starts at 0
        /// </summary>
        public int Index
        {
            get => _index;
            set
            {
                if (value == _index)
                {
                    return;
                }

                _index = value;
                OnPropertyChanged(nameof(Index));
            }
        }

        public ushort? ApAddress
        {
            get => _apAddress;
            set
            {
                if (value == _apAddress)
                {
                    return;
                }

                _apAddress = value;
                OnPropertyChanged(nameof(ApAddress));
            }
        }

        /// <summary>
        /// Changing Name recomputes DisplayName before either notification, so listeners of both
        /// events see the new display text.
        /// </summary>
        public string Name
        {
            get => _name;
            set
            {
                if (value == _name)
                {
                    return;
                }

                _name = value;
                DisplayName = GetDisplayName();
                OnPropertyChanged(nameof(Name));
                OnPropertyChanged(nameof(DisplayName));
            }
        }

        /// <inheritdoc />
        public string DefaultName { get; }

        public string DisplayName { get; private set; }

        public string Description => DeviceDataModel.Description;

        /// <inheritdoc />
        public string ProductFamily => DeviceDataModel.ProductFamily;

        public byte[] DeviceImageBytes
        {
            get => _deviceImage;
            // Arrays are compared by reference, so assigning a new array with the same bytes still
            // raises a change.
            private set
            {
                if (value == _deviceImage)
                {
                    return;
                }

                _deviceImage = value;
                OnPropertyChanged(nameof(DeviceImageBytes));
            }
        }

        public DeviceImageType DeviceImageType
        {
            get => _deviceImageType;
            private set
            {
                if (value == _deviceImageType)
                {
                    return;
                }

                _deviceImageType = value;
                OnPropertyChanged(nameof(DeviceImageType));
            }
        }

        public bool IsVacuumDevice()
        {
            // True only when the first regex match covers the whole order code; a match on just
            // part of it gives false.
            var match = Regex.Match(OrderCode, Constants.VacuumRegEx);
            return match.Value.Equals(OrderCode);
        }

        public bool IsIolinkDevice()
        {
            return DeviceDataModel.ProductCategory == ProductCategory.IOLink;
        }

        public bool IsAnalogIoDevice()
        {
            return DeviceDataModel.ProductCategory == ProductCategory.AnalogIO;
        }

        /// <summary>
        /// Pneumatic-output devices count as digital unless their order code matches the vacuum
        /// pattern.
        /// </summary>
        public bool IsDigitalIoDevice()
        {
            //Check for "DigitalIO" or "PneumaticOutput", ignoring all "Vacuum" devices
            return DeviceDataModel.ProductCategory == ProductCategory.DigitalIO ||
                   (DeviceDataModel.ProductCategory == ProductCategory.PneumaticOutput && !IsVacuumDevice());
        }

        public bool IsInfrastructureDevice()
        {
            return DeviceDataModel.ProductCategory == ProductCategory.Infrastructure;
        }

        #region IModuleProductKey Members

        public uint ModuleCode => CurrentDeviceVariant.GetModuleCode();

        public bool IsApMasterDeviceType
        {
            get
            {
                // A missing current variant returns false instead of throwing.
                if (CurrentDeviceVariant == null)
                {
                    return false;
                }

                // First throws if the variant carries no identification attribute, so every
                // variant reaching this point must have one.
                var moduleClass = CurrentDeviceVariant.AdditionalPropertyDefinitionAttributes.OfType<Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.PropertyDefinitions.VariantDefinition.AdditionalAttributes.VariantIdentificationDefinitionAttribute>()
                    .First().ModuleClass;
                return ApDeviceHelper.IsMasterModule(moduleClass);
            }
        }

        #endregion

        #region IModuleFirmwareInformation Members

        /// <summary>
        /// The check is by part number of the current variant only.
        /// </summary>
        public bool IsEPLIDevice() => Constants.EpliDevicesPartNumber.Contains(PartNumber);

        /// <inheritdoc />
        public string DeviceDescriptionFileVersion => DeviceDataModel.DeviceDescriptionFileVersion;

        #endregion

        public int StartupParameterSize => DeviceDataModel.StartupParameterSize;

        public IVariantDefinition CurrentDeviceVariant => DeviceDataModel.CurrentVariantDefinition;

        /// <summary>
        /// The variant list is cached on first read and is not refreshed when the data model
        /// reloads.
        /// </summary>
        public IReadOnlyList<IVariantDefinition> Variants =>
            _variants ?? (_variants = DeviceDataModel.GetVariantDefinitions().ToList());

        #region VariantSwitchingParameterValue

        public IParameter VariantSwitchParameter
        {
            get => _variantSwitchParameter;
            private set
            {
                // Skipping equal values prevents subscribing the same handler twice.
                if (Equals(value, _variantSwitchParameter))
                {
                    return;
                }

                // The old parameter is unsubscribed before the new one is hooked up, so only the
                // current variant switch parameter can trigger a variant change.
                if (_variantSwitchParameter != null)
                {
                    _variantSwitchParameter.PropertyChanged -= OnVariantSwitchParameterPropertyChanged;
                }

                _variantSwitchParameter = value;

                if (_variantSwitchParameter != null)
                {
                    _variantSwitchParameter.PropertyChanged += OnVariantSwitchParameterPropertyChanged;
                }

                OnPropertyChanged(nameof(VariantSwitchParameter));
            }
        }

        #region ProductKeyParameter

        public IParameter ProductKeyParameter => DeviceDataModel.ProductKeyParameter;

        #endregion // ProductKeyParameter

        #region SerialNumberParameter

        public IParameter SerialNumberParameter => DeviceDataModel.SerialNumberParameter;

        #endregion // SerialNumberParameter

        #region ApLibVersionParameter

        public IParameter ApLibVersionParameter => DeviceDataModel.ApLibVersionParameter;

        #endregion // ApLibVersionParameter

        #region FirmwareVersionParameter

        public IParameter FirmwareVersionParameter => DeviceDataModel.FirmwareVersionParameter;

        #endregion

        #region HardwareVersionParameter

        public IParameter HardwareVersionParameter => DeviceDataModel.HardwareVersionParameter;

        #endregion // HardwareVersionParameter

        #region ApAsicHardwareVersionParameter

        public IParameter ApAsicHardwareVersionParameter => DeviceDataModel.ApAsicHardwareVersionParameter;

        #endregion // ApAsicHardwareVersionParameter

        #endregion

        public IReadOnlyList<IParameter> GetDeviceParameters(Func<IParameter, bool> condition = null)
        {
            // Passes the filter straight to the data model; a null condition is passed as null.
            return DeviceDataModel.GetDeviceParameters(condition);
        }

        public IProductDefinition GetPrioritizedInterpreter() => DeviceDataModel.GetPrioritizedInterpreter();

        /// <summary>
        /// Channel definitions come from the highest-priority interpreter for the current variant,
        /// so they change when the variant changes.
        /// </summary>
        public IReadOnlyList<IChannelDefinition> GetChannels() => GetPrioritizedInterpreter().GetVariantSpecificChannelDefinitions(CurrentDeviceVariant);

        #endregion

        #region Methods

        private void RefreshVariantSwitchParameter()
        {
            // SingleOrDefault gives null when there is no variant switch parameter and throws if
            // there is more than one.
            VariantSwitchParameter = GetDeviceParameters(p => p.ParameterDefinition.IsVariantSwitchParameter())?.SingleOrDefault();
        }

        private void OnVariantSwitchParameterPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // A null or blank property name is the convention for "all properties changed", so it
            // is treated like a value change.
            if (e.PropertyName == nameof(IParameter.ObjectValue) || string.IsNullOrWhiteSpace(e.PropertyName))
            {
                // The variant lookup and assignment run on a thread-pool task, and the handler
                // returns without waiting. The value is read from VariantSwitchParameter when the
                // task runs, not from the sender.
                Task.Run(() =>
                {
                    var moduleCode = ((ICalculable)VariantSwitchParameter).GetAs<uint>();
                    // The variant is chosen by module code. Example: a switch value of 5 selects
                    // the first variant whose module code is 5.
                    var correspondingVariantSwitchTargetVariantDefinition =
                        DeviceDataModel.GetVariantDefinitions().FirstOrDefault(x => x.GetModuleCode() == moduleCode);

                    if (correspondingVariantSwitchTargetVariantDefinition == null)
                    {
                        Logger.Error($"No variant definition found for module code {moduleCode}");
                        return;
                    }

                    // Assigning the variant definition on the data model is how the switch takes
                    // effect on the device.
                    DeviceDataModel.VariantDefinition = correspondingVariantSwitchTargetVariantDefinition;
                });
            }
        }

        private void OnDataModelLoaded(object sender, IMessageArgs args)
        {
            // The message is broadcast, so models of other devices are ignored here.
            if (sender != DeviceDataModel)
            {
                return;
            }

            RefreshVariantSwitchParameter();
            // Channels are rebuilt only if they were built before; otherwise the next Channels
            // read builds them from the new model.
            if (_processDataChannels != null)
            {
                CreateProcessDataChannels();
            }

            _messenger?.Value.Send(MessageTypes.ApDeviceDataModelLoaded, this,
                                   new MessageArgs(LoggingLevel.Info,
                                                   $"Data model of {nameof(ApDevice)}: {GetDisplayName()} (Index: {Index}) has changed"));

            // A null property name tells listeners that every property may have changed.
            OnPropertyChanged(null);
        }

        protected override void DisposeManaged()
        {
            base.DisposeManaged();
            _messenger?.Value.Deregister<DataModelLoadedMessageArgs>(DataModelMessageTypeDefines.DataModelLoaded, OnDataModelLoaded);
            // Disposes each channel; the list itself is left as it is.
            _processDataChannels?.ForEach(x => x.Dispose());
        }

        /// <summary>
        /// Based on <see cref="GetChannels"/> create new disposable <see cref="ProcessDataChannel"/>s.
        /// The method can also be used refresh the channels and update its status.
        /// </summary>
        private void CreateProcessDataChannels()
        {
            // Old channels are disposed and both lists are cleared in place, so any caller still
            // holding the previous Channels list sees it empty. New list objects are then created.
            if (_processDataChannels != null)
            {
                foreach (var processDataChannel in _processDataChannels)
                {
                    processDataChannel.Dispose();
                }
                _processDataChannels.Clear();
                _channelDefinitions.Clear();
            }

            _channelDefinitions = GetChannels().ToList();
            _processDataChannels = new List<ProcessDataChannel>();
            foreach (var channelDefinition in _channelDefinitions)
            {
                // A channel allows forcing only if it is an output and the Id 20082 parameter
                // occurs once; that parameter check is repeated for each channel.
                _processDataChannels.Add(new ProcessDataChannel(channelDefinition, CanBeForced(channelDefinition) && IsNotAffectedBySdkBug()));
            }
        }

        private static bool CanBeForced(IChannelDefinition channel)
        {
            return channel.Direction == ChannelDirection.Out;
        }

        /// <summary>
        /// Checks that the parameter 20082 occurs exactly once in the data model.
        /// Otherwise the device might be affected by an SDK bug.
        /// </summary>
        private bool IsNotAffectedBySdkBug()
        {
            // Selects parameters by the Id in their definition address and counts their instances
            // with GetParameterInstanceCount rather than counting list entries.
            return DeviceDataModel.GetDeviceParameters(r => r.ParameterDefinition.Address.GetId() == 20082u).ToList().GetParameterInstanceCount() == 1;
        }

        #endregion
    }
}
