using Zallevia.Package.Adapter.Reader;

namespace Zallevia.Firmware.Adapter.Reader
{
    /// <summary>
    /// A firmware package reader; the firmware adapter manager loads every exported class that
    /// implements it from the Zallevia.Firmware.Adapter*.dll libraries.
    /// </summary>
    public interface IFirmwareReader : IPackageReader<AdapterFirmwareInfo>
    {
    }
}
