/*
 * Tells a page that the device or internal data model changed.
 */
namespace Zallevia.Tool.Drives.Interfaces.UserInterface
{
    public interface IBasePage
    {
        void DeviceDataModelChanged();

        void InternalDataModelChanged();
    }
}
