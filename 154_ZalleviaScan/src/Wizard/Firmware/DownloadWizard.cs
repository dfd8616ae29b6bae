/*
 * Hosts the firmware download wizard. The constructor registers seven scan handlers in a
 * ScanHandlerContainer, collects each device type that allows firmware download, groups the types
 * by their ToString name and starts at DeviceTypeSelectionStep. The steps read and write the
 * selection state (device types, devices, interface type, interface) through IDeviceWizard, and
 * each setter refreshes the view. After Finish, the selection setters and SetSelectedDeviceType
 * return without changes. Dispose detaches the service provider from the container and then
 * disposes it.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Zallevia.Scan.Interfaces;
using Zallevia.Scan.Communication;

namespace Zallevia.Scan.Wizard.Firmware
{
     public class DownloadWizard : Wizard, IDeviceWizard, IDisposable
    {
        private IList<IDeviceType> selectedDeviceTypes;
        private IList<ScanInformationVar> selectedDevices;
        /// <summary>
        /// The key is a type's ToString. The value holds the distinct types sharing that key, in
        /// the order the handlers returned them.
        /// </summary>
        private readonly Dictionary<string, ReadOnlyCollection<IDeviceType>> deviceTypeDictionary;
        /// <summary>
        /// Holds each firmware-capable type once, across all handlers.
        /// </summary>
        private readonly ReadOnlyCollection<IDeviceType> allDeviceTypes;
        
        /// <summary>
        /// Set by Finish; from then on the selection members change nothing.
        /// </summary>
        private bool isFinishing = false;
        private Interface selectedInterface;
        private InterfaceType selectedInterfaceType;
        private EditorSDK.IEditorServiceProvider serviceProvider;
        /// <summary>
        /// One shared fallback image built from null, returned when a type yields no image.
        /// </summary>
        private static readonly DeviceImage defaultDeviceTypeImage = new DeviceImage(null);
        private ScanHandlerContainer scanContainer;

        private int searchTime;
        /// <summary>
        /// Mirrors the value into ScanContainer, so the container must exist before this is
        /// assigned; the constructor creates it first.
        /// </summary>
        public int SearchTime
        {
            get => searchTime;
            set
            {
                searchTime = value;
                ScanContainer.SearchTime = searchTime;
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public DownloadWizard(EditorSDK.Translation.TranslationTable transTable) : base("DownloadWizardView")
        {
            // Builds its own provider with an empty variable collection and the given translation
            // table, and also hands it to the scan container.
            ServiceProvider = new EditorSDK.EditorServiceProvider(new EditorSDK.Data.VariableCollection(), transTable, null);
            ScanContainer = new ScanHandlerContainer();
            ScanContainer.AddControl(new SBOxMulticast.ScanHandler());
            ScanContainer.AddControl(new GenericMulticast.ScanHandler());
            ScanContainer.AddControl(new WhereAreYou.ScanHandler());
            ScanContainer.AddControl(new TaltetoMulticast.ScanHandler());
            ScanContainer.AddControl(new NFSNetscan.ScanHandler());
            ScanContainer.AddControl(new CIX.ScanHandler());
            ScanContainer.AddControl(new FESF.ScanHandler());
            ScanContainer.ServiceProvider = ServiceProvider;
            ScanContainer.ScanningChanged += ScanContainer_ScanningChanged;
            // If a SearchTime setting exists, it is linked to this wizard. The cast throws if that
            // setting is of another kind.
            if (Sys.Persistance.Settings.Contains("SearchTime"))
            {
                OptionSettings.IntegerLinkedSetting searchTimeSetting = (OptionSettings.IntegerLinkedSetting)Sys.Persistance.Settings.Get("SearchTime");
                searchTimeSetting.LinkedObject = this;
            }

            var tempDict = new Dictionary<string, List<IDeviceType>>();
            var tempList = new List<IDeviceType>();
            foreach (var scanHandler in ScanContainer.GetScanHandlers())
            {
                foreach (var type in scanHandler.DeviceTypeFactory.GetDeviceTypes())
                {
                    // Types are asked with null instead of a device, and those that refuse are
                    // left out of every list.
                    if (!type.IsFirmwareDownloadPossible(null))
                        continue;

                    // allDeviceTypes and each name group hold each type once even if several
                    // handlers return it.
                    if (!tempList.Contains(type))
                        tempList.Add(type);

                    // Types with the same ToString share one group, so selecting a name can select
                    // several types.
                    var key = type.ToString();
                    List<IDeviceType> list;
                    if (!tempDict.TryGetValue(key, out list))
                    {
                        list = new List<IDeviceType>();
                        tempDict.Add(key, list);
                    }
                    if (!list.Contains(type))
                        list.Add(type);
                }
            }

            allDeviceTypes = tempList.AsReadOnly();
            deviceTypeDictionary = new Dictionary<string, ReadOnlyCollection<IDeviceType>>();

            // Each group is wrapped read-only, so callers cannot change the lists through IList.
            foreach (var entry in tempDict) 
                deviceTypeDictionary.Add(entry.Key, new ReadOnlyCollection<IDeviceType>(entry.Value));

            CurrentStep = new DeviceTypeSelectionStep(this);
        }

        public IEnumerable<string> GetDeviceTypeNames()
        {
            return deviceTypeDictionary.Keys;
        }

        /// <summary>
        /// Returns null for an unknown name, and a null name throws ArgumentNullException from the
        /// dictionary.
        /// </summary>
        public IList<IDeviceType> GetDeviceTypes(string name)
        {
            deviceTypeDictionary.TryGetValue(name, out ReadOnlyCollection<IDeviceType> result);
            return result;
        }

        public IList<IDeviceType> GetDeviceTypes()
        {
            return allDeviceTypes;
        }

        /// <summary>
        /// Uses the first selected type's image for the current interface type. An exception or a
        /// null image yields the default image, and no selection yields null.
        /// </summary>
        public DeviceImage GetSelectedDeviceTypeImage()
        {
            if (SelectedDeviceTypes == null || SelectedDeviceTypes.Count == 0) return null;
            DeviceImage image;
            try
            {
                image = SelectedDeviceTypes[0].GetImage(selectedInterfaceType);
            }
            catch (Exception)
            {
                image = null;
            }
            return image ?? defaultDeviceTypeImage;
        }

        /// <summary>
        /// DeviceScanStep.IsValid depends on Scanning, so both the wizard view and the current
        /// step's view are refreshed when scanning changes.
        /// </summary>
        private void ScanContainer_ScanningChanged(object sender, EventArgs e)
        {
            View.Refresh();
            CurrentStep.View.Refresh();
        }

        public ScanHandlerContainer ScanContainer
        {
            get { return scanContainer; }
            // Also raises Scanning, because Scanning is read through the container.
            private set
            {
                if (Equals(value, scanContainer)) return;
                scanContainer = value;
                OnPropertyChanged("ScanContainer");
                OnPropertyChanged("Scanning");
            }
        }

        public override void Finish()
        {
            isFinishing = true;
            base.Finish();
        }

        #region IDeviceWizard-Implementation

        public IList<IDeviceType> SelectedDeviceTypes
        {
            get { return selectedDeviceTypes; }
        }

        /// <summary>
        /// A name selects its whole group, or null for an unknown name. A null name instead empties
        /// SelectedDevices and keeps the current types.
        /// </summary>
        public void SetSelectedDeviceType(string deviceTypeName)
        {
            if (isFinishing) return;

            if (deviceTypeName != null)
            {
                deviceTypeDictionary.TryGetValue(deviceTypeName, out var result);
                selectedDeviceTypes = result;
                OnPropertyChanged("SelectedDeviceTypes");
            }
            else
            {
                selectedDevices = new ReadOnlyCollection<ScanInformationVar>(new List<ScanInformationVar>(0));
                OnPropertyChanged("SelectedDevices");
            }
            View.Refresh();
        }

        public IList<ScanInformationVar> SelectedDevices
        {
            get { return selectedDevices; }
            set
            {
                if (isFinishing) return;

                selectedDevices = value;
                OnPropertyChanged("SelectedDevices");
                View.Refresh();
            }
        }

        public InterfaceType SelectedInterfaceType
        {
            get { return selectedInterfaceType; }
            set
            {
                if (isFinishing) return;

                selectedInterfaceType = value;
                OnPropertyChanged("SelectedInterfaceType");
                View.Refresh();
            }
        }

        public Interface SelectedInterface
        {
            get { return selectedInterface; }
            set
            {
                if (isFinishing) return;

                selectedInterface = value;
                OnPropertyChanged("SelectedInterface");
                View.Refresh();
            }
        }

        public bool Scanning
        {
            get { return ScanContainer.Scanning; }
        }

        #endregion

        public EditorSDK.IEditorServiceProvider ServiceProvider
        {
            get => serviceProvider;
            private set
            {
                if (Equals(value, serviceProvider)) return;
                serviceProvider = value;
                OnPropertyChanged("ServiceProvider");
            }
        }

        /// <summary>
        /// Clears the container's service provider before disposing the container.
        /// </summary>
        public void Dispose()
        {
            ScanContainer.ServiceProvider = null;
            ScanContainer.Dispose();
        }
    }
}
