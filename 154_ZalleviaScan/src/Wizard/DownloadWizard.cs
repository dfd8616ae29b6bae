/*
 * Drives the firmware download wizard. The constructor registers six scan handlers in a container,
 * keeps from them each device type whose IsFirmwareDownloadPossible(null) is true, and groups
 * those types by their ToString text. Wizard steps read names and lists through GetDeviceTypeNames
 * and GetDeviceTypes and write the user's choice back through the Selected setters. Each of those
 * setters raises PropertyChanged and refreshes View. After Finish sets isFinishing, all selection
 * changes are ignored. Dispose detaches the service provider and disposes the container.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Zallevia.Common;
using Zallevia.Data;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Translation;
using Zallevia.EditorSDK.Unit;
using Zallevia.Scan.CIX;
using Zallevia.Scan.Communication;
using Zallevia.Scan.Forms;
using Zallevia.Scan.GenericMulticast;
using Zallevia.Scan.Interfaces;
using Zallevia.Scan.TaltetoMulticast;
using Zallevia.Scan.NFSNetscan;
using Zallevia.Scan.SBOxMulticast;
using Zallevia.Scan.WhereAreYou;
using Zallevia.Sys;
using Zallevia.Sys.Persistance;
using System.Collections.ObjectModel;

namespace Zallevia.Scan.Wizard
{
    public class DownloadWizard : Wizard, IDeviceWizard, IWizardModel, INotifyPropertyChanged, IDisposable
    {
        #region Private Members

        private IList<IDeviceType> selectedDeviceTypes;
        private IList<ScanInformationVar> selectedDevices;
        /// <summary>
        /// Shared fallback returned by GetSelectedDeviceTypeImage when the selected type gives no
        /// image or GetImage throws. It is built once, with a null argument.
        /// </summary>
        private static readonly DeviceImage defaultDeviceTypeImage = new DeviceImage(null);
        /// <summary>
        /// Maps a type's ToString text to all downloadable types with that text, so one shown name
        /// can stand for types from several scan handlers. It is filled only in the constructor.
        /// </summary>
        private readonly Dictionary<string, ReadOnlyCollection<IDeviceType>> deviceTypeDictionary;
        private readonly ReadOnlyCollection<IDeviceType> allDeviceTypes;
        private bool isFinishing;
        private Interface selectedInterface;
        private InterfaceType selectedInterfaceType;
        private IEditorServiceProvider serviceProvider;
        private ScanHandlerContainer scanContainer;
        #endregion

        #region Public Constructors

        /// <summary>
        /// The order of steps matters here. The service provider exists before the container
        /// receives it, and CurrentStep is created last, after both device type collections are
        /// complete.
        /// </summary>
        public DownloadWizard(TranslationTable transTable) : base("DownloadWizardView")
        {
			ServiceProvider = new EditorServiceProvider(new VariableCollection(), transTable, null);
            ScanContainer = new ScanHandlerContainer();
            ScanContainer.AddControl(new Zallevia.Scan.SBOxMulticast.ScanHandler());
			ScanContainer.AddControl(new Zallevia.Scan.GenericMulticast.ScanHandler());
            ScanContainer.AddControl(new Zallevia.Scan.WhereAreYou.ScanHandler());
            ScanContainer.AddControl(new Zallevia.Scan.TaltetoMulticast.ScanHandler());
            ScanContainer.AddControl(new Zallevia.Scan.NFSNetscan.ScanHandler());
			ScanContainer.AddControl(new Zallevia.Scan.CIX.ScanHandler());
            ScanContainer.ServiceProvider = ServiceProvider;
            // Each change of scanning state refreshes the wizard view and the current step's view.
            ScanContainer.ScanningChanged += ScanContainer_ScanningChanged;

			// FILL INTERNAL COLLECTIONS OF ALL DEVICE TYPES

			var dictionary = new Dictionary<string, List<IDeviceType>>();
            var collection = new List<IDeviceType>();

            foreach (IScanHandler scanHandler in ScanContainer.GetScanHandlers())
            {
                // The type is asked without a device, so only types that allow download in general
                // are kept. DeviceCPX_FB32, for example, answers false and is skipped.
                foreach (var deviceType in scanHandler.DeviceTypeFactory.GetDeviceTypes())
                {
                    // remove "no firmware download" device types
                    if(!deviceType.IsFirmwareDownloadPossible(null))
                        continue;

                    // add device type to the overall collection
                    if (!collection.Contains(deviceType))
                        collection.Add(deviceType);

                    // add device type to the dictionary by name
                    var deviceTypeName = deviceType.ToString();

                    // Unlike the overall collection, the per-name lists are not checked with
                    // Contains. Distinct types with equal ToString text, such as types from two
                    // handlers, share one list.
                    List<IDeviceType> deviceTypeList;
                    if (!dictionary.TryGetValue(deviceTypeName, out deviceTypeList))
                    {
                        deviceTypeList = new List<IDeviceType>();
                        dictionary.Add(deviceTypeName, deviceTypeList);
                    }
                    deviceTypeList.Add(deviceType);
                }
            }

            allDeviceTypes = collection.AsReadOnly();

            deviceTypeDictionary = new Dictionary<string, ReadOnlyCollection<IDeviceType>>();
            // Each list is wrapped as read-only, so callers of GetDeviceTypes(name) and holders of
            // SelectedDeviceTypes cannot change the grouping.
            foreach (var listDictionaryPair in dictionary)
                deviceTypeDictionary.Add(listDictionaryPair.Key, new ReadOnlyCollection<IDeviceType>(listDictionaryPair.Value));

            CurrentStep = new Zallevia.Scan.Wizard.Firmware.DeviceTypeSelectionStep(this);
        }

        #endregion

        #region Public Methods

        public IEnumerable<string> GetDeviceTypeNames()
        {
            return deviceTypeDictionary.Keys;
        }

        /// <summary>
        /// Returns null, not an empty list, for an unknown name, since TryGetValue then leaves the
        /// out variable null.
        /// </summary>
        public IList<IDeviceType> GetDeviceTypes(string name)
        {
            ReadOnlyCollection<IDeviceType> deviceTypeList;
            deviceTypeDictionary.TryGetValue(name, out deviceTypeList);
            return deviceTypeList;
        }

        public IList<IDeviceType> GetDeviceTypes()
        {
            return allDeviceTypes;
        }

        /// <summary>
        /// Only the first selected type is used, together with the current interface type. Returns
        /// null when nothing is selected, and the shared default image when GetImage returns null
        /// or throws.
        /// </summary>
        public DeviceImage GetSelectedDeviceTypeImage()
        {
            if (SelectedDeviceTypes == null || SelectedDeviceTypes.Count == 0)
                return null;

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

        private void ScanContainer_ScanningChanged(object sender, EventArgs e)
        {
            View.Refresh();
            CurrentStep.View.Refresh();
        }
        #endregion

        #region Public Properties

	    public ScanHandlerContainer ScanContainer
	    {
		    get
		    {
			    return scanContainer;
		    }

		    private set
		    {
			    // Setting the same container again raises nothing. Scanning is raised as well,
			    // because it reads through ScanContainer.
			    if (Equals(value, scanContainer)) return;
			    scanContainer = value;
			    OnPropertyChanged("ScanContainer");
			    OnPropertyChanged("Scanning");
		    }
	    }

	    /// <summary>
	    /// isFinishing is set before base.Finish, so any selection change arriving during or after
	    /// finishing is dropped by the setters.
	    /// </summary>
	    public override void Finish()
        {
            isFinishing = true;
            base.Finish();
        }

        public IList<IDeviceType> SelectedDeviceTypes  {get { return selectedDeviceTypes; }}

        /// <summary>
        /// A name selects its whole group of types, and an unknown name sets the selection to null.
        /// A null name leaves the type selection unchanged and instead resets the selected devices
        /// to an empty read-only list. Both branches refresh the view unless the wizard is
        /// finishing.
        /// </summary>
        public void SetSelectedDeviceType(string deviceTypeName)
        {
            if (isFinishing) return;

            if(deviceTypeName != null)
            {
                ReadOnlyCollection<IDeviceType> deviceTypeList;
                deviceTypeDictionary.TryGetValue(deviceTypeName, out deviceTypeList);
                selectedDeviceTypes = deviceTypeList;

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
                if (!isFinishing)
                {
                    selectedDevices = value;
                    OnPropertyChanged("SelectedDevices");
                    View.Refresh();
                }
            }
        }


        public InterfaceType SelectedInterfaceType
        {
            get { return selectedInterfaceType; }
            set
            {
                if (!isFinishing)
                {
                    selectedInterfaceType = value;
                    OnPropertyChanged("SelectedInterfaceType");
                    View.Refresh();
                }
            }
        }

        public Interface SelectedInterface
        {
            get { return selectedInterface; }
            set
            {
                if (!isFinishing)
                {
                    selectedInterface = value;
                    OnPropertyChanged("SelectedInterface");
                    View.Refresh();
                }
            }
        }

        public bool Scanning
        {
            get { return ScanContainer.Scanning; }
        }
        public IEditorServiceProvider ServiceProvider
        {
            get { return serviceProvider; }
            private set
            {
                if (Equals(value, serviceProvider)) return;
                serviceProvider = value;
                OnPropertyChanged("ServiceProvider");
            }
        }
	    #endregion


        #region IDisposable Members

        /// <summary>
        /// The container's service provider is cleared before the container itself is disposed.
        /// </summary>
        public void Dispose()
        {
            ScanContainer.ServiceProvider = null;
            ScanContainer.Dispose();
        }

	    #endregion
    }
}
