/*
 * Contract for a device reached over the network: connect through the given local adapters, pick a
 * suitable item from a firmware list, then download it or back up, while collecting messages.
 * Steps are reported through SequenceInformation.
 */
using Zallevia.Data;
using System;
using System.Collections.Generic;
using System.Net;

namespace Zallevia.FirmwareInterfaces
{
  public interface IFirmwareCommunicator : IDisposable
  {
    event FirmwareCommunicatorEventHandler SequenceInformation;

    void Download(IFirmwareItem item);

    void Download(IFirmwareItem item, bool disableFirmwareCheck);

    void Backup(IFirmwareList list);

    bool Connected { get; }

    void ConnectDevice(IPAddress[] localAdapters, int connectionTimeout);

    /// <summary>
    /// Targets one device by its ID; the other overload takes no ID.
    /// </summary>
    void ConnectDevice(byte[] deviceId, IPAddress[] localAdapters, int connectionTimeout);

    void DisconnectDevice();

    void ClearMessages();

    Message[] Messages { get; }

    Message GetMessage();

    byte[] DeviceID { get; set; }

    Dictionary<string, object> GetDeviceInformation();

    string FirmwareVersion { get; }

    string DeviceName { get; }

    string MAC { get; }

    string DisplayName { get; }

    /// <summary>
    /// Returns an int and hands the chosen item out through firmwareItem.
    /// </summary>
    int GetSuitableFirmware(IFirmwareList firmwareList, bool disableFirmwareCheck, out IFirmwareItem firmwareItem);
  }
}
