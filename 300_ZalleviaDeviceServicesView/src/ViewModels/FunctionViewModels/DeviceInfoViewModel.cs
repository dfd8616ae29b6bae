using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.Device.DeviceFunctions;
using Zallevia.DeviceServices.Model;
using Zallevia.DeviceServices.View.Properties;
using Zallevia.DeviceServices.View.ViewModels.DataGridScan;
using Zallevia.Theme.Infrastructure;

namespace Zallevia.DeviceServices.View.ViewModels.FunctionViewModels
{
    /// <summary>
    /// ViewModel for the device info function view.
    /// </summary>
    public class DeviceInfoViewModel : IFunctionViewModel, INotifyPropertyChanged
    {
        #region [ Fields ]

        private bool _isVisible;
        private string _info;
        private readonly IBreadCrumbViewModel _parent;
        private string _deviceName;
        private string _ipAddress;
        
        #endregion

        #region [ C'tors ]

        /// <summary>
        /// Initializes a new instance of <see cref="DeviceInfoViewModel"/>.
        /// </summary>
        public DeviceInfoViewModel(string info, ChangeDeviceNameViewModel changeNameViewModel, NetworkPropertiesViewModel networkSettingsViewModel, IBreadCrumbViewModel parent)
        {
            _parent = parent;
            UpdateInfo(info, changeNameViewModel, networkSettingsViewModel);
            // Closing only hides this view; the breadcrumb of the parent is left unchanged.
            CloseCommand = new RelayCommand(o => IsVisible = false);
            ShowViewCommand = new RelayCommand(ShowView);
        }
        #endregion

        #region [ Properties ]

        /// <summary>
        /// The list of additional infos about the device.
        /// </summary>
        public ObservableCollection<NameValuePair> FirstPartProperties { get; } = new ObservableCollection<NameValuePair>();
        public ObservableCollection<NameValuePair> SecondPartProperties { get; } = new ObservableCollection<NameValuePair>();

        /// <summary>
        /// The view model of the network settings view.
        /// </summary>
        public IFunctionViewModel NetworkPropertiesViewModel { get; private set; }
        /// <summary>
        /// The view model of the change device name view.
        /// </summary>
        public IFunctionViewModel ChangeDeviceNameViewModel { get; private set; }

        /// <summary>
        /// The command to show the child views to change the device name and ip address respectively.
        /// </summary>
        public ICommand ShowViewCommand { get; }

        /// <summary>
        /// True if the device is able to change its name.
        /// </summary>
        public bool NameChangePossible { get; set; }

        /// <summary>
        /// True if the device is able to change its ip address.
        /// </summary>
        public bool IsIpSettingPossible { get; set; }

        /// <summary>
        /// Title of this view.
        /// </summary>
        public string Title => Resources.Suite_DeviceServicesView_TitleDeviceDetails;

        /// <summary>
        /// The name of the device.
        /// </summary>
        public string DeviceName
        {
            get { return _deviceName; }
            set
            {
                if (value == _deviceName) return;
                _deviceName = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The ip address of the device.
        /// </summary>
        public string IpAddress
        {
            get { return _ipAddress; }
            set
            {
                if (value == _ipAddress) return;
                _ipAddress = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// True if this view corresponds to the visible child view.
        /// </summary>
        public bool IsVisible
        {
            get { return _isVisible; }
            set
            {
                if (value == _isVisible) return;
                _isVisible = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The command to close this view.
        /// </summary>
        public ICommand CloseCommand { get; set; }
        #endregion

        #region [ INotifyPropertyChanged ]

        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the <see cref="INotifyPropertyChanged.PropertyChanged"/> event
        /// </summary>
        /// <param name="propertyName">The name of the property that changed.</param>
        protected virtual void OnPropertyChanged([CallerMemberName]string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
        
        #region [ Helpers ]

        /// <summary>
        /// Updates all information of the displayed device.
        /// </summary>
        /// <param name="info"></param>
        /// <param name="changeNameViewModel"></param>
        /// <param name="networkSettingsViewModel"></param>
        public void UpdateInfo(string info, ChangeDeviceNameViewModel changeNameViewModel, NetworkPropertiesViewModel networkSettingsViewModel)
        {
            // A null view model leaves the earlier one and its flag unchanged, so a feature is
            // never turned off again here.
            if (changeNameViewModel != null)
            {
                ChangeDeviceNameViewModel = changeNameViewModel;
                NameChangePossible = true;
            }

            if (networkSettingsViewModel != null)
            {
                NetworkPropertiesViewModel = networkSettingsViewModel;
                IsIpSettingPossible = true;
            }

            _info = info;

            // Both lists are cleared before the text is parsed again, so repeated updates do not
            // add duplicates.
            FirstPartProperties.Clear();
            SecondPartProperties.Clear();
            CreateText(_info);
        }

        /// <summary>
        /// Opens the selected child view.
        /// </summary>
        /// <param name="obj"></param>
        private void ShowView(object obj)
        {
            if (!(obj is IFunctionViewModel vm)) return;

            // The parent is set as the current view before the child is shown.
            _parent.SetFunctionViewModel(vm);
            vm.IsVisible = true;
        }


        /// <summary>
        /// Splits the info string into first and second part, differentiated by the fact if they have to be displayed in a columnize or tabbed layout.
        /// </summary>
        /// <param name="info"></param>
        private void CreateText(string info)
        {
            // Runs of tabs are collapsed to one tab, so the value is always at index 1, e.g.
            // "Serialnumber:\t\t\tA1" becomes "Serialnumber:\tA1".
            while(info.Contains("\t\t"))
            {
                info = info.Replace("\t\t", "\t");
            }

            var reader = new StringReader(info);
            // The first line holds the device name after its tab; a first line without a tab
            // gives an empty name, and an empty info string leaves DeviceName null.
            var firstLineSplit = reader.ReadLine()?.Split('\t');
            DeviceName = firstLineSplit == null ? null : firstLineSplit.Length > 1 ? firstLineSplit[1] : string.Empty;

            var propertyList = FirstPartProperties;
            string currentLine;
            while ((currentLine = reader.ReadLine()) != null)
            {
                var textSplit = currentLine.Split('\t');
                // The "IP Address" line goes to IpAddress instead of the list, and every line
                // after it goes to SecondPartProperties.
                if(textSplit[0].StartsWith("IP Address"))
                {
                    IpAddress = textSplit.Length > 1 ? textSplit[1] : "(unknown)";
                    propertyList = SecondPartProperties;
                    continue;
                }

                // Rename if necessary
                var caption = textSplit[0];
                switch (caption)
                {
                    case "Devicetype:":
                        caption = "Device Type:";
                        break;
                    case "Serialnumber:":
                        caption = "Serial Number:";
                        break;
                    case "Partnumber:":
                        caption = "Part Number:";
                        break;
                    case "Projectname:":
                        caption = "Project Name:";
                        break;
                }

                // Lines without a tab are kept as captions with an empty value.
                propertyList.Add(new NameValuePair(caption, textSplit.Length > 1 ? textSplit[1] : string.Empty));
            }
        }

        /// <summary>
        /// Name and Value are read-only; a new pair is needed to change either one.
        /// </summary>
        public struct NameValuePair
        {
            public NameValuePair(string name, string value)
            {
                Name = name;
                Value = value;
            }

            public string Name { get; }
            public string Value { get; }
        }
        #endregion

    }
}
