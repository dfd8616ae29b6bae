/*
 * Models one node of a mock scan tree, which is either an Ethernet MockDevice or an Ethercat
 * scanned device, with a parent link and child nodes. The converter turns such a tree back into
 * JSON. The two factory methods set the display text, the type flag and the parent. The converter
 * walks ChildItems recursively, serializes each node's underlying device and replaces that
 * device's child lists with the nodes from the tree, so the tree rather than the device objects
 * decides the children in the JSON.
 */
using System;
using System.Collections.ObjectModel;
using Zallevia.CoDeSys.Contract.Scan;
using Zallevia.ToolSuite.Core.Mock;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Zallevia.ToolSuite.ViewModels;

[JsonConverter(typeof(MockScanConfiguratorItemConverter))]
public class MockScanConfiguratorItem
{
    public string? DisplayName { get; set; }

    public object? Item { get; set; }

    public string? ToolTip { get; set; }

    /// <summary>
    /// Set by the factories and used to find the list a node must be removed from; null marks a
    /// root node.
    /// </summary>
    public MockScanConfiguratorItem? Parent { get; set; }

    public bool IsEthercatDevice { get; set; }

    public static MockScanConfiguratorItem CreateEthernetConfiguratorItem(MockDevice device, MockScanConfiguratorItem parent)
    {
        // A ProductKey entry in AdditionalInformation wins over Type for the tooltip; for example,
        // a device with Type "X" and ProductKey "P1" shows "(Ethernet | P1)".
        var productKey = device.AdditionalInformation is not null && device.AdditionalInformation.TryGetValue("ProductKey", out var productNumber)
            ? productNumber
            : device.Type;
        return new MockScanConfiguratorItem
        {
            ToolTip = $"{device.Name} (Ethernet | {productKey})",
            DisplayName = device.Name,
            IsEthercatDevice = false,
            Item = device,
            Parent = parent
        };
    }

    public static MockScanConfiguratorItem CreateEthercatConfiguratorItem(ICdsScannedDevice ethercatDevice, MockScanConfiguratorItem? parent)
    {
        return new MockScanConfiguratorItem
        {
            ToolTip = $"{ethercatDevice.DeviceName} (Ethercat | {ethercatDevice.DeviceTypeName})",
            DisplayName = ethercatDevice.DeviceName,
            IsEthercatDevice = true,
            Item = ethercatDevice,
            Parent = parent
        };
    }

    public ObservableCollection<MockScanConfiguratorItem> ChildItems { get; set; } = [];
}

public class MockScanConfiguratorItemConverter : JsonConverter
{
    public override bool CanConvert(System.Type objectType)
    {
        return objectType == typeof(MockScanConfiguratorItem);
    }

    public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
    {
        if (value is not MockScanConfiguratorItem item)
        {
            writer.WriteNull();
            return;
        }

        var jsonObject = CreateDeviceJObject(item);
        jsonObject.WriteTo(writer);
    }

    public override object ReadJson(JsonReader reader, System.Type objectType, object existingValue, JsonSerializer serializer)
    {
        throw new NotSupportedException();
    }

    /// <summary>
    /// Reading is left to the serializer's default handling; this converter only writes.
    /// </summary>
    public override bool CanRead => false;

    private JObject CreateDeviceJObject(MockScanConfiguratorItem item)
    {
        JObject jsonObject = null;
        var ethercatItems = new JArray();
        var ethernetItems = new JArray();
        // Children are split into two arrays by IsEthercatDevice before the node itself is
        // serialized.
        foreach (var childItem in item.ChildItems)
        {
            if (childItem.IsEthercatDevice)
            {
                ethercatItems.Add(CreateDeviceJObject(childItem));
            }
            else
            {
                ethernetItems.Add(CreateDeviceJObject(childItem));
            }
        }

        if (item.IsEthercatDevice)
        {
            // The device is round-tripped through a string so that its properties can be edited as
            // a JObject.
            jsonObject = JObject.Parse(JsonConvert.SerializeObject(item.Item as MockCdsScannedDevice));
        }
        else
        {
            jsonObject = JObject.Parse(JsonConvert.SerializeObject(item.Item as MockDevice));
        }
        
        // Overwrites whatever the device's own child properties held: Ethernet children go to
        // MockSubScanDevices and Ethercat children to SubDevices.
        jsonObject["MockSubScanDevices"] = ethernetItems;
        jsonObject["SubDevices"] = ethercatItems;
        
        return jsonObject;
    }
}
