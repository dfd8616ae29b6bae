using System;
using System.IO;
using Xunit;
using Zallevia.TORNETOR.PlugInBase.Drives.ClosedLoop.Domain;
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain;
using Zallevia.TORNETOR.PlugInBase.Drives.DownloadRecorder;
using Zallevia.TORNETOR.PlugInBase.Drives.Limits;

namespace TornetorBase.Tests
{
    /// <summary>
    /// Drive calculations: the closed-loop simulation (170 over the optimiser of 119 and its native stand-in), the limits
    /// (223) and the download recorder (244).
    /// </summary>
    public class DrivesTests
    {
        internal static Motor ServoMotor()
        {
            return new Motor
            {
                TypeCode = "SERVO-TEST", MotorType = MotorType.ServoMotor, RotorMomentOfInertia = 1.5, MotorResistor = 2.0,
                MotorInductor = 0.005, EMKConstant = 0.05, TorqueConstant = 0.1, MaximumTorque = 0.5, ComputingTimeMeasuringSystem = 0.25
            };
        }

        internal static Controller Controller()
        {
            return new Controller
            {
                LoadVoltage = 48.0, EfficiencyLoadVoltage = 0.9, InternalResistance = 0.5, SamplingTimeCurrent = 62.5, DeadTimeControlLoop = 62.5,
                SamplingTimeVelocity = 125, SamplingTimePosition = 250, AmplificationMinimum = 0, AmplificationMaximum = 100,
                AmplificationIncrement = 0, TimeConstantMinimum = 0, TimeConstantMaximum = 100, TimeConstantIncrement = 0,
                ScalingFactorCurrent = 1, ScalingFactorRotation = 1, ScalingFactorPosition = 1, ConversionFactorSpeedController = 1,
                ConversionFactorPositionController = 1, ScalingFactorSpeedController = 1, ScalingFactorPositionController = 1
            };
        }

        /// <summary>A linear spindle axis (mechanical type 5) with its closed-loop margins.</summary>
        internal static Axis SpindleAxis(double phaseMargin = -140)
        {
            return new Axis
            {
                Linear = true, MechanicalType = (int)MechanicalType.Spindle, SpindlePitch = 10, FeedConstant = 10, StrokeDependingInertia = 1,
                MomentOfInertiaSpindle = 2, Stiffness = 5e7, ToothBeltConstant = 0.05, MassGuidance = 0.5, FrictionParameterZ2 = 1e-3,
                PhaseStabilitySpeedController = phaseMargin, PhaseNoiseTransmission = -160, NoiseTransmission = 10,
                PhaseStabilityPositionController = -140, GainMarginPositionControllerDraft = 10,
                MaximumAcceleration = 20, MaximumAxialForce = 500, EulersBucklingLoad = 2, EModuleSteel = 210000, EffectiveDiameter = 3,
                SafetyBucklingLoad = 2, NullLength = 100, MaximumDriveTorqueShaft = 1.0, DurationRatedForce = 100, FrictionParameterZ1 = 10
            };
        }

        private static readonly Clutch Clutch = new Clutch { TorsionalStiffness = 1000, MomentOfInertia = 20 };

        [Fact]
        public void ClosedLoopSimulationTunesAllThreeLoopsForTheDriveTrain()
        {
            using (var repository = new RepositoryFactory())
            {
                var manager = new ClosedLoopSimulationFactory().CreateSimulationManager(repository);
                ClosedLoopData light = manager.Simulate(Controller(), ServoMotor(), SpindleAxis(), Clutch, 300, 1, 1, 1, 0.0005, true, 50);
                double lightRatio = manager.InertiaRatio;
                ClosedLoopData heavy = manager.Simulate(Controller(), ServoMotor(), SpindleAxis(), Clutch, 300, 1, 1, 20, 0.0005, true, 50);

                Assert.True(light.Valid);
                Assert.True(light.CurrentControlGain > 0 && light.CurrentControlTime > 0);
                Assert.True(light.SpeedControlGain > 0 && light.SpeedControlTime > 0 && light.PositionControlGain > 0);
                Assert.Equal(0.5, light.SpeedControlFilter, 6);
                // more load inertia: a larger inertia ratio, a stiffer speed loop, a larger torque feed forward
                Assert.True(manager.InertiaRatio > lightRatio);
                Assert.True(heavy.SpeedControlGain > light.SpeedControlGain);
                Assert.True(manager.GetTorqueFeedForewardFactor(Controller(), ServoMotor(), Clutch, SpindleAxis(), 300, 1, 1, 20) >
                            manager.GetTorqueFeedForewardFactor(Controller(), ServoMotor(), Clutch, SpindleAxis(), 300, 1, 1, 1));

                // the open shaft is the database's axis 46
                Assert.True(manager.SimulateWithOpenShaft(Controller(), ServoMotor(), 1, 1, 1, 0.0005).Valid);
            }
        }

