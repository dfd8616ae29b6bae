/*
 * Specializes the generic package reader for AdapterFirmwareInfo results, adding no members.
 */
using System.Xml.Serialization;

using Zallevia.Package.Adapter.Reader;

namespace Zallevia.Firmware.Adapter.Reader
{
    public abstract class FirmwareReaderBase : PackageReaderBase<AdapterFirmwareInfo>, IFirmwareReader
    {
    }
}
