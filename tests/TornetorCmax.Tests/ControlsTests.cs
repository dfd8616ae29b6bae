using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInImplementation.CMAX;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls;

namespace TornetorCmax.Tests
{
    /// <summary>The CMAX plug-in's own controls (Controls: Iconbox, ShowByteControl, OptimizeValuePanel, the identification and manual move panels).</summary>
    public class ControlsTests
    {
        private static T Field<T>(object control, string name)
        {
            return (T)control.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(control);
        }

        /// <summary>Makes the variable invalid, as a failed validation does.</summary>
        private static void Invalidate(SimpleVar variable)
        {
            variable.Validating += (sender, e) => e.ValidationError = true;
            string message = null;
            variable.Validate(ref message);
            Assert.False(variable.Valid);
        }

        [Fact]
        public void AnIconboxIsClearedWithNull()
        {
            using (var box = new Iconbox())
            using (var image = new Bitmap(32, 32))
            {
                box.Icon = null;
                box.DrawToBitmap(image, new Rectangle(0, 0, 32, 32));
                Assert.Null(box.Icon);
            }
        }

        [Fact]
        public void ControlsFollowTheVariableTheyAreSwitchedTo()
        {
            using (var cmax = new OpenedCmax())
            using (var bits = new ShowByteControl())
            using (var panel = new OptimizeValuePanel())
            {
                // a byte view moved from input byte 1 to byte 2 no longer writes byte 1's bits into byte 2
                var input = cmax.Params.Runtime.DeviceStatus.InputData;
                bits.ServiceProvider = cmax.ServiceProvider;
                bits.ByteVarName = input.Byte1.GetVar().FullName;
                bits.ByteVarName = input.Byte2.GetVar().FullName;
                input.Byte1.Value.Value = 0x0F;
                Assert.Equal(0, (int)input.Byte2.Value.Value);

                // an optimisation panel given its variable after the service provider reports that variable's changes
                var mass = cmax.Params.Runtime.IdentificationData.Mass;
                int changes = 0;
                panel.OptimizeValueChanged += (sender, e) => changes++;
                panel.ServiceProvider = cmax.ServiceProvider;
                panel.ValueVar = mass.FullName;
                mass.Value = 3.5;
                Assert.Equal(1, changes);
            }
        }

        [Fact]
        public void AnInvalidValueKeepsStopAndDisablesAMoveTowardIt()
        {
            using (var cmax = new OpenedCmax())
            using (var identification = new IdentificationUserControl())
            using (var manualMove = new ManualMoveControl())
            {
                var p = cmax.Params;
                cmax.Window.Controls.Add(identification);
                cmax.Window.Controls.Add(manualMove);
                identification.BringToFront();
                identification.ServiceProvider = cmax.ServiceProvider;
                identification.OnSelection();
                manualMove.ServiceProvider = cmax.ServiceProvider;
                p.Drives.Device.Status.TORNETORControlAndEnableOperation.Value = true;
                p.Runtime.IdentificationData.MassInfo.Value = CMAXVarsT.MassInfoEnum.LowerYellow;
                p.Runtime.DeviceStatus.Motion.Moving.Value = true;
                Application.DoEvents();

                // a running identification whose mass turns invalid: the button (now stop) can still be pressed, the mass hint goes
                p.Runtime.DeviceStatus.Motion.Mode.Value = CMAXVarsT.MotionModeEnum.Identifying;
                Assert.True(Field<Control>(identification, "infoControl0").Visible);
                Invalidate(p.Runtime.IdentificationData.Mass);
                Application.DoEvents();
                Assert.True(Field<Control>(identification, "btnStartIdentification").Enabled);
                Assert.False(Field<Control>(identification, "infoControl0").Visible);

                // a manual move whose target turns invalid: start is disabled, stop is not
                p.Runtime.DeviceStatus.Motion.Mode.Value = CMAXVarsT.MotionModeEnum.MovingManual;
                Invalidate(p.Runtime.ManualMoveData.Position);
                Application.DoEvents();
                Assert.False(Field<Control>(manualMove, "btnStart").Enabled);
                Assert.True(Field<Control>(manualMove, "btnStop").Enabled);
                identification.OnDeselection();
            }
        }
    }
}
