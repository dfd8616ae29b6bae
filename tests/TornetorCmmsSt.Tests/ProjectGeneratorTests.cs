using System;
using System.IO;
using Xunit;
using Zallevia.TornetorProjectGenerator.Contracts;
using Zallevia.TORNETOR.PlugInImplementation.CmmsSt;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase;

namespace TornetorCmmsSt.Tests
{
    /// <summary>The project generator configures a CMMS-ST device (controller, motor, axis, fieldbus) through the plug-in.</summary>
    public class ProjectGeneratorTests
    {
        private class DriveConfiguration : IDriveConfiguration
        {
            public DriveController Controller { get; set; }
            public DriveMotor Motor { get; set; }
            public DriveGear Gear { get; set; }
            public DriveAxis Axis { get; set; }
            public DriveMountingKit MountingKit { get; set; }
            public DriveMotorCable MotorCable { get; set; }
        }

        private static DriveConfiguration Configuration(Fieldbus fieldbus)
        {
            return new DriveConfiguration
            {
                Controller = new DriveController { SapCacosId = 9000201, LoadVoltage = 24, Fieldbus = fieldbus },
                Motor = new DriveMotor { SapCacosId = 9000704 },
                Axis = new DriveAxis { SapCacosId = 9001003, Length1 = 300, Load = 2 }
            };
        }

        [Fact]
        public void TheProjectGeneratorConfiguresControllerMotorAndAxis()
        {
            var creator = (ITornetorPlugInComponentDataCreator)new CmmsStPlugIn();
            Assert.Contains(9000201, creator.SupportedControllerSapCacosIds);
            creator.Initialize(Path.Combine(Path.GetTempPath(), "TornetorCmmsStTests", Guid.NewGuid().ToString("N")), "CMMS-ST");
            var plugin = (CmmsStPlugIn)creator;
            try
            {
                creator.SetConfiguration(Configuration(Fieldbus.CAN));
                var cmmx = plugin.DataManager.Params.Cmmx;
                Assert.Equal(201, cmmx.Configuration.Controller.Id.Value);
                Assert.Equal(CMMXBaseVarsT.ConfigurationLoadVoltageEnum.Entry24, cmmx.Configuration.Controller.LoadVoltage.Value);
                Assert.Equal(704, cmmx.Axis.Configuration.Motor.Id.Value);
                Assert.True(cmmx.Axis.Configuration.Motor.IsSimulationSupported.Value);
                Assert.Equal(1003, cmmx.Axis.Configuration.Axis.Id.Value);
                Assert.Equal(300, cmmx.Axis.Configuration.Axis.WorkingStroke.Value);
                Assert.Equal(CMMXBaseVarsT.AxisSetupEnum.Standard, cmmx.Axis.Configuration.Axis.Setup.Value);
                Assert.Equal(CMMXBaseVarsT.ApplicationDataControlInterfaceEnum.CanOpen, cmmx.Axis.ApplicationData.Operation.ControlInterface.Value);
                // a new maximum acceleration lowers each stop deceleration above it and leaves the ones below it
                var stops = cmmx.Axis.LimitSettings.StopDecelerations;
                double low = cmmx.Axis.Limits.Application.Acceleration.Minimum.Value, high = cmmx.Axis.Limits.Application.Acceleration.Maximum.Value;
                stops.LimitSwitch.Value = high;
                stops.QuickStop.Value = low + (high - low) / 4;
                var slower = Configuration(Fieldbus.CAN);
                slower.Axis.MaximumAcceleration = low + (high - low) / 2;
                creator.SetConfiguration(slower);
                Assert.Equal(low + (high - low) / 2, stops.LimitSwitch.Value);
                Assert.Equal(low + (high - low) / 4, stops.QuickStop.Value);
                // the fieldbus as an extension module needs the extension: refused without one
                Assert.Throws<NotSupportedException>(() => creator.SetConfiguration(Configuration(Fieldbus.Plug_In)));
            }
            finally
            {
                plugin.Dispose();
            }
        }
    }
}
