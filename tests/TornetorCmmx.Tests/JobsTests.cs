using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Dialogs;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Panels.Controller.Interface;

namespace TornetorCmmx.Tests
{
    /// <summary>The offline jobs of the CMMX plug-in: configuration, interfaces, tables, defaults, project files.</summary>
    public class JobsTests
    {
        [Fact]
        public void NewDeviceTakesTheLimitsOfItsControllerFromTheDatabase()
        {
            using (var open = new OpenPlugIn())
            {
                Assert.True(open.PlugIn.DataManager.Virgin);
                Assert.Equal(201, open.Params.Cmmx.Configuration.Controller.Id.Value);
                Assert.Equal(8.0, open.Params.Cmmx.Axis.Limits.Application.Current.Maximum.Value, 3);
                Assert.Equal(8.0, open.Params.Cmmx.Axis.Limits.Application.RatedCurrent.Maximum.Value, 3);
                Assert.Equal(0.2, open.Params.Cmmx.Axis.Limits.Application.Current.Minimum.Value, 3);
            }
        }

        [Fact]
        public void DigitalInterfaceModeAssignsTheInputFunctions()
        {
            using (var open = new OpenPlugIn(show: true))
            {
                // the digital I/O page (a tab of the interface page) is shown
                DigitalPanel panel = null;
                foreach (var node in open.TreeNodes().Where(n => n.DrivesMainPageType != null))
                {
                    open.Gui.MainControl.DeviceTree.SelectedNode = node;
                    Application.DoEvents();
                    panel = Find<DigitalPanel>(node.DrivesMainPage);
                    if (panel != null) break;
                }
                Assert.NotNull(panel);
                var digital = open.Params.Cmmx.Axis.Controller.Interface.Digital;
                digital.SelectedOfflineMode.Value = CMMXBaseVarsT.InterfaceDigitalModeEnum.JoggingTeaching;
                Pump(() => digital.Input8.Value == CMMXBaseVarsT.DigitalInputFunctionEnum.Teach);
                Assert.Equal(CMMXBaseVarsT.DigitalInputFunctionEnum.Teach, digital.Input8.Value);
                Assert.Equal(CMMXBaseVarsT.DigitalInputFunctionEnum.JogPositive, digital.Input10.Value);
                Assert.Equal(CMMXBaseVarsT.DigitalInputFunctionEnum.JogNegative, digital.Input11.Value);
                digital.SelectedOfflineMode.Value = CMMXBaseVarsT.InterfaceDigitalModeEnum.SequencedPositionSets;
                Pump(() => digital.Input8.Value == CMMXBaseVarsT.DigitalInputFunctionEnum.StartCourseProgram);
                Assert.Equal(CMMXBaseVarsT.DigitalInputFunctionEnum.StartCourseProgram, digital.Input8.Value);
                Assert.Equal(CMMXBaseVarsT.DigitalInputFunctionEnum.EnablePower, digital.Input4.Value);
            }
        }

        [Fact]
        public void TheDigitalIoPageShowsTheOptionCardTabWhileTheSlotHoldsAnIoExtension()
        {
            using (var open = new OpenPlugIn(show: true))
            {
                var node = open.TreeNodes().First(n => n.DrivesMainPageType == typeof(DigitalIOPanel));
                open.Gui.MainControl.DeviceTree.SelectedNode = node;
                Application.DoEvents();
                var tabs = Find<TabControl>(node.DrivesMainPage);
                Func<bool> optionCardShown = () => tabs.TabPages.Cast<TabPage>().Any(tab => ((TabableDrivesMainPage.TabablePage)tab.Tag).Page is DigitalOptionCardPanel);
                Assert.False(optionCardShown());
                var slot = open.Params.Cmmx.Configuration.OptionSlot0;
                slot.Value = CMMXBaseVarsT.ConfigurationOptionSlotEnum.IOExtension;
                Pump(optionCardShown);
                Assert.True(optionCardShown());
                slot.Value = CMMXBaseVarsT.ConfigurationOptionSlotEnum.Empty;
                Pump(() => !optionCardShown());
                Assert.False(optionCardShown());
            }
        }

        [Fact]
        public void PositionTableEntryIsCleared()
        {
            using (var open = new OpenPlugIn())
            {
                var entry = open.Params.Cmmx.Axis.Controller.PositionTable.PositionList[3];
                entry.Position.Value = 12.5;
                entry.DisplayEnable.Value = true;
                entry.Comment.Value = "pick";
                open.PlugIn.DataManager.SendCommand("ClearPositionTableEntry", new AxisCommandEventArgs(3));
                Assert.Equal(0.0, entry.Position.Value, 3);
                Assert.False(entry.DisplayEnable.Value);
                Assert.Equal(string.Empty, entry.Comment.Value);
            }
        }

        [Fact]
        public void NegativeHomingKeepsTheZeroPointInsideAShortStroke()
        {
            using (var open = new OpenPlugIn())
            {
                var axis = open.Params.Cmmx.Axis;
                axis.SystemOfMeasurement.Index.Value = 0;
                axis.Configuration.Axis.WorkingStroke.Value = 2.0;
                axis.Homing.Direction.Value = CMMXBaseVarsT.AxisHomingDirectionEnum.Negative;
                open.PlugIn.DataManager.SendCommand("ResetHomingParameterAndOptions0", CommandEventArgs.Empty);
                Assert.Equal(2.0, axis.Homing.AxisZeroPoint.Value, 3);
            }
        }

