using System;
using System.Linq;
using _3S.CoDeSys.Core;
using _3S.CoDeSys.Core.StandIn;
using _3S.CoDeSys.Core.Objects;
using _3S.CoDeSys.POUObject;
using _3S.CoDeSys.TaskConfig;
using _3S.CoDeSys.VarDeclObject;
using Xunit;

namespace Codesys.Tests
{
    [Collection("IDE")]
    public class WizardTests
    {
        private readonly Ide ide;

        public WizardTests(Ide ide)
        {
            this.ide = ide;
        }

        /// <summary>The user picks the (only offered) device in the wizard's form and presses OK.</summary>
        private IProject RunWizard(IProjectWizard wizard, string deviceName)
        {
            return ide.Run(() =>
            {
                Dialogs.Answer<System.Windows.Forms.Form>(f =>
                {
                    var devices = Dialogs.All(f).OfType<System.Windows.Forms.ComboBox>().First(c => c.Name == "deviceComboBox");
                    Assert.Equal(new[] { deviceName }, devices.Items.Cast<object>().Select(i => i.ToString().Split(' ')[0]));
                    Dialogs.PressOk(f);
                }, f => f is Zallevia.CoDeSys.Management.ProjectWizard.WizardForm);
                return wizard.Execute("Wizard" + Guid.NewGuid().ToString("N"), Ide.NewFolder());
            });
        }

        [Fact]
        public void CdpxWizardMakesTheDeviceWithApplicationProgramTaskAndStandardLibrary()
        {
            IProject project = RunWizard(new Zallevia.CDPX.ProjectWizard(), "CDPX-A");
            ide.Run(() =>
            {
                IMetaObject device = Ide.Child(project.Handle, Guid.Empty, "Device");
                Assert.Equal("10A3 0001", ((DeviceObject)device.Object).DeviceIdentification.Id);
                IMetaObject plcLogic = Ide.Child(project.Handle, device.ObjectGuid, "Plc Logic");
                IMetaObject application = Ide.Child(project.Handle, plcLogic.ObjectGuid, "Application");
                Assert.Equal(application.ObjectGuid, project.ActiveApplication);
                var program = (IPOUObject)Ide.Child(project.Handle, application.ObjectGuid, "PLC_PRG").Object;
                Assert.StartsWith("PROGRAM PLC_PRG", ((ITextVarDeclObject)program.Interface).TextDocument.Text);
                Assert.IsType<STImplementation>(program.Implementation);
                IMetaObject taskConfiguration = Ide.Child(project.Handle, application.ObjectGuid, "Task Configuration");
                var mainTask = (ITaskObject)Ide.Child(project.Handle, taskConfiguration.ObjectGuid, "MainTask").Object;
                Assert.Equal("T#200ms", mainTask.Interval);
                Assert.Equal(new[] { "PLC_PRG" }, mainTask.POUs.Select(p => p.Name));
                Assert.Contains("Standard, 3.5.15.0 (System)", string.Join(";", ((_3S.CoDeSys.ApplicationObject.ApplicationObject)application.Object).Libraries));
            });
        }
    }
}
