/*
 * Loads firmware lists from a DataReader, either as an XML config or as firmware data, saves them
 * to a path or a stream, and names its concrete item, block and copy-argument types.
 */
using System;
using System.IO;
using Zallevia.Data;

namespace Zallevia.FirmwareInterfaces
{
  public interface IFirmwareLoader : IDisposable
  {
    IFirmwareList LoadXMLConfig(string fwAssembly, DataReader fwConfigFile);

    IFirmwareList Load(DataReader fwData, bool headerOnly);

    void Save(IFirmwareList firmwareList, string path);

    void Save(IFirmwareList firmwareList, Stream stream);

    Type GetFirmwareItemType();

    Type GetFlashBlockType();

    Type GetFlashBlockCopyArgumentType();
  }
}
