/*
 * Shows the details of one scanned device in the sidebar and opens its name, network and field-bus
 * settings pages. RefreshValues stores the device and parses its tab-separated description text
 * into bindable parts: a device name, an optional IP address and two lists of name/value pairs,
 * split at the address line. If the first line does not hold exactly a label and a name, the whole
 * description is shown as plain alternative text instead. Each settings page is pushed onto the
 * function host with this view model as its previous function, along with the same list item and
 * rescan handler.
 */
using Zallevia.DeviceServices.Model;
using Zallevia.DeviceServices.View.Properties;
using Zallevia.DeviceServices.View.ViewModels.DataGridScan;
using Zallevia.DeviceServices.View.ViewModels.NetworkSettingsDialogViewModels;
using Zallevia.DialogService;
using Zallevia.Suite.Design.ComponentDetails.ViewModels;
using Zallevia.Suite.Design.ComponentDetails.ViewModels.Functions;
using Zallevia.ToolSuite.AutomationIds;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.Theme.Infrastructure;
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Windows.Input;

namespace Zallevia.DeviceServices.View.ViewModels.SidebarFunctionViewModels
{
    public class SidebarDeviceInfoViewModel : BaseListItemFunctionViewModel
    {
        private string _deviceName;

        private string _ipAddress;

        private IDialogService _dialogService;

        private readonly RescanDeviceHandler _rescanHandler;

        /// <summary>
        /// The list item is kept so that each settings page receives the same item and can act on
        /// the device it wraps.
        /// </summary>
        private ListItemDeviceViewModel _itemViewModel;
        private string _alternativeText;

        public SidebarDeviceInfoViewModel(IFunctionHost functionHost, IFunctionViewModel previousFunctionViewModel, ListItemDeviceViewModel listitem, IDialogService dialogService,
            RescanDeviceHandler rescanDeviceHandler, SystemInstancesBase systemInstancesBase) : base(functionHost, previousFunctionViewModel, DeviceServiceAutomationIds.DeviceActionsDeviceInfoId)
        {
            _dialogService = dialogService;
            _rescanHandler = rescanDeviceHandler;
            _itemViewModel = listitem;
            // Parses the initial device before the commands exist. Callers can call RefreshValues
            // again later to show updated data.
            RefreshValues(listitem.Device);
            Title = Resources.Suite_DeviceServicesView_TitleDeviceDetails;
            
            ShowDeviceNameChangeCommand = new RelayCommand(ShowDeviceNameChangeAction);
            ShowNetworkSettingsChangeCommand = new RelayCommand(ShowNetworkSettingsChangeAction);
            ShowFieldBusChangeCommand = new RelayCommand(ShowFieldBusChangeAction);
        }

        protected override void ActivateAction(object obj)
        {
            base.ActivateAction(obj);
            // Shows this view model itself as the host's content when it is activated.
            _functionHost.SetContent(this, true);
        }

        /// <summary>
        /// Each settings command creates a new page on every invocation and passes this as its
        /// previous function, so going back returns to these details.
        /// </summary>
        private void ShowNetworkSettingsChangeAction(object obj)
        {
            _functionHost.SetContent(new SidebarNetworkSettingsFunctionViewModel(_functionHost, this, _dialogService, _itemViewModel, _rescanHandler), true);
        }

        private void ShowDeviceNameChangeAction(object obj)
        {
            _functionHost.SetContent(new SidebarDeviceNameSettingsViewModel(_functionHost, this, _dialogService, _itemViewModel, _rescanHandler), true);
        }

        private void ShowFieldBusChangeAction(object obj)
        {
            _functionHost.SetContent(new SidebarFieldBusSettingsViewModel(_functionHost, this, _dialogService, _itemViewModel, _rescanHandler), true);
        }

        public void RefreshValues(Device device)
        {
            // The device must be set before CreateText runs, because the parser reads its
            // DeviceDescription.
            ActualDevice = device;
            CreateText();
        }

        public ICommand ShowDeviceNameChangeCommand { get; }

        public ICommand ShowNetworkSettingsChangeCommand { get; }

        public ICommand ShowFieldBusChangeCommand { get; }

        public Device ActualDevice { get; private set; }

        public bool NameChangePossible
        {
            get
            {
                // Both capability flags are read from the current ActualDevice each time they are
                // accessed; the parse raises no change notification for them.
                return ActualDevice.IsNameChangePossible;
            }
        }