        [Fact]
        public void AnUnreachablePhaseMarginMarksTheResultInvalid()
        {
            using (var repository = new RepositoryFactory())
            {
                var manager = new ClosedLoopSimulationFactory().CreateSimulationManager(repository);
                Assert.False(manager.Simulate(Controller(), ServoMotor(), SpindleAxis(-60), Clutch, 300, 1, 1, 1, 0.0005, true, 50).Valid);
                // without optimising, the speed loop follows the symmetric optimum and the result stays valid
                Assert.True(manager.Simulate(Controller(), ServoMotor(), SpindleAxis(-60), Clutch, 300, 1, 1, 1, 0.0005, false, 50).Valid);
            }
        }

        [Fact]
        public void MissingStrokeInertiaOrGuidanceMassIsSimulatedAsZero()
        {
            using (var repository = new RepositoryFactory())
            {
                var manager = new ClosedLoopSimulationFactory().CreateSimulationManager(repository);
                foreach (MechanicalType type in new[] { MechanicalType.Spindle, MechanicalType.Gear })
                {
                    Axis zero = SpindleAxis();
                    zero.MechanicalType = (int)type;
                    zero.StrokeDependingInertia = 0;
                    zero.MassGuidance = 0;
                    Axis missing = SpindleAxis();
                    missing.MechanicalType = (int)type;
                    missing.StrokeDependingInertia = null;
                    missing.MassGuidance = null;
                    ClosedLoopData expected = manager.Simulate(Controller(), ServoMotor(), zero, Clutch, 300, 1, 1, 1, 0.0005, true, 50);
                    ClosedLoopData actual = manager.Simulate(Controller(), ServoMotor(), missing, Clutch, 300, 1, 1, 1, 0.0005, true, 50);
                    Assert.Equal(expected.SpeedControlGain, actual.SpeedControlGain);
                    Assert.Equal(expected.PositionControlGain, actual.PositionControlGain);
                }
            }
        }

        [Fact]
        public void ElglMotorSizeIsTakenFromTheSizeAndNotFromTheStroke()
        {
            var size120 = new ClosedLoopDataElgl("ELGL-LAS-120-M-500", ClosedLoopDataElgl.Orientation.Horizontal);
            var size120Stroke300 = new ClosedLoopDataElgl("ELGL-LAS-120-M-300", ClosedLoopDataElgl.Orientation.Horizontal);
            var size64Stroke1200 = new ClosedLoopDataElgl("ELGL-LAS-64-M-1200", ClosedLoopDataElgl.Orientation.Horizontal);
            var size64 = new ClosedLoopDataElgl("ELGL-LAS-64-M-500", ClosedLoopDataElgl.Orientation.Horizontal);
            Assert.Equal(20.0, size120.CurrentControlGain);
            Assert.Equal(size120.CurrentControlGain, size120Stroke300.CurrentControlGain);
            Assert.Equal(size64.CurrentControlGain, size64Stroke1200.CurrentControlGain);
        }

        [Fact]
        public void LimitsFollowFromMotorAndAxis()
        {
            Motor motor = ServoMotor();
            Axis axis = SpindleAxis();
            Assert.Equal(60 * 0.5 / 1.5 * 10000 / (2 * Math.PI), AccelerationLimits.GetMaximumAcceleration(motor), 6);
            motor.MaximumAcceleration = 1234;
            Assert.Equal(1234, AccelerationLimits.GetMaximumAcceleration(motor));

            // the buckling load of the spindle lowers the catalogue force
            double force = ForceLimits.GetLimitedMaximumAxialForce(axis, 0.2);
            Assert.True(force < 500);
            double current = CurrentLimits.GetMaximumCurrent(motor, axis, 1, 1, 0.5, false, 10, 0.2);
            Assert.True(current > 0.5 && current < 10);
            motor.MotorType = MotorType.StepperMotor;
            Assert.Equal(10, CurrentLimits.GetMaximumCurrent(motor, axis, 1, 1, 0.5, false, 10, 0.2));
        }

        [Fact]
        public void DownloadRecorderSavesTheRecordedCommandsAfterItsHeader()
        {
            var recorder = new FileDownloadRecorder { DeviceFamilyName = "CMMP", DeviceInstanceName = "Axis 1", FirmwareVersion = "4.0", PluginVersion = "1.2" };
            recorder.Record("=606000:01");
            recorder.Record("=608100:000003E8");
            string file = Path.Combine(Fixtures.NewDirectory(), "download.txt");
            recorder.Save(file);
            string[] lines = File.ReadAllLines(file);
            Assert.Equal(3, lines.Length);
            Assert.StartsWith("CMMP;Axis 1;4.0;1.2;", lines[0]);
            Assert.Equal("=608100:000003E8", lines[2]);
        }
    }
}
