/*
 * Indexed collection of firmware items whose indexer returns object; it offers a hash string and
 * the same firmware-information query as the CPX firmware manager.
 */
using System;
using System.Collections.Generic;

namespace Zallevia.FirmwareInterfaces
{
  public interface IFirmwareList : IDisposable
  {
    int Count { get; }

    object this[int index] { get; set; }

    int Add(IFirmwareItem firmwareItem);

    string GetHash();

    void GetFirmwareInformation(Dictionary<string, object> informations, out DateTime releaseDate, out string shortReleaseInformation, out string longReleaseInformation, string language);
  }
}
