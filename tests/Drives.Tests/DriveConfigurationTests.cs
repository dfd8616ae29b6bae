using System.Linq;
using Xunit;
using Zallevia.Tool.Drives.DriveConfiguration.ViewModels.ElectricDrives.PopupWizards;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Drives.LogicBase.DriveComponents;

namespace Drives.Tests
{
    /// <summary>
    /// 063: the drive configurator's servo drive wizard lists the drive-component database's drives (015, through the logic base's
    /// drive-component service) and narrows them by the search text. WPF does not run here; the wizard's view model does.
    /// </summary>
    public class DriveConfigurationTests
    {
        [Fact]
        public void TheServoDriveWizardListsTheDatabaseDrivesAndNarrowsThemByTheSearchText()
        {
            DriveComponentService.Initialise("Drives");
            var service = DriveComponentService.Current;

            var servoDrives = new ServoDriveWizard(new TranslationContainer(), null, service);
            string[] Drives() => servoDrives.ListStepInstance.Items.Select(i => i.DisplayName).ToArray();
            Assert.Equal(new[] { "CMMT-AS-C2-3A-PN-S1", "CMMT-AS-C4-3A-EC-S1" }, Drives());

            // by type code or part number, ignoring case
            servoDrives.SearchText = "-ec-";
            Assert.Equal(new[] { "CMMT-AS-C4-3A-EC-S1" }, Drives());
            servoDrives.SearchText = "8117219";
            Assert.Equal(new[] { "CMMT-AS-C2-3A-PN-S1" }, Drives());
        }
    }
}
