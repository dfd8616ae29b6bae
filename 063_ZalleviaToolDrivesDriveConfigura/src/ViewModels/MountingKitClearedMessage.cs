namespace Zallevia.Tool.Drives.DriveConfiguration.ViewModels
{
    /// <summary>
    /// MountingKitClearedMessage
    /// </summary>
    public class MountingKitClearedMessage
    {
    }
}
