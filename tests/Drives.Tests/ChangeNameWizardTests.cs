using Xunit;
using Zallevia.Tool.Drives.UIBase.Wizards;

namespace Drives.Tests
{
    /// <summary>
    /// 067: the name wizard's page, on which the user enters a file name.
    /// </summary>
    public class ChangeNameWizardTests
    {
        [Fact]
        public void ANameWithADirectorySeparatorIsNoLegalFileName()
        {
            var page = new WizardChangeNameViewModel { NameText = "settings" };
            Assert.False(page.NameError);

            page.NameText = "backup/settings";

            Assert.True(page.NameError);
            Assert.False(page.IsValid);
        }
    }
}