        public bool IsIpSettingPossible
        {
            get
            {
                // Devices that are not IPDevice instances never allow IP setting; an IP device
                // needs both its IP and its network flags set.
                return ActualDevice is IPDevice ipDevice && ipDevice.IsIpSettingPossible && ipDevice.IsNetworkChangePossible;
            }
        }

        public string DeviceName
        {
            get
            {
                return _deviceName;
            }

            set
            {
                // Raise PropertyChanged only when the value really changes; the other text setters
                // follow the same pattern.
                if (value == _deviceName)
                {
                    return;
                }

                _deviceName = value;
                OnPropertyChanged(nameof(DeviceName));
            }
        }

        /// <summary>
        /// One row in a details list: a display label and its value.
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

        /// <summary>
        /// Rows before the address line go here; rows after it go to SecondPartProperties.
        /// </summary>
        public ObservableCollection<NameValuePair> FirstPartProperties { get; } = new ObservableCollection<NameValuePair>();

        public ObservableCollection<NameValuePair> SecondPartProperties { get; } = new ObservableCollection<NameValuePair>();

        public string IpAddress
        {
            get
            {
                return _ipAddress;
            }

            set
            {
                if (value == _ipAddress)
                {
                    return;
                }

                _ipAddress = value;
                OnPropertyChanged(nameof(IpAddress));
            }
        }

        public string AlternativeText
        {
            get
            {
                return _alternativeText;
            }
            set
            {
                if (value == _alternativeText)
                {
                    return;
                }

                _alternativeText = value;
                OnPropertyChanged(nameof(AlternativeText));
            }
        }

        private void CreateText()
        {
            string st1 = ActualDevice.DeviceDescription;

            // Clears all previous output first, so a repeated RefreshValues replaces the earlier
            // parse instead of adding to it.
            AlternativeText = null;
            DeviceName = null;
            IpAddress = null;
            FirstPartProperties.Clear();
            SecondPartProperties.Clear();

            // remove double tabs to be able to split respectively
            while (st1.Contains("\t\t"))
            {
                // Repeats until no pair is left, so a run of three or more tabs also shrinks to
                // one.
                st1 = st1.Replace("\t\t", "\t");
            }

            StringReader reader = new StringReader(st1);

            // first line contains the device name which is only valid if there is a tab
            string line = reader.ReadLine();
            string[] parts = line?.Split(new[] { '\t' });
            // For example, "Name:" + tab + "X" gives DeviceName "X". A missing line (empty
            // description) or a line with more than one tab gives the fallback instead.
            if (parts != null && parts.Length == 2)
            {
                DeviceName = parts[1];
            }
            else
            {
                // no device name available, dump out complete device description
                AlternativeText = line + "\n";
                // Appends every remaining line unchanged, so no rows or IP address are filled in
                // this case.
                AlternativeText += reader.ReadToEnd();
                return;
            }

            var currentList = FirstPartProperties;

            // Every later line becomes one row; its first field is the label and its second field,
            // if there is one, is the value.
            while ((line = reader.ReadLine()) != null)
            {
                parts = line.Split(new[] { '\t' });

                // check if data belongs to the first of both lists
                if (parts[0].StartsWith("IP Address") || parts[0].StartsWith("Address"))
                {
                    // Only a two-field address line sets IpAddress and moves later rows to the
                    // second list; the line itself is not listed. An address line with another
                    // field count is added as an ordinary row.
                    if (parts.Length == 2)
                    {
                        // take over ip address
                        IpAddress = parts.Length > 1 ? parts[1] : "(unknown)";
                        // Any later two-field address line also overwrites IpAddress and is
                        // skipped, while rows keep going to the second list.
                        currentList = SecondPartProperties;
                        continue;
                    }
                }

                // translate some names
                string key;
                // Replaces four fixed raw labels with spaced display labels; any other label is
                // kept unchanged.
                switch (parts[0])
                {
                    case "Devicetype:":
                        key = "Device Type:";
                        break;
                    case "Serialnumber:":
                        key = "Serial Number:";
                        break;
                    case "Partnumber:":
                        key = "Part Number:";
                        break;
                    case "Projectname:":
                        key = "Project Name:";
                        break;
                    default:
                        key = parts[0];
                        break;
                }

                // Only the first two fields are kept; a line without a tab gets an empty value.
                currentList.Add(new NameValuePair(key, parts.Length > 1 ? parts[1] : string.Empty));
            }
        }

        public override void SetFocus()
        {
            // Focus goes to the host's back button rather than to a field in this view.
            _functionHost.FocusToBackButton();
        }
    }
}
