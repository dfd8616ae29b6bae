using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading.Tasks;
using CmmtAsDriveStandIn;
using Xunit;
using Zallevia.Tool.CmmtAs.UI.ViewModels.Control;
using Zallevia.Tool.CmmtAs.UI.PopUpWizards.WizardPages;
using Zallevia.Tool.CmmtAs.UI.ViewModels.Diagnosis;
using Zallevia.Tool.CmmtAs.UI.ToolViewService;
using Zallevia.Tool.Drives.UIBase.Wizards;
using static CmmtAs.Tests.TestLogger;

namespace CmmtAs.Tests
{
    /// <summary>
    /// 055: the code under the CMMT-AS tool's WPF screens (WPF does not run here), joined to the CMMT-AS logic as the
    /// page wrappers join them (logic request delegate and messenger).
    /// </summary>
    public class UITests
    {
        /// <summary>
        /// The UI library is not copied beside the tests (the tool composes every CMMT-AS library beside it, and Mono cannot
        /// reflect a WPF library); it is loaded from its own build folder.
        /// </summary>
        static UITests()
        {
            var testDirectory = Path.GetDirectoryName(new Uri(typeof(UITests).Assembly.CodeBase).LocalPath);
            var uiDirectory = Path.GetFullPath(Path.Combine(testDirectory, "..", "..", "..", "..", "..", "055_ZalleviaToolCmmtAsUI", "bin",
                Path.GetFileName(Path.GetDirectoryName(testDirectory)), Path.GetFileName(testDirectory)));
            AppDomain.CurrentDomain.AssemblyResolve += (sender, args) =>
            {
                var file = Path.Combine(uiDirectory, new AssemblyName(args.Name).Name + ".dll");
                return File.Exists(file) ? Assembly.LoadFrom(file) : null;
            };
        }

        [Fact]
        public async Task TheManualMovementsPageJogsTheAxis()
        {
            var address = CmmtAsDrive.LoopbackAddress(40);
            using (var drive = new CmmtAsDrive(IPAddress.Parse(address)))
            {
                CmmtAsDescription.LoadDefaults(drive);
                var logic = await LogicTests.Connected(address);
                var page = new CmmtAsManualMovementsPageViewModel { LogicRequestDelegate = () => logic, Messenger = logic.Messenger };
                Assert.True(page.IsOnline);
                TaskCompletionSource<bool?> answered = null;
                page.PropertyChanged += (s, e) => { if (e.PropertyName == nameof(page.LastCommandSucceeded)) answered.TrySetResult(page.LastCommandSucceeded); };

                // the drive refuses to move with its power stage off, and the page shows the refusal
                answered = new TaskCompletionSource<bool?>();
                page.JogRightCommand.Execute(null);
                Assert.False(Wait(answered));
                Assert.Null(drive.Motion);

                CommunicationTests.PowerOn(logic.CommunicationRequestDelegate());
                answered = new TaskCompletionSource<bool?>();
                page.JogRightCommand.Execute(null);
                Assert.True(Wait(answered));
                Assert.Equal("Jog", drive.Motion);
            }
        }

        [Fact]
        public void TheControlWorkspaceListsItsStartPageAmongItsLinks()
        {
            // the summary (start page), manual movements and record set execution
            var workspace = new CmmtAsControlWorkspace(null, null, null);
            Assert.Equal(3, workspace.PageNavigation.Links.Count());
        }

        [Fact]
        public async Task TheDeviceStatePageListsTheDrivesMessagesAndAcknowledgesThem()
        {
            var address = CmmtAsDrive.LoopbackAddress(41);
            using (var drive = new CmmtAsDrive(IPAddress.Parse(address)))
            {
                CmmtAsDescription.LoadDefaults(drive);
                var logic = await LogicTests.Connected(address);
                drive.RaiseDiagnosis(0x1234, 1, 42, 16);
                var page = new CmmtAsDiagnosisDeviceStatePageViewModel { LogicRequestDelegate = () => logic, Messenger = logic.Messenger };
                TaskCompletionSource<int> read = null;
                page.PropertyChanged += (s, e) => { if (e.PropertyName == nameof(page.DiagnosisMessages)) read.TrySetResult(page.DiagnosisMessages.Count); };

                read = new TaskCompletionSource<int>();
                page.RefreshDiagnosisMessagesCommand.Execute(null);
                Assert.Equal(1, Wait(read));

                // an acknowledgement reads the messages again
                read = new TaskCompletionSource<int>();
                page.AcknowledgeAllDiagnosisMessagesCommand.Execute(null);
                Assert.Equal(0, Wait(read));
                Assert.Equal(0, drive.CurrentDiagnosisCount);
            }
        }

        [Fact]
        public void TheFrictionWizardWritesTheEditedCharacteristicWhenApplied()
        {
            var logic = LogicTests.Compose();
            // as the feed forward control page opens it
            var wizard = new FrictionWizard<CmmtAsWizardFrictionParameterViewModel>(logic);
            var page = (CmmtAsWizardFrictionParameterViewModel)wizard.WizardViewModels.Single();
            Assert.Equal(3, page.VelocityEntries.Count);
            Assert.Equal(3, page.TorqueEntries.Count);

            var torque = logic.GetToolParameter(1, 977, 0, 1);
            page.TorqueEntries[1].SetAs(0.25f);
            // the entries are copies until the wizard is applied
            Assert.Equal(0f, torque.GetAs<float>());
            wizard.ApplyRelayCommand.Execute(null);
            Assert.Equal(0.25f, torque.GetAs<float>());
        }
    }
}
