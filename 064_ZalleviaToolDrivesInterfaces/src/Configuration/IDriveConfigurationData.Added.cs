// Written for this build from its caller (IDriveConfigurationData<T>): the drive configuration data without its factory.
namespace Zallevia.Tool.Drives.Interfaces.Configuration
{
    public interface IDriveConfigurationData
    {
    }
}
