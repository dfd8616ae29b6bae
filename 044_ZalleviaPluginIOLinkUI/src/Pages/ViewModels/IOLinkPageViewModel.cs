/*
 * Supplies the IO-Link device information page with connection properties from the data model's
 * first connection definition, the device description version choice, capability flags shown as
 * Yes/No texts, process data byte counts and a minimum cycle time parameter. Load rebuilds all of
 * this and runs when the data model changes, when the page resumes and when device description
 * data changes. A change of the selected description only refreshes the capability texts. The
 * three Func properties must be assigned before Load runs, because Load invokes
 * DeviceDescriptionManager and ProcessDataManager without null checks. Setting SelectedVersion
 * writes the matching data container back into the device description manager.
 */
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Base;
using System.Linq;
using System;
using Zallevia.Commissioning.Common.DataContainers;
using Zallevia.Plugin.IOLink.Interfaces;
using Zallevia.Plugin.IOLink.Interfaces.NeedyStuff;
using System.Collections.Generic;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Plugin.IOLink.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.UI.WPF.Wrappers;
using Zallevia.Plugin.IOLink.Localization;
using Zallevia.Commissioning.Common.UI.WPF.Helpers;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.IoddHandling.PropertyDefinitions.ConnectionDefinition;
using Zallevia.ProductDefinition.IoddHandling.PropertyDefinitions.VariantDefinition;
using Zallevia.ProductDefinition.ProductMetaInfos;
using Zallevia.ProductDefinition.Interfaces.ProductMetaInfos;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.TransientDefinitionFreeReadOnlyParameter;
using Zallevia.Commissioning.DataModel.Parameters.TransientDefinitionFreeParameter;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using MessageArgs = Zallevia.Commissioning.Common.Interfaces.Messenger.MessageArgs;

