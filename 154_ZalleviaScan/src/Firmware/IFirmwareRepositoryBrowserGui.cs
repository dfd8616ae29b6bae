/*
 * Declares what a firmware repository browser window offers: callers feed it the firmware list, a
 * device image, details and repository path, then learn of user picks through SelectionChanged and
 * SelectedFirmwareInformation.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Zallevia.Scan.Firmware
{
    public interface IFirmwareRepositoryBrowserGui
    {
        event EventHandler<EventArgs> SelectionChanged;
        event EventHandler<EventArgs> Closed;

        string Title { get; set; }

        IFirmwareInformation SelectedFirmwareInformation { get; }

        void SetFirmwareFileInformations(List<IFirmwareInformation> firmwareInformations);
        void SetDeviceTypeImage(Image deviceTypeImage);
        void SetFirmwareInformation(object firmwareInformation);
        void SetFirmwareRepository(string path);
    }
}
