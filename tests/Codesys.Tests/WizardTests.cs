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
        internal static IProject RunWizard(Ide ide, IProjectWizard wizard, string deviceName, Action<System.Windows.Forms.Form> options = null)
        {
            return ide.Run(() =>
            {
                Dialogs.Answer<System.Windows.Forms.Form>(f =>
                {
                    var devices = Dialogs.All(f).OfType<System.Windows.Forms.ComboBox>().First(c => c.Name == "deviceComboBox");
                    Assert.Equal(new[] { deviceName }, devices.Items.Cast<object>().Select(i => i.ToString().Split(' ')[0]));
                    options?.Invoke(f);
                    Dialogs.PressOk(f);
                }, f => f is Zallevia.CoDeSys.Management.ProjectWizard.WizardForm);
                return wizard.Execute("Wizard" + Guid.NewGuid().ToString("N"), Ide.NewFolder());
            });
        }

        [Fact]
        public void CdpxWizardMakesTheDeviceWithApplicationProgramTaskAndStandardLibrary()
        {
            IProject project = RunWizard(ide, new Zallevia.CDPX.ProjectWizard(), "CDPX-A");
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
    
        [Fact]
        public void CpxCecWizardOffersOnlyTheCpxCecAndItsManagementTakesOnlyIt()
        {
            IProject project = RunWizard(ide, new Zallevia.CPXCEC.ProjectWizard(), "CPX-CEC-C1");
            ide.Run(() =>
            {
                var device = (DeviceObject)Ide.Child(project.Handle, Guid.Empty, "Device").Object;
                var management = new Zallevia.CPXCEC.Management();
                Assert.True(management.IsSupported(device));
                Assert.False(new Zallevia.CDPX.Management().IsSupported(device));
                Assert.False(management.AcceptsParentObject(device));
                Assert.Empty(management.GetAllowedDevices(device.DeviceIdentification, device.DeviceIdentification));
                // motion control is built into the C1, other modules may be added, the rest not
                Assert.Equal(Zallevia.CoDeSys.Management.DeviceSupport.Predefined, Zallevia.CPXCEC.Management.Supports(device.DeviceIdentification, 0x0010, "any"));
                Assert.Equal(Zallevia.CoDeSys.Management.DeviceSupport.Generic, Zallevia.CPXCEC.Management.Supports(device.DeviceIdentification, 0x81B0, "any"));
                Assert.Equal(Zallevia.CoDeSys.Management.DeviceSupport.NotSupported, Zallevia.CPXCEC.Management.Supports(new DeviceIdentification(0x1000, "103D 9C4A", "1"), 0x0010, "any"));
                // the IDE tells the management of the created device; nothing below it is removed
                management.DeviceChanged(project.Handle, device, Zallevia.CoDeSys.Management.ChangeType.Create, null);
                Assert.NotNull(Ide.Child(project.Handle, device.MetaObject.ObjectGuid, "Plc Logic"));
            });
        }

        [Fact]
        public void CpxECecWizardShowsTheOptionalIoLinkMasterAndKeepsTheMainTask()
        {
            bool ioLinkOffered = false, etherCatOffered = true;
            IProject project = RunWizard(ide, new Zallevia.CPXECEC.ProjectWizard(), "CPX-E-CEC-C1-PN", f =>
            {
                ioLinkOffered = Dialogs.All(f).OfType<System.Windows.Forms.CheckBox>().Single(c => c.Name == "ioLinkMasterCheckBox").Enabled;
                etherCatOffered = Dialogs.All(f).OfType<System.Windows.Forms.CheckBox>().Single(c => c.Name == "etherCatCheckBox").Enabled;
            });
            Assert.True(ioLinkOffered);
            // the EtherCAT master is a container of the CPX-E-CEC, not an option
            Assert.False(etherCatOffered);
            ide.Run(() =>
            {
                var device = (DeviceObject)Ide.Child(project.Handle, Guid.Empty, "Device").Object;
                Assert.True(new Zallevia.CPXECEC.Management().IsSupported(device));
                Assert.Equal(Zallevia.CoDeSys.Management.DeviceSupport.IsContainer, Zallevia.CPXECEC.Management.Supports(device.DeviceIdentification, 64, "103D 0001"));
                Assert.Equal(Zallevia.CoDeSys.Management.DeviceSupport.DeviceUnsupported, Zallevia.CPXECEC.Management.Supports(new DeviceIdentification(4096, "10A3 0001", "1"), 160, "103D 0007"));
                IMetaObject application = Ide.Child(project.Handle, Ide.Child(project.Handle, device.MetaObject.ObjectGuid, "Plc Logic").ObjectGuid, "Application");
                IMetaObject taskConfiguration = Ide.Child(project.Handle, application.ObjectGuid, "Task Configuration");
                Assert.Single(Host.ObjectManager.GetChildren(project.Handle, taskConfiguration.ObjectGuid));
                Assert.Equal(new[] { "PLC_PRG" }, ((ITaskObject)Ide.Child(project.Handle, taskConfiguration.ObjectGuid, "MainTask").Object).POUs.Select(p => p.Name));
            });
        }
    }
}
