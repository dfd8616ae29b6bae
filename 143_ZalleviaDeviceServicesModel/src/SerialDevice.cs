/*
 * Represents a serial port as a device: RootSerialDevice builds the device data from a port name
 * and description, and SerialDevice wraps it. Two devices count as the same when their Name and
 * Type match. The raw device has a fixed COM type, one serial connection string and no device
 * functions.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using Zallevia.Connection.Contract.Device;

namespace Zallevia.DeviceServices.Model;

public class SerialDevice : Device
{
    public SerialDevice(RootSerialDevice innerDevice) : base(innerDevice)
    {
    }

    public override bool IsSameDevice(Device otherDevice)
    {
        // A null otherDevice gives null on both sides of each check, so it matches only if this
        // device's Name and Type are both null.
        return otherDevice?.Name == Name && otherDevice?.Type == Type;
    }
}

public class RootSerialDevice : IDevice2
{
    public RootSerialDevice(string portName, string description)
    {
        Name = portName;
        Type = "COM";
        AdditionalInformation = [];
        ConnectionStrings = [
            new ConnectionString("COM", "Serial", portName, [new("DeviceDescription", description)])
        ];
    }

    public IDeviceFunction[] GetAllDeviceFunctions()
    {
        return [];
    }

    public TFunction GetDeviceFunction<TFunction>() where TFunction : IDeviceFunction
    {
        // No functions exist, so any lookup returns default, which is null for reference types.
        return default;
    }

    public string Name { get; }

    public string Type { get; }

    public KeyValuePair<string, string>[] AdditionalInformation { get; }

    public ConnectionString[] ConnectionStrings { get; }

    public event EventHandler<DeviceFunctionEventArgs> DeviceFunctionAdded;
    public event EventHandler<DeviceFunctionEventArgs> DeviceFunctionRemoved;
}
