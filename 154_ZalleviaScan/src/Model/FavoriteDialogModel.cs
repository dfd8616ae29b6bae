/*
 * Backs a dialog for choosing a physical device type and adding it as a favorite to the scan
 * handler container. The constructor collects device types from every scan handler once, into a
 * flat list and a lookup keyed by name. SetSelectedDeviceType picks an entry from that lookup,
 * SetDeviceAddress stores an address, and Add combines the two into a new device that it hands to
 * the container.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Zallevia.Scan.Interfaces;
using Zallevia.Scan.ModelView;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.Scan.Net;

namespace Zallevia.Scan.Model
{
    public class FavoriteDialogModel : ModelBase, IFavoriteDialog, IDisposable
    {
        private IList<IDeviceType> _selectedDeviceTypes;
        /// <summary>
        /// Shared fallback returned when the selected type gives a null image or throws while
        /// producing one.
        /// </summary>
        private static readonly DeviceImage DefaultDeviceTypeImage = new DeviceImage(null);
        private string _deviceAddress;
        /// <summary>
        /// Keyed by each device type's ToString(); filled once in the constructor and only read
        /// afterwards.
        /// </summary>
        private readonly Dictionary<string, ReadOnlyCollection<IDeviceType>> _deviceTypeDictionary;
        private readonly ReadOnlyCollection<IDeviceType> _allDeviceTypes;
        private IEditorServiceProvider _serviceProvider;
        private ScanHandlerContainer _scanContainer;

        public FavoriteDialogModel(ScanHandlerContainer scanContainer)
            : base("FavoriteSelectionView")
        {
            _scanContainer = scanContainer;
            // The provider gets a fresh VariableCollection but shares the container's TransTable.
            ServiceProvider = new EditorServiceProvider(new VariableCollection(), _scanContainer.ServiceProvider.TransTable, null);

            Dictionary<string, List<IDeviceType>> deviceTypeDict = new Dictionary<string, List<IDeviceType>>();
            List<IDeviceType> allList = new List<IDeviceType>();
            foreach (IScanHandler scanHandler in _scanContainer.GetScanHandlers())
            {
                foreach (IDeviceType deviceType in scanHandler.DeviceTypeFactory.GetDeviceTypes())
                {
                    // Any result other than true skips the type, so only physical devices reach
                    // either collection.
                    if (deviceType.IsPhysicalDevice(null) != true)
                    {
                        continue;
                    }
                    
                    // The flat list holds one entry per equal device type, but the name lists
                    // below take every occurrence. A type yielded twice therefore appears twice
                    // under its name and once here.
                    if (!allList.Contains(deviceType))
                        allList.Add(deviceType);
                    // Types from different handlers with the same string form share one list. For
                    // example, two handlers each yielding a type that prints the same name give a
                    // two-element list.
                    string name = deviceType.ToString();

                    List<IDeviceType> deviceTypeList;
                    if (!deviceTypeDict.TryGetValue(name, out deviceTypeList))
                    {
                        deviceTypeList = new List<IDeviceType>();
                        deviceTypeDict.Add(name, deviceTypeList);
                    }

                    deviceTypeList.Add(deviceType);
                }
            }

            _allDeviceTypes = allList.AsReadOnly();

            _deviceTypeDictionary = new Dictionary<string, ReadOnlyCollection<IDeviceType>>();
            foreach (KeyValuePair<string, List<IDeviceType>> keyValuePair in deviceTypeDict)
                _deviceTypeDictionary.Add(keyValuePair.Key, new ReadOnlyCollection<IDeviceType>(keyValuePair.Value));
        }

        public IList<IDeviceType> GetDeviceTypes(string name)
        {
            ReadOnlyCollection<IDeviceType> list;
            // An unknown name leaves list null, so the caller gets null rather than an empty list.
            _deviceTypeDictionary.TryGetValue(name, out list);
            return list;
        }

        public IList<IDeviceType> GetDeviceTypes()
        {
            return _allDeviceTypes;
        }

        public DeviceImage GetSelectedDeviceTypeImage()
        {
            if (SelectedDeviceTypes == null || SelectedDeviceTypes.Count == 0)
                return null;
            // The first type in the selected group supplies the image for the whole group.
            try
            {
                DeviceImage deviceImage = SelectedDeviceTypes[0].GetImage(null);
                return deviceImage ?? DefaultDeviceTypeImage;
            }
            catch (Exception)
            {
                return DefaultDeviceTypeImage;
            }
        }

        public IList<IDeviceType> SelectedDeviceTypes
        {
            get { return _selectedDeviceTypes; }
        }

        public void SetSelectedDeviceType(string deviceTypeName)
        {
            // A null name keeps the current selection, and an unknown name sets it to null. The
            // view is refreshed in both cases.
            if (deviceTypeName != null)
            {
                ReadOnlyCollection<IDeviceType> list;
                _deviceTypeDictionary.TryGetValue(deviceTypeName, out list);
                _selectedDeviceTypes = list;
                OnPropertyChanged("SelectedDeviceTypes");
            }
             
            View.Refresh();
           
        }

        public void SetDeviceAddress(string address)
        {
            _deviceAddress = address;
        }

        public IEditorServiceProvider ServiceProvider
        {
            get { return _serviceProvider; }

            private set
            {
                // Skips the change notification when the same provider is assigned again.
                if (Equals(value, _serviceProvider)) return;
                _serviceProvider = value;
                OnPropertyChanged("ServiceProvider");
            }
        }

        #region IDisposable Members

        public void Dispose()
        {
            //nothing to do
        }

        #endregion

        #region IFavoriteDialog Members

        public void Add()
        {
            ((IClosableView)View).Close(false);
            // The view is already closed at this point, so with nothing selected the dialog still
            // closes without adding anything.
            if (_selectedDeviceTypes == null || _selectedDeviceTypes.Count == 0)
                return;
            // Only the first type in the selected name group is used. The address is whatever
            // SetDeviceAddress last stored, or null if it was never called. A result that is not a
            // ScanInformationVar is dropped.
            ScanInformationVar selectedInformation = _selectedDeviceTypes[0].CreateDevice(_deviceAddress) as ScanInformationVar;
            if (selectedInformation != null)
            {
                selectedInformation.IsFavorite = true;
                _scanContainer.AddFavorite(selectedInformation);
            } 
        }

        public void Cancel()
        {
            ((IClosableView)View).Close(false);
        }

        #endregion
    }
}
