/*
 * Holds a row and column pair given at construction, both settable afterwards.
 */
namespace Zallevia.Tool.Drives.DriveConfiguration.Wizards.FirstSetup.ViewModels
{
    public class DeviceSettingsViewModelTelegramSelectionPosition
    {
        public int Row { get; set; }

        public int Column { get; set; }

        public DeviceSettingsViewModelTelegramSelectionPosition(int row, int column)
        {
            Row = row;
            Column = column;
        }
    }
}
