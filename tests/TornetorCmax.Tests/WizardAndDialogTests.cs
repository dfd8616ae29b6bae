using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInImplementation.CMAX;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Dialogs;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Dialogs.Wizard.Configuration;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Dialogs.Wizard.HardwareSynchronization;
using MessageBox = Zallevia.TORNETOR.PlugInBase.Drives.Dialog.MessageBox;
using MessageShowingEventArgs = Zallevia.TORNETOR.PlugInBase.Drives.Dialog.MessageShowingEventArgs;

namespace TornetorCmax.Tests
{
    /// <summary>
    /// The configuration wizard's pages, the hardware synchronization's comparer and the position list entry dialog
    /// (Dialogs, Dialogs/Wizard) on a project offline.
    /// </summary>
    public class WizardAndDialogTests : IDisposable
    {
        private readonly OpenedCmax cmax = new OpenedCmax();

        public WizardAndDialogTests()
        {
            MessageBox.Showing += Answer;
        }

        private static void Answer(object sender, MessageShowingEventArgs e)
        {
            e.Result = DialogResult.OK;
        }

        public void Dispose()
        {
            MessageBox.Showing -= Answer;
            cmax.Dispose();
        }

        [Fact]
        public void ADetectedRodDiameterIsComparedWithTheProjectsKsCylinder()
        {
            var axis = cmax.Params.CMAX.Axis[0];
            axis.Configuration.Cylinder.Type.Value = CMAXVarsT.CylinderTypeEnum.KS;
            axis.Configuration.Cylinder.PistonRodDiameter.Value = 12;
            // the device still holds another cylinder; the hardware reports the project's cylinder with a thicker rod
            axis.Device.DeviceHardwareConfiguration.Cylinder.Type.Value = CMAXVarsT.CylinderTypeEnum.DGCI;
            axis.Device.AutoHardwareIdentification.Cylinder.Type.Value = CMAXVarsT.CylinderTypeEnum.KS;
            axis.Device.AutoHardwareIdentification.Cylinder.PistonRodDiameter.Value = 16;

            Assert.False(new ConfigurationComparer(cmax.ServiceProvider, 0).AreDetectedAndProjectConfigurationsEqual());
        }

        [Fact]
        public void TheOptionsPageTakesTheProjectsOptions()
        {
            var axis = cmax.Params.CMAX.Axis[0];
            axis.Device.DeviceHardwareConfiguration.Cylinder.Type.Value = axis.Configuration.Cylinder.Type.Value;
            axis.Configuration.LubricationAdapter.Value = true;
            axis.Configuration.ProtectedRecirculatingBallBearingGuide.Value = false;
            axis.Device.DeviceHardwareConfiguration.LubricationAdapter.Value = false;
            axis.Device.DeviceHardwareConfiguration.ProtectedRecirculatingBallBearingGuide.Value = true;

            using (var wizard = new ConfigurationWizard { ServiceProvider = cmax.ServiceProvider })
            {
                wizard.ActivatePage("OptionsPage");
                Assert.True(axis.Device.DeviceHardwareConfiguration.LubricationAdapter.Value);
                Assert.False(axis.Device.DeviceHardwareConfiguration.ProtectedRecirculatingBallBearingGuide.Value);
            }
        }

        /// <summary>The dialog with its Go to button (OnGotoButton) at hand.</summary>
        private class EntryDialog : PositionListEntryDialog
        {
            public EntryDialog() : base(0)
            {
            }

            public void PressGoto()
            {
                OnGotoButton();
            }
        }

        [Fact]
        public void GotoStartsTheRecordAgainAfterAPositioningRunHasEnded()
        {
            var p = cmax.Params;
            var sent = new List<string>();
            CommandEventHandler record = (command, e) => sent.Add(command);
            cmax.ServiceProvider.RegCommandHandler(new[] { "StartPositioningCommand", "StopCommand" }, record);
            try
            {
                using (var dialog = new EntryDialog())
                {
                    dialog.ServiceProvider = cmax.ServiceProvider;
                    dialog.PositionListVariableName = p.CMAX.Axis[0].PositionTable.GetVar().FullName;
                    dialog.ActualPositionTableIndex = 1;
                    // a run has ended: the mode stays positioning, the axis stands still
                    p.Runtime.DeviceStatus.Motion.Mode.Value = CMAXVarsT.MotionModeEnum.Positioning;
                    p.Runtime.DeviceStatus.Motion.Moving.Value = false;
                    dialog.PressGoto();
                    Assert.Contains("StartPositioningCommand", sent);

                    // while it moves, the same button stops it
                    sent.Clear();
                    p.Runtime.DeviceStatus.Motion.Mode.Value = CMAXVarsT.MotionModeEnum.Positioning;
                    p.Runtime.DeviceStatus.Motion.Moving.Value = true;
                    dialog.PressGoto();
                    Assert.Equal(new[] { "StopCommand" }, sent);
                }
            }
            finally
            {
                cmax.ServiceProvider.UnregCommandHandler(new[] { "StartPositioningCommand", "StopCommand" }, record);
            }
        }
    }
}
