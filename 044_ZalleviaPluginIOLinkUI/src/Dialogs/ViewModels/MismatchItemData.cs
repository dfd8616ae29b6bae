/*
 * Holds one device's id, name, vendor name, family id and image for a mismatch dialog. All values
 * are set once in the constructor and never change, so no change notifications are raised.
 */
using System.Windows.Media.Imaging;
using Zallevia.Commissioning.Common;

namespace Zallevia.Plugin.IOLink.UI.Dialogs.ViewModels;

public class MismatchItemData : ObservableBase
{
    public MismatchItemData(string deviceId, string deviceName, string deviceVendorName, uint deviceFamilyIdName, BitmapImage image)
    {
        DeviceId = deviceId;
        DeviceName = deviceName;
        DeviceVendorName = deviceVendorName;
        DeviceFamilyIdName = deviceFamilyIdName;
        Image = image;
    }

    public string DeviceId { get; }
    public string DeviceName { get; }
    public string DeviceVendorName { get; }
    public uint DeviceFamilyIdName { get; }
    public BitmapImage Image { get; }
}