namespace Zallevia.Plugin.IOLink.UI.Pages.ViewModels
{
    public class IOLinkPageViewModel : DataPageViewModelBase,
                                       INeedProcessDataManager,
                                       INeedDeviceDescriptionManager,
                                       IIoDeviceCapabilitiesConsumer
    {
        /// <summary>
        /// First() throws when DataModels() is empty, so the null-conditional on DataModel in
        /// ConnectionDefinition does not guard against an empty sequence.
        /// </summary>
        private IDataModel DataModel => DataModels().First();

        public Func<IProcessDataManager> ProcessDataManager { get; set; }
        public Func<IDeviceDescriptionManager> DeviceDescriptionManager { get; set; }
        public Func<IoDeviceCapabilities> GetCurrentCapabilities { get; set; }

        private ConnectionDefinition ConnectionDefinition =>
            DataModel?.VariantDefinition?.GetConnectionDefinitions()?.FirstOrDefault();

        /// <summary>
        /// Formats as "(type) bitrate"; for example a type X with bitrate Y gives "(X) Y".
        /// </summary>
        public string TransmissionRate => $"({ConnectionDefinition?.TransmissionType}) " +
                                          $"{ConnectionDefinition?.TransmissionBitrate}";

        public string SupportSIOModeText => ConnectionDefinition?.SioSupported == true
            ? LocalizedTexts.YesText
            : LocalizedTexts.NoText;

        /// <summary>
        /// Only the lowest bit of MSequenceCapability decides the text: an odd value such as 3
        /// shows Yes and an even value such as 2 shows No.
        /// </summary>
        public string SupportISDUText => ConnectionDefinition?.MSequenceCapability % 2 != 0
            ? LocalizedTexts.YesText
            : LocalizedTexts.NoText;

        public string InfoBoxHeader => LocalizedTexts.SelectedVersionMissingHeaderText;
        public string InfoBoxText => LocalizedTexts.SelectedVersionMissingInfoText;

        /// <summary>
        /// Each read builds a new list, newest release first. It is empty when the manager has no
        /// containers.
        /// </summary>
        public IEnumerable<VersionInfo> DataVersions =>
            DeviceDescriptionManager.Invoke().DataContainers?.Select(x => x.versionInfo).OrderByDescending(x => x.ReleaseDate).ToList() ?? new List<VersionInfo>();

        public ObservableCollection<VersionInfo> SupportedVersionsForSelectedVariant
        {
            get => _supportedVersionsForSelectedVariant;
            set
            {
                if (Equals(value, _supportedVersionsForSelectedVariant)) return;
                _supportedVersionsForSelectedVariant = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Version choice bound by the page; the getter returns only the stored field, while the
        /// manager holds the matching container.
        /// </summary>
        public VersionInfo SelectedVersion
        {
            get => _selectedVersion;
            set
            {
                if (Equals(value, _selectedVersion)) return;
                _selectedVersion = value;
                // The container is found by Equals on its version info. When no container matches,
                // the manager's selection is set to the default value.
                DeviceDescriptionManager.Invoke().SelectedDataContainer =
                    DeviceDescriptionManager.Invoke().DataContainers.FirstOrDefault(x => Equals(x.versionInfo, value));
                OnPropertyChanged();
            }
        }

        private string _ioLinkRevision;
        public string IOLinkRevision
        {
            get => _ioLinkRevision;
            set
            {
                if (value == _ioLinkRevision) return;
                _ioLinkRevision = value;
                OnPropertyChanged();
            }
        }

        private string _blockParameter;
        public string BlockParameter
        {
            get => _blockParameter;
            set
            {
                if (value == _blockParameter) return;
                _blockParameter = value;
                OnPropertyChanged();
            }
        }

        private string _dataStorage;
        public string DataStorage
        {
            get => _dataStorage;
            set
            {
                if (value == _dataStorage) return;
                _dataStorage = value;
                OnPropertyChanged();
            }
        }

        private string _parameterAccessLock;
        public string ParameterAccessLock
        {
            get => _parameterAccessLock;
            set
            {
                if (value == _parameterAccessLock) return;
                _parameterAccessLock = value;
                OnPropertyChanged();
            }
        }

        private string _dataStorageAccessLock;
        public string DataStorageAccessLock
        {
            get => _dataStorageAccessLock;
            set
            {
                if (value == _dataStorageAccessLock) return;
                _dataStorageAccessLock = value;
                OnPropertyChanged();
            }
        }

        private string _localParametrizationAccessLock;
        public string LocalParametrizationAccessLock
        {
            get => _localParametrizationAccessLock;
            set
            {
                if (value == _localParametrizationAccessLock) return;
                _localParametrizationAccessLock = value;
                OnPropertyChanged();
            }
        }

        private uint _processDataInByteCount;
        public uint ProcessDataInByteCount
        {
            get => _processDataInByteCount;
            set
            {
                if (value == _processDataInByteCount) return;
                _processDataInByteCount = value;
                OnPropertyChanged();
            }
        }

        private uint _processDataOutByteCount;
        public uint ProcessDataOutByteCount
        {
            get => _processDataOutByteCount;
            set
            {
                if (value == _processDataOutByteCount) return;
                _processDataOutByteCount = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Holds the minimum cycle time parameter. Load replaces it with a new wrapper on every
        /// run.
        /// </summary>
        private TransientDefinitionFreeParameterWrapper _minCycleTimeWrapper;
        public TransientDefinitionFreeParameterWrapper MinCycleTimeWrapper
        {
            get => _minCycleTimeWrapper;
            set
            {
                if (Equals(value, _minCycleTimeWrapper)) return;
                _minCycleTimeWrapper = value;
                OnPropertyChanged();
            }
        }

        private VersionInfo _selectedVersion;
        private bool _isSelectedVersionMissing;
        private ObservableCollection<VersionInfo> _supportedVersionsForSelectedVariant;
        private RelayCommand _installDeviceCommand;

        public bool IsSelectedVersionMissing
        {
            get => _isSelectedVersionMissing;
            set
            {
                if (value == _isSelectedVersionMissing) return;
                _isSelectedVersionMissing = value;
                OnPropertyChanged();
            }
        }

        public RelayCommand InstallDeviceCommand
        {
            get => _installDeviceCommand;
            private set
            {
                if (Equals(value, _installDeviceCommand)) return;
                _installDeviceCommand = value;
                OnPropertyChanged();
            }
        }

        [ExcludeFromCodeCoverage]
        protected override void Initialize()
        {
            base.Initialize();
            // The command exists only after Initialize has run and ignores its command parameter.
            InstallDeviceCommand = new RelayCommand(o => OnInstallDeviceCommand());
        }

        private void OnInstallDeviceCommand()
        {
            // The handler blocks on InstallDeviceAsync through WaitEx instead of awaiting it. It
            // does nothing when the delegate is unset or returns null.
            DeviceDescriptionManager?.Invoke()?.InstallDeviceAsync().WaitEx();
        }

        protected override void DataModelChanged(IDataModel dataModel, DataModelLoadedMessageArgs args)
        {
            base.DataModelChanged(dataModel, args);
            Load();
        }

        protected override void Resume()
        {
            base.Resume();
            Load();
        }

        protected override void DisposeManaged()
        {
            base.DisposeManaged();
            // Clearing the wrapper through the setter raises PropertyChanged, so bindings drop the
            // last parameter instance.
            MinCycleTimeWrapper = null;
        }

        protected override void DeregisterMessenger(IMessenger messenger)
        {
            base.DeregisterMessenger(messenger);
            // The same handler methods used in RegisterMessenger are passed here, so both
            // subscriptions are removed again.
            messenger?.Deregister<MessageArgs>(MessageTypes.Logic.DeviceDescriptionDataChanged,
                                               OnDeviceDescriptionDataChanged);
            messenger?.Deregister<DataMessageArgs<DataContainer>>(MessageTypes.Logic.SelectedDeviceDescriptionChanged,
                                               OnSelectedDeviceDescriptionChanged);
        }

        protected override void RegisterMessenger(IMessenger messenger)
        {
            base.RegisterMessenger(messenger);
            messenger?.Register<MessageArgs>(MessageTypes.Logic.DeviceDescriptionDataChanged,
                                             OnDeviceDescriptionDataChanged);
            messenger?.Register<DataMessageArgs<DataContainer>>(MessageTypes.Logic.SelectedDeviceDescriptionChanged,
                                             OnSelectedDeviceDescriptionChanged);
        }

        /// <summary>
        /// Writes the field directly instead of the SelectedVersion setter, so the manager's
        /// selection is not written back and no notification is raised. When Load then assigns the
        /// same version, its setter returns early, and the explicit notification in Load refreshes
        /// the binding.
        /// </summary>
        private void OnDeviceDescriptionDataChanged(object sender, MessageArgs args) 
        { 
            SupportedVersionsForSelectedVariant = new ObservableCollection<VersionInfo>(DataVersions.Where(x => x.SupportedVariants.Contains(DataModel.VariantDefinition.Address)));

            _selectedVersion = DeviceDescriptionManager.Invoke().SelectedDataContainer.Item1;

            Load();
        }

        /// <summary>
        /// Only the capability texts depend on the selected description here, so a full Load is not
        /// needed.
        /// </summary>
        private void OnSelectedDeviceDescriptionChanged(object sender, DataMessageArgs<DataContainer> args)
        {
            UpdateCapabilitiesDisplay();
        }

        private void UpdateCapabilitiesDisplay()
        {
            // Falls back to IoDeviceCapabilities.Empty when the delegate is unset or returns null,
            // so every text is still set.
            IoDeviceCapabilities capabilities = GetCurrentCapabilities?.Invoke() ?? IoDeviceCapabilities.Empty;
            DataStorage = capabilities.SupportsBackupRestore
                              ? LocalizedTexts.YesText
                              : LocalizedTexts.NoText;

            BlockParameter = capabilities.SupportsBlockParameter
                                 ? LocalizedTexts.YesText
                                 : LocalizedTexts.NoText;

            ParameterAccessLock = capabilities.SupportsParameterAccessLock
                                      ? LocalizedTexts.YesText
                                      : LocalizedTexts.NoText;

            DataStorageAccessLock = capabilities.SupportsBackupRestoreAccessLock
                                        ? LocalizedTexts.YesText
                                        : LocalizedTexts.NoText;

            LocalParametrizationAccessLock = capabilities.SupportsLocalParametrizationAccessLock
                                                 ? LocalizedTexts.YesText
                                                 : LocalizedTexts.NoText;
        }

        [SuppressMessage("Usage", "PC001:API not supported on all platforms",
            Justification = "Supported plattforms are defined over SupportedOSPlatformAttribute, so this warning cannot be avoided.")]
        [SuppressMessage("Globalization", "CA1305:Specify IFormatProvider",
            Justification = "This formatting does not need cultures.")]
        [SuppressMessage("Globalization", "CA1308:Normalize strings to uppercase",
            Justification = "This formatting does not need cultures.")]
        private void Load()
        {
            // Keeps only the versions whose SupportedVariants contain the address of the data
            // model's current variant.
            SupportedVersionsForSelectedVariant = new ObservableCollection<VersionInfo>(DataVersions.Where(x => x.SupportedVariants.Contains(DataModel.VariantDefinition.Address)));

            // Item1 of the selected container is its version info. The setter writes back to the
            // manager only when the value differs from the stored field.
            SelectedVersion = DeviceDescriptionManager.Invoke().SelectedDataContainer.Item1;

            // A selected version that the current variant does not list is still appended, so the
            // selector can show it while the info box flags it as missing. For example, with
            // versions A and B supported and C selected, the list becomes A, B, C and
            // IsSelectedVersionMissing becomes true.
            if (!SupportedVersionsForSelectedVariant.Contains(SelectedVersion))
            {
                SupportedVersionsForSelectedVariant.Add(SelectedVersion);
                IsSelectedVersionMissing = true;
            }
            else
            {
                IsSelectedVersionMissing = false;
            }

            // Raised unconditionally because the setter stays silent when the version was already
            // stored, for example after OnDeviceDescriptionDataChanged set the field directly.
            OnPropertyChanged(nameof(SelectedVersion));

            IProductMetaInfoDataSourceFile mainDataSourceFile = DataModel.ProductDefinition.ProductMetaInfos
                .OfType<ProductMetaInfoDataSourceFiles>().FirstOrDefault()?.MetaInfoMainDataSourceFile;
            // Turns a schema version such as "IODD_1.1" into "V1.1". The result is null when the
            // product definition has no data source file entry.
            IOLinkRevision = mainDataSourceFile?.SchemaVersion.Replace("IODD_", "V");

            UpdateCapabilitiesDisplay();

            // Fixed English and German cultures are used so the parameter name and description
            // carry both languages, whatever the current UI culture is.
            var enCulture = new System.Globalization.CultureInfo("en");
            var deCulture = new System.Globalization.CultureInfo("de");


            string minCycleTimeName_enCulture = LocalizedTexts.ResourceManager.GetString("MinCycleTimeName", enCulture);
            string minCycleTimeName_deCulture = LocalizedTexts.ResourceManager.GetString("MinCycleTimeName", deCulture);

            string minCycleTimeDescription_enCulture = LocalizedTexts.ResourceManager.GetString("MinCycleTimeDescription", enCulture);
            string minCycleTimeDescription_deCulture = LocalizedTexts.ResourceManager.GetString("MinCycleTimeDescription", deCulture);


            IDataModel dataModel = DataModels().First();
            // The unit is looked up by its default symbol "ms". When none exists, msUnit is null
            // and so is the unit definition passed below.
            IPhysicalQuantityDefinition msUnit = dataModel.GetPhysicalQuantities().FirstOrDefault(x => x.Symbol.DefaultValue == "ms");
            // A new parameter of type Single is built on each Load. Its data type is the data
            // model's first definition for System.Single.
            MinCycleTimeWrapper = new TransientDefinitionFreeParameterWrapper(
                new TransientDefinitionFreeParameter<System.Single>(
                    new LocalizedString(minCycleTimeName_enCulture, (enCulture, minCycleTimeName_enCulture), (deCulture, minCycleTimeName_deCulture)),
                    new LocalizedString(minCycleTimeDescription_enCulture, (enCulture, minCycleTimeDescription_enCulture), (deCulture, minCycleTimeDescription_deCulture)),
                    null,
                    dataModel.GetDataTypeDefinitions().FirstOrDefault(x => x.Type == typeof(System.Single)),
                    false,
                    msUnit,
                    msUnit?.UnitDefinitions.First()));

            // The connection's MinCycleTime is divided by 1000 before it is stored as a float, so
            // 2300 becomes 2.3 in the millisecond-unit parameter.
            MinCycleTimeWrapper.SetAs<float>(ConnectionDefinition.MinCycleTime / 1000f);

            // The delegate is invoked without a null check, so ProcessDataManager must be set
            // before Load runs.
            IProcessDataManager pdm = ProcessDataManager.Invoke();
            // Sizes come from the currently selected process data instance; a device without process data has none.
            ProcessDataInByteCount = pdm.SelectedProcessDataInstance?.InByteCount ?? 0;
            ProcessDataOutByteCount = pdm.SelectedProcessDataInstance?.OutByteCount ?? 0;

            // These properties are computed and have no setters, so their bindings refresh only
            // through these explicit notifications. MinCycleTimeWrapper is raised again after
            // SetAs so the view rereads the new value.
            OnPropertyChanged(nameof(TransmissionRate));
            OnPropertyChanged(nameof(SupportISDUText));
            OnPropertyChanged(nameof(SupportSIOModeText));
            OnPropertyChanged(nameof(MinCycleTimeWrapper));
        }
    }
}