        [Fact]
        public void AWaitedJobThatFailsIsReportedWhenItsDialogCloses()
        {
            using (var open = new OpenPlugIn())
            using (var dialog = new WaitDialog(open.PlugIn.DataManager, "Wait", "Wait", false))
            {
                var error = Assert.Throws<System.Reflection.TargetInvocationException>(
                    () => dialog.Progress(null, o => { throw new IOException("drive lost"); }, null));
                Assert.Equal("drive lost", error.InnerException.Message);
            }
        }

        [Fact]
        public void DefaultsDialogTakesTheEditedDefaults()
        {
            using (var open = new OpenPlugIn())
            using (var dialog = new DefaultsDialog(open.PlugIn.DataManager))
            {
                var defaults = open.Params.Cmmx.Axis.Plugin.Defaults;
                defaults.Temporary.Velocity.Value = 123.0;
                defaults.Temporary.Jerk.Percentage.Value = 40;
                dialog.Apply();
                Assert.Equal(123.0, defaults.Current.Velocity.Value, 3);
                Assert.Equal(40, defaults.Current.Jerk.Percentage.Value);
            }
        }

        [Fact]
        public void ProjectFileKeepsTheParameters()
        {
            string file = Path.Combine(OpenPlugIn.NewDirectory(), "cmmx-device.xml");
            using (var open = new OpenPlugIn())
            {
                open.Params.Cmmx.Axis.Controller.JogMode.Jerk.Percentage.Value = 70;
                open.Params.Cmmx.Axis.Controller.PositionTable.PositionList[5].Position.Value = 42.5;
                open.PlugIn.DataManager.GlobalVariables.SaveData(file);
            }
            Assert.True(File.Exists(file));
            using (var open = new OpenPlugIn(projectFile: file))
            {
                Assert.False(open.PlugIn.DataManager.Virgin);
                Assert.Equal(70, open.Params.Cmmx.Axis.Controller.JogMode.Jerk.Percentage.Value);
                Assert.Equal(42.5, open.Params.Cmmx.Axis.Controller.PositionTable.PositionList[5].Position.Value, 3);
                Assert.Equal(201, open.Params.Cmmx.Configuration.Controller.Id.Value);
            }
        }

        [Fact]
        public void PrintoutShowsTheGearsOfTheDevice()
        {
            using (var open = new OpenPlugIn())
            {
                var axis = open.Params.Cmmx.Axis;
                axis.Controller.Interface.Factors.Gear.Motor.Value = 3;
                axis.Controller.Interface.Factors.Gear.Shaft.Value = 2;
                typeof(Zallevia.TORNETOR.PlugInBase.PrintManager)
                    .GetMethod("BeforePrint", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(open.PlugIn.PrintManager, null);
                Assert.Equal("3:2", open.Params.Runtime.Print.Axis.FactorGroupGear.Value);
                Assert.Equal(open.PlugIn.DataManager.Translations.DrivesDatabaseGearNone.TranslatedMsg, open.Params.Runtime.Print.Axis.ExternalGear.Value);
            }
        }

        [Fact]
        public void RatedCurrentMayReachTheBoostCurrent()
        {
            using (var open = new OpenPlugIn())
            {
                open.Params.Cmmx.Axis.Configuration.Exists.Value = true;
                var current = open.Params.Cmmx.Axis.Motor.Current;
                current.BoostCurrent.Value = 6.0;
                current.RatedCurrent.Value = 6.0;
                Assert.True(current.RatedCurrent.Valid);
            }
        }

        [Fact]
        public void ADoubleAxisControllerLimitsTheRatedCurrentOfBothAxes()
        {
            using (var open = new OpenPlugIn())
            {
                open.Params.Cmmx.Axis.Configuration.Exists.Value = true;
                var current = open.Params.Cmmx.Axis.Motor.Current;
                current.BoostCurrent.Value = 6.0;
                current.RatedCurrent.Value = 5.0;
                open.Params.Cmmx.Configuration.ControllerType.Value = CMMXBaseVarsT.ControllerTypeEnum.dAs;
                Assert.False(current.RatedCurrent.Valid);
                current.RatedCurrent.Value = 4.0;
                Assert.True(current.RatedCurrent.Valid);
            }
        }

        [Fact]
        public void SwitchedOffValidatorsLeaveTheTablePositionsOfAnUnlimitedAxisUnchecked()
        {
            using (var open = new OpenPlugIn())
            {
                Assert.True(open.Params.Cmmx.Configuration.DeactivateValidator.Value);
                open.Params.Cmmx.Axis.Configuration.Axis.IsLimited.Value = false;
                var position = open.Params.Cmmx.Axis.Controller.PositionTable.PositionList[3].Position;
                position.Value = 40000.0;
                Assert.True(position.Valid);
            }
        }

        [Fact]
        public void VelocityIndependentDeviceValueIsShownInTheVelocityUnitOfTheAxis()
        {
            using (var open = new OpenPlugIn())
            using (var calculator = new Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Calculator.MapToDisplayValueVelocityIndependent(open.PlugIn.DataManager))
            {
                calculator.AddOperand(new LongVar("DeviceValue") { Value = 6144 }, false);
                calculator.AddOperand(new IntVar("AxisIndex") { Value = 0 }, false);
                Assert.Equal(1.5, calculator.Value.DoubleValue, 3);
            }
        }

        internal static T Find<T>(Control parent) where T : Control
        {
            foreach (Control child in parent.Controls)
            {
                T found = child as T ?? Find<T>(child);
                if (found != null) return found;
            }
            return null;
        }

        /// <summary>Lets the window's events (and the variables' asynchronous events) run until the condition holds (at most 10 s).</summary>
        internal static void Pump(Func<bool> condition)
        {
            DateTime until = DateTime.Now.AddSeconds(10);
            while (!condition() && DateTime.Now < until)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }
    }
}
