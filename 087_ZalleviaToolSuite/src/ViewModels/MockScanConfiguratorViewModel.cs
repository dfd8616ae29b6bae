/*
 * Edits a mock scan, kept as JSON text in ScanMockup, through a tree of MockScanConfiguratorItem
 * nodes. Setting ScanMockup parses it, rebuilds the tree and merges the devices it finds into the
 * Ethernet and Ethercat palettes. The add and remove commands change the tree, and
 * WriteBackToScanMockup serializes the tree into ScanMockup while _suspendRefresh blocks the
 * rebuild. Selecting a node through MockDeviceItemToExtend loads its first connection string and
 * its additional information into editable copies, whose change handlers write each edit into the
 * device and then back into ScanMockup.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using Zallevia.CoDeSys.Contract.Scan;
using Zallevia.ToolSuite.Core.Mock;
using Zallevia.ToolSuite.SDK;
using Zallevia.Theme.Infrastructure;
using Newtonsoft.Json;

namespace Zallevia.ToolSuite.ViewModels;

public class MockScanConfiguratorViewModel : INotifyPropertyChanged
{
    /// <summary>
    /// Palette of Ethernet devices that can be added. Each refresh merges newly parsed devices into
    /// it, so earlier entries survive later refreshes.
    /// </summary>
    private List<MockDevice> _mockDeviceResources = [];
    /// <summary>
    /// Palette of Ethercat devices, merged by DeviceName in the same way.
    /// </summary>
    private List<ICdsScannedDevice> _mockEthercatData = [];
    private ObservableCollection<MockScanConfiguratorItem> _mockScanConfiguratorItems = [];
    private ICdsScannedDevice? _selectedCdsScannedDevice;
    private MockDevice? _selectedMockDevice;
    private MockScanConfiguratorItem? _mockDeviceItemToExtend;
    private string? _scanMockup;
    /// <summary>
    /// True while the view model itself writes ScanMockup or fills the editors. RefreshControls
    /// returns early while it is set, and the edit callbacks skip their write-back.
    /// </summary>
    private bool _suspendRefresh;
    private ObservableCollection<EditableKeyValuePair<string, string>> _additionalInformation;
    private EditableMockDeviceProperties _connectionString;

    public MockScanConfiguratorViewModel()
    {
        AddEthernetCommand = new RelayCommand(ExecuteAddEthernetCommand);
        AddEthercatCommand = new RelayCommand(ExecuteAddEthercatCommand);
        RemoveMockDeviceCommand = new RelayCommand(ExecuteRemoveMockDeviceCommand);
        AdditionalInformation = [];
        ConnectionString = new EditableMockDeviceProperties();
        // UpdateConnectionString detaches and reattaches this handler while it reloads the editor.
        ConnectionString.PropertyChanged += ConnectionString_PropertyChanged;
    }

    public event PropertyChangedEventHandler PropertyChanged;

    public ICommand AddEthernetCommand { get; set; }

    public ICommand AddEthercatCommand { get; set; }

    public ICommand RemoveMockDeviceCommand { get; set; }

    public string? ScanMockup
    {
        get => _scanMockup;
        set
        {
            if (value == _scanMockup) return;
            _scanMockup = value;
            // Rebuilds before notifying, so listeners of ScanMockup already see the new tree and
            // palettes.
            RefreshControls();
            OnPropertyChanged();
        }
    }

    public ObservableCollection<EditableKeyValuePair<string, string>> AdditionalInformation
    {
        get => _additionalInformation;
        set
        {
            if (ReferenceEquals(value, _additionalInformation)) return;
            _additionalInformation = value;
            OnPropertyChanged();
        }
    }

    public EditableMockDeviceProperties ConnectionString
    {
        get => _connectionString;
        set
        {
            if (ReferenceEquals(value, _connectionString)) return;
            _connectionString = value;
            OnPropertyChanged();
        }
    }

    public ICdsScannedDevice? SelectedCdsScannedDevice
    {
        get => _selectedCdsScannedDevice;
        set
        {
            if (ReferenceEquals(value, _selectedCdsScannedDevice)) return;
            _selectedCdsScannedDevice = value;
            OnPropertyChanged();
        }
    }

    public MockDevice? SelectedMockDevice
    {
        get => _selectedMockDevice;
        set
        {
            if (ReferenceEquals(value, _selectedMockDevice)) return;
            _selectedMockDevice = value;
            OnPropertyChanged();
        }
    }

    public MockScanConfiguratorItem? MockDeviceItemToExtend
    {
        get => _mockDeviceItemToExtend;
        set
        {
            if (ReferenceEquals(value, _mockDeviceItemToExtend)) return;
            _mockDeviceItemToExtend = value;
            // The field is assigned first because the loaders and their callbacks look the device
            // up through MockDeviceItemToExtend.
            UpdateConnectionString(value);
            UpdateAdditionalInformation(value);
            OnPropertyChanged();
        }
    }

    public List<MockDevice> MockDeviceResources
    {
        get => _mockDeviceResources;
        set
        {
            if (ReferenceEquals(value, _mockDeviceResources)) return;
            _mockDeviceResources = value;
            OnPropertyChanged();
        }
    }

    public List<ICdsScannedDevice> MockEthercatData
    {
        get => _mockEthercatData;
        set
        {
            if (ReferenceEquals(value, _mockEthercatData)) return;
            _mockEthercatData = value;
            OnPropertyChanged();
        }
    }

    public ObservableCollection<MockScanConfiguratorItem> MockScanConfiguratorItems
    {
        get => _mockScanConfiguratorItems;
        set
        {
            if (ReferenceEquals(value, _mockScanConfiguratorItems)) return;
            _mockScanConfiguratorItems = value;
            OnPropertyChanged();
        }
    }

    /// <summary>
    /// On any property change, copies every editor field into the device's first connection string
    /// and then reserializes the tree. Nothing happens when the selected node is not a MockDevice
    /// or has no connection strings.
    /// </summary>
    private void ConnectionString_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        var device = MockDeviceItemToExtend?.Item as MockDevice;
        if (device is not null && device.ConnectionStrings is not null && device.ConnectionStrings.Any())
        {
            // Duplicate parameter keys make ToDictionary throw an ArgumentException here.
            device.ConnectionStrings[0].Parameters = ConnectionString.Parameters.ToDictionary(p => p.Key, p => p.Value);
            device.ConnectionStrings[0].Name = ConnectionString.Name;
            device.ConnectionStrings[0].Value = ConnectionString.Value;
            device.ConnectionStrings[0].Type = ConnectionString.Type;
            WriteBackToScanMockup();
        }
    }

    /// <summary>
    /// Clears the editor list even when the new node is null or an Ethercat device, so the list
    /// always matches the current selection.
    /// </summary>
    private void UpdateAdditionalInformation(MockScanConfiguratorItem? value)
    {
        AdditionalInformation.Clear();
        var device = value?.Item as MockDevice;
        if (device is not null && device.AdditionalInformation is not null)
        {
            _suspendRefresh = true;
            foreach (var info in device.AdditionalInformation)
            {
                AdditionalInformation.Add(new EditableKeyValuePair<string, string>(info.Key, info.Value, () =>
                {
                    if (!_suspendRefresh)
                    {
                        var device = MockDeviceItemToExtend?.Item as MockDevice;
                        if (device is not null)
                        {
                            // Rebuilds the whole dictionary on each value edit. Key edits raise no
                            // callback, so they are copied only when a later value edit happens.
                            device.AdditionalInformation = AdditionalInformation.ToDictionary(p => p.Key, p => p.Value);
                            WriteBackToScanMockup();
                        }
                    }
                }));
            }

            _suspendRefresh = false;
        }
    }

    /// <summary>
    /// Reloads the connection-string editor from the first connection string of the selected
    /// MockDevice; any further entries are not shown.
    /// </summary>
    private void UpdateConnectionString(MockScanConfiguratorItem? item)
    {
        // Detached during clearing because MockDeviceItemToExtend already points at the new
        // device, so the null assignments below would otherwise be written into it.
        ConnectionString.PropertyChanged -= ConnectionString_PropertyChanged;
        ConnectionString.Value = null;
        ConnectionString.Name = null;
        ConnectionString.Type = null;
        ConnectionString.Parameters.Clear();
        var device = item?.Item as MockDevice;
        if (device is not null && device.ConnectionStrings is not null && device.ConnectionStrings.Any())
        {
            var connectionString = device.ConnectionStrings.First();
            _suspendRefresh = true;
            ConnectionString.Name = connectionString.Name;
            ConnectionString.Type = connectionString.Type;
            ConnectionString.Value = connectionString.Value;
            foreach (var param in connectionString.Parameters)
            {
                ConnectionString.Parameters.Add(new EditableKeyValuePair<string, string>(param.Key, param.Value, () =>
                {
                    if (!_suspendRefresh)
                    {
                        var device = MockDeviceItemToExtend?.Item as MockDevice;
                        if (device is not null)
                        {
                            // Unlike the property handler, this replaces only Parameters. It
                            // relies on index 0 existing, which the load above required.
                            device.ConnectionStrings[0].Parameters = ConnectionString.Parameters.ToDictionary(p => p.Key, p => p.Value);
                            WriteBackToScanMockup();
                        }
                    }
                }));
            }
            _suspendRefresh = false;
        }
        ConnectionString.PropertyChanged += ConnectionString_PropertyChanged;
    }
    
    /// <summary>
    /// Any exception, such as malformed JSON or a null ScanMockup, is swallowed and leaves the
    /// palettes and the tree as they were.
    /// </summary>
    private void RefreshControls()
    {
        if(_suspendRefresh)
        {
            return;
        }

        try
        {
            var mockDevices = JsonConvert.DeserializeObject<List<MockDevice>>(ScanMockup);
            MockDeviceResources = GetUniqueMockDeviceResources(mockDevices);
            MockEthercatData = GetUniqueMockEthercatData(mockDevices);
            // Replacing the collection drops the previous nodes, so a node selected from the old
            // tree is no longer part of MockScanConfiguratorItems.
            MockScanConfiguratorItems = MapMockDevicesToConfiguratorItems(mockDevices);
        }
        catch
        {
            //ignore
        }
    }

    private static ObservableCollection<MockScanConfiguratorItem> MapMockDevicesToConfiguratorItems(List<MockDevice> mockDevices)
    {
        var mockScanConfiguratorItems = new ObservableCollection<MockScanConfiguratorItem>();
        foreach (var mockDevice in mockDevices)
        {
            mockScanConfiguratorItems.Add(MapDeviceToConfiguratorItem(mockDevice, null));
        }

        return mockScanConfiguratorItems;
    }

    /// <summary>
    /// Builds one node and its subtree recursively. A MockDevice takes its MockSubScanDevices and
    /// then its SubDevices as children, an ICdsScannedDevice takes its SubDevices, and any other
    /// object yields null.
    /// </summary>
    private static MockScanConfiguratorItem? MapDeviceToConfiguratorItem(object mockDevice, MockScanConfiguratorItem parent)
    {
        if (mockDevice is MockDevice device)
        {
            var item = MockScanConfiguratorItem.CreateEthernetConfiguratorItem(device, parent)!;
            if (device.MockSubScanDevices is not null)
            {
                foreach (var mockSubScanDevice in device.MockSubScanDevices)
                {
                    item.ChildItems.Add(MapDeviceToConfiguratorItem(mockSubScanDevice, item));
                }
            }
            
            // Like MockSubScanDevices, SubDevices may be null on an Ethernet device.
            if (device.SubDevices is not null)
            {
                foreach (var subDevice in device.SubDevices)
                {
                    item.ChildItems.Add(MapDeviceToConfiguratorItem(subDevice, item));
                }
            }

            return item;
        }
        else if (mockDevice is ICdsScannedDevice cdsScannedDevice)
        {
            var item = MockScanConfiguratorItem.CreateEthercatConfiguratorItem(cdsScannedDevice, parent)!;
            if(cdsScannedDevice.SubDevices is null)
            {
                return item;
            }
            
            foreach (var subDevice in cdsScannedDevice.SubDevices)
            {
                item.ChildItems.Add(MapDeviceToConfiguratorItem(subDevice, item));
            }

            return item;
        }

        return null;
    }

    /// <summary>
    /// Flattens the SubDevices of the top-level devices, appends the current palette and keeps the
    /// first device per DeviceName. Freshly parsed devices therefore win over older palette entries
    /// with the same name.
    /// </summary>
    private List<ICdsScannedDevice> GetUniqueMockEthercatData(List<MockDevice> mockData)
    {
        var flattenedMockEthercatData = new List<ICdsScannedDevice>(mockData.Where(m => m.SubDevices is not null).SelectMany(m => m.SubDevices!.Cast<ICdsScannedDevice>()).Flatten(device => device.SubDevices));
        flattenedMockEthercatData.AddRange(_mockEthercatData);

        return flattenedMockEthercatData.GroupBy(item => item.DeviceName).Select(group => group.First()).ToList();
    }

    private List<MockDevice> GetUniqueMockDeviceResources(List<MockDevice> mockData)
    {
        var flattenedMockData = new List<MockDevice>(mockData.Flatten(device => device.MockSubScanDevices));
        
        flattenedMockData.AddRange(_mockDeviceResources);

        // Grouped by ProductKey when present, otherwise by Type. For example, two devices with
        // ProductKey "P1" collapse to the first one, and a device whose only key is Type "P1"
        // falls into that same group.
        return flattenedMockData
            .GroupBy(item => item.AdditionalInformation is not null && item.AdditionalInformation.TryGetValue("ProductKey", out var productKey) ? productKey : item.Type)
            .Select(group => group.First()).ToList();
    }

    /// <summary>
    /// Adds a JSON deep copy of the palette device, so editing the new node never changes the
    /// palette entry or other copies. When no node is selected, the copy becomes a root node.
    /// </summary>
    private void ExecuteAddEthernetCommand(object obj)
    {
        if (SelectedMockDevice is not null)
        {
            var deviceCopy = JsonConvert.DeserializeObject<MockDevice>(JsonConvert.SerializeObject(SelectedMockDevice));
            var newNode = MockScanConfiguratorItem.CreateEthernetConfiguratorItem(deviceCopy, MockDeviceItemToExtend);
            if (MockDeviceItemToExtend is not null)
            {
                MockDeviceItemToExtend.ChildItems.Add(newNode);
            }
            else
            {
                MockScanConfiguratorItems.Add(newNode);
            }
            
            WriteBackToScanMockup();
        }
    }

    /// <summary>
    /// Ethercat devices can only be added under a selected node, never at the root.
    /// </summary>
    private void ExecuteAddEthercatCommand(object obj)
    {
        if (MockDeviceItemToExtend is not null && SelectedCdsScannedDevice is not null)
        {
            var deviceCopy = JsonConvert.DeserializeObject<MockCdsScannedDevice>(JsonConvert.SerializeObject(SelectedCdsScannedDevice));
            var newNode = MockScanConfiguratorItem.CreateEthercatConfiguratorItem(deviceCopy, MockDeviceItemToExtend);
            MockDeviceItemToExtend.ChildItems.Add(newNode);
            WriteBackToScanMockup();
        }
    }

    /// <summary>
    /// Uses the Parent link to find the owning list; a node without a parent is removed from the
    /// root collection.
    /// </summary>
    private void ExecuteRemoveMockDeviceCommand(object obj)
    {
        if (MockDeviceItemToExtend is not null)
        {
            if (MockDeviceItemToExtend.Parent is not null)
            {
                MockDeviceItemToExtend.Parent.ChildItems.Remove(MockDeviceItemToExtend);
            }
            else
            {
                MockScanConfiguratorItems.Remove(MockDeviceItemToExtend);
            }

            WriteBackToScanMockup();
        }
    }

    /// <summary>
    /// Setting the flag around the assignment keeps the ScanMockup setter from parsing its own
    /// output and replacing the tree.
    /// </summary>
    private void WriteBackToScanMockup()
    {
        _suspendRefresh = true;
        // The item converter writes each node as device JSON with MockSubScanDevices and
        // SubDevices filled from the tree, which is the shape RefreshControls reads back as
        // List<MockDevice>.
        ScanMockup = JsonConvert.SerializeObject(MockScanConfiguratorItems, Formatting.Indented);
        _suspendRefresh = false;
    }
    
    protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
