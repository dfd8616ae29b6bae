using Zallevia.FirmwareInterfaces.CPX;
using System;

namespace Zallevia.FirmwareInterfaces.Profinet
{
  public interface IFirmwareManager : CPX.IFirmwareManager, IDisposable
  {
    /// <summary>
    /// Eine Verbindung zum Gerät aufbauen die Firmware prüfen und evtl. laden
    /// </summary>
    int Connect(string ipAddress, bool disableFirmwareCheck, out ICPXDeviceInformation icpxDeviceInfo);
  }
}
