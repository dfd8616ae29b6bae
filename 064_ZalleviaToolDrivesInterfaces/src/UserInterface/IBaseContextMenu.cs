/*
 * Tells a context menu that the device data model changed.
 */
namespace Zallevia.Tool.Drives.Interfaces.UserInterface
{
    public interface IBaseContextMenu
    {
        void DeviceDataModelChanged();
    }
}
