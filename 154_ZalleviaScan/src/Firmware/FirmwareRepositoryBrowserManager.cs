/*
 * Connects a firmware repository browser window to a firmware handler. The constructor builds a
 * FirmwareRepository from the handler and subscribes to repository and window events. It then
 * fills the window with the handler's firmware information, the repository directory, the file
 * list, a device image and a translated title. After that, repository changes refresh the file
 * list, a selection loads the chosen file into the handler, and closing the window removes the
 * handler's firmware information. Dispose detaches the three handlers and disposes the repository.
 */
using System;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK;

namespace Zallevia.Scan.Firmware
{
    public class FirmwareRepositoryBrowserManager : IDisposable
    {
        private readonly IFirmwareRepositoryBrowserGui firmwareRepositoryBrowserGui;
        private readonly IFirmwareHandler firmwareHandler;
        private readonly FirmwareRepository firmwareRepository;

        public FirmwareRepositoryBrowserManager(IFirmwareHandler firmwareHandler, IFirmwareRepositoryBrowserGui firmwareRepositoryBrowserGui, IEditorServiceProvider serviceProvider)
        {
            this.firmwareHandler = firmwareHandler;
            this.firmwareRepositoryBrowserGui = firmwareRepositoryBrowserGui;
            // The repository is created here, so this manager owns it and disposes it; the handler
            // and window are only borrowed.
            this.firmwareRepository = new FirmwareRepository(firmwareHandler);

            // Subscribe events
            this.firmwareRepository.RepositoryContentChanged += FirmwareRepositoryContentChanged;
            this.firmwareRepositoryBrowserGui.SelectionChanged += BrowserSelectionChanged;
            this.firmwareRepositoryBrowserGui.Closed += BrowserClosed;

            // Initialize brwoser interface
            this.firmwareRepositoryBrowserGui.SetFirmwareInformation(firmwareHandler.GetFirmwareInformation());
            // This reads the static FirmwareRepository.Directory, not a property of the instance
            // created above.
            this.firmwareRepositoryBrowserGui.SetFirmwareRepository(FirmwareRepository.Directory);
            this.firmwareRepositoryBrowserGui.SetFirmwareFileInformations(firmwareRepository.GetFirmwareFiles());
            this.firmwareRepositoryBrowserGui.SetDeviceTypeImage(firmwareHandler.DeviceType.Image600x400(null).Image);
            // This gives a title such as "<device type> - <translated text>"; the cast throws if
            // TransTable is not a TranslationTable.
            this.firmwareRepositoryBrowserGui.Title = String.Format("{0} - {1}", firmwareHandler.DeviceType, ((TranslationTable)serviceProvider.TransTable).Translate("Firmware repository browser"));
        }

        private void BrowserClosed(object sender, EventArgs e)
        {
            firmwareHandler.RemoveFirmwareInformation();
        }

        private void FirmwareRepositoryContentChanged(object sender, EventArgs e)
        {
            firmwareRepositoryBrowserGui.SetFirmwareFileInformations(firmwareRepository.GetFirmwareFiles());
        }

        private void BrowserSelectionChanged(object sender, EventArgs e)
        {
            // This needs a current selection, since a null SelectedFirmwareInformation throws
            // here.
            firmwareHandler.LoadFirmware(new Zallevia.Data.FileDataReader(this.firmwareRepositoryBrowserGui.SelectedFirmwareInformation.File), true);
        }

        public void Dispose()
        {
            this.firmwareRepository.RepositoryContentChanged -= FirmwareRepositoryContentChanged;
            this.firmwareRepositoryBrowserGui.SelectionChanged -= BrowserSelectionChanged;
            this.firmwareRepositoryBrowserGui.Closed -= BrowserClosed;
            // The handler and window were passed in, so they are not disposed here.
            this.firmwareRepository.Dispose();
        }
    }
}
