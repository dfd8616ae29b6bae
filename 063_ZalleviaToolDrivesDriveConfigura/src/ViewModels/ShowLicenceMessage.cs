/*
 * Declares an empty message class with no members or data.
 */
namespace Zallevia.Tool.Drives.DriveConfiguration.ViewModels
{
    public class ShowLicenceMessage
    {
    }
}
