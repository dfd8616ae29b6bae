// The drive configuration data without its factory (the base of IDriveConfigurationData<T>).
namespace Zallevia.Tool.Drives.Interfaces.Configuration
{
    public interface IDriveConfigurationData
    {
    }
}
