/*
 * Defines a message carrying the GearWizard whose gear was cleared, fixed at construction.
 */
namespace Zallevia.Tool.Drives.DriveConfiguration.ViewModels
{
    public class GearClearedMessage
    {
        public GearClearedMessage(GearWizard wizard)
        {
            Wizard = wizard;
        }

        public GearWizard Wizard { get; }
    }
}
