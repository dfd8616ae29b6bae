// The simulation the drives logic (066) asks for through the contract beside it (Contracts.IClosedLoopSimulationManager):
// total inertia and inertia ratio of the configured drive train, open-shaft and closed-loop simulation, position-control
// gain. A plain calculation: the inertia of the drive train reflected to the motor, controller gains by the usual tuning
// rules (current loop to its electrical time constant, velocity loop by the symmetric optimum, position loop from the
// velocity loop's time constant) and the frequency response of the velocity loop.
using System;
using System.Linq;
using System.Numerics;
using Zallevia.ClosedLoopSimulation.Contracts;

namespace Zallevia.ClosedLoopSimulation
{
    public class SimulationManager : Contracts.IClosedLoopSimulationManager
    {
        private const int FrequencyPoints = 100;

        public double InertiaRatio { get; private set; }

        public double[] BetragFreq { get; private set; } = new double[0];

        public double[] BetragNomFreq { get; private set; } = new double[0];

        public double[] OmegaFreq { get; private set; } = new double[0];

        public double[] PhaseFreq { get; private set; } = new double[0];

        public double TorqueFeedForwardFactor { get; private set; }

        #region drive train

        /// <summary>Rotor, gear and clutch inertia plus axis and load inertia reflected through the gears (kg m²).</summary>
        public double GetTotalInertia(IController controller, IMotor motor, IAxis axis, IClutch clutch, IGear gear1, IGear gear2, IGear gear3,
            double workingStroke, double weight, AxisSetup axisSetup, IMountingKit connectionShaft, double? connectionShaftLength)
        {
            return (motor?.RotorMomentOfInertia ?? 0) + LoadInertia(axis, clutch, new[] { gear1, gear2, gear3 }, workingStroke, weight, connectionShaft);
        }

        /// <summary>The reflected load inertia divided by the rotor inertia (0 without a rotor inertia).</summary>
        public double GetInertiaRatio(IController controller, IMotor motor, IAxis axis, IClutch clutch, IGear gear1, IGear gear2, IGear gear3,
            double workingStroke, double weight, AxisSetup axisSetup, IMountingKit connectionShaft, double? connectionShaftLength)
        {
            var rotor = motor?.RotorMomentOfInertia ?? 0;
            InertiaRatio = rotor > 0 ? LoadInertia(axis, clutch, new[] { gear1, gear2, gear3 }, workingStroke, weight, connectionShaft) / rotor : 0;
            return InertiaRatio;
        }

        public double GetInertiaRatio(IController controller, IMotor motor, IClutch clutch, IAxis axis, double axisLength, double gearRatioIntern,
            double gearRatioExtern, double weight, AxisSetup axisSetup, IMountingKit connectionShaft, double? connectionShaftLength, IGear gear)
        {
            var rotor = motor?.RotorMomentOfInertia ?? 0;
            InertiaRatio = rotor > 0 ? LoadInertia(axis, clutch, gearRatioIntern * gearRatioExtern, gear?.MomentOfInertiaMotor ?? 0, axisLength, weight, connectionShaft) / rotor : 0;
            return InertiaRatio;
        }

        public double GetTorqueFeedForewardFactor(IController controller, IMotor motor, IClutch clutch, IAxis axis, double axisLength, double gearRatioIntern,
            double gearRatioExtern, double weight, AxisSetup axisSetup, IMountingKit connectionShaft, double? connectionShaftLength, IGear gear)
        {
            var inertia = (motor?.RotorMomentOfInertia ?? 0) + LoadInertia(axis, clutch, gearRatioIntern * gearRatioExtern, gear?.MomentOfInertiaMotor ?? 0, axisLength, weight, connectionShaft);
            var torqueConstant = motor?.TorqueConstant ?? 0;
            TorqueFeedForwardFactor = torqueConstant > 0 ? inertia / torqueConstant : 0;
            return TorqueFeedForwardFactor;
        }

        /// <summary>The same factor for a drive train without mounting kit or gear data (the CMMX/CMMO defaults managers).</summary>
        public double GetTorqueFeedForewardFactor(IController controller, IMotor motor, IClutch clutch, IAxis axis, double axisLength, double gearRatioIntern,
            double gearRatioExtern, double weight)
        {
            return GetTorqueFeedForewardFactor(controller, motor, clutch, axis, axisLength, gearRatioIntern, gearRatioExtern, weight, default, null, null, null);
        }

        #endregion

        #region simulation

        /// <summary>Current and velocity loop of the motor alone (no load on the shaft).</summary>
        public IClosedLoopData SimulateOpenShaft(IController controller, IMotor motor, double filterTime, double motorCableLength = 0,
            double motorCableCrossSection = 0, double motorCableSpecificResistance = 0)
        {
            return Calculate(controller, motor, motor?.RotorMomentOfInertia ?? 0, filterTime, 50, true,
                CableResistance(motorCableLength, motorCableCrossSection, motorCableSpecificResistance), null);
        }

        public IClosedLoopData SimulateWithOpenShaft(IController controller, IMotor motor, double gearRatioIntern, double gearRatioExtern, double weight,
            double filterTime, bool optimize, Contracts.OperatingMode operatingMode, double motorCableLength, double motorCableCrossSection, double motorCableSpecificResistance)
        {
            return SimulateOpenShaft(controller, motor, filterTime, motorCableLength, motorCableCrossSection, motorCableSpecificResistance);
        }

        /// <summary>The motor alone, as the CMMX/CMMO defaults managers ask for it (operating mode and orientation don't change the loops).</summary>
        public IClosedLoopData SimulateWithOpenShaft(IController controller, IMotor motor, double gearRatioIntern, double gearRatioExtern, double weight,
            double filterTime, bool optimize, OperatingMode operatingMode, Orientation orientation, double motorCableLength = 0,
            double motorCableCrossSection = 0, double motorCableSpecificResistance = 0)
        {
            return SimulateOpenShaft(controller, motor, filterTime, motorCableLength, motorCableCrossSection, motorCableSpecificResistance);
        }

        /// <summary>The drive train with its load; percent (0..100, 50 the neutral point) scales the velocity loop from soft to stiff.</summary>
        public IClosedLoopData SimulateClosedLoop(IController controller, IMotor motor, IAxis axis, IClutch clutch, IGear gear1, IGear gear2, IGear gear3,
            double workingStroke, double weight, double filterTime, int percent, AxisSetup axisSetup, IMountingKit connectionShaft, double? connectionShaftLength,
            bool calculateFrequency, ICustomAbtrieb customAbtrieb, double motorCableLength, double motorCableCrossSection, double motorCableSpecificResistance)
        {
            var inertia = GetTotalInertia(controller, motor, axis, clutch, gear1, gear2, gear3, workingStroke, weight, axisSetup, connectionShaft, connectionShaftLength);
            return Calculate(controller, motor, inertia, filterTime, percent, calculateFrequency,
                CableResistance(motorCableLength, motorCableCrossSection, motorCableSpecificResistance), customAbtrieb);
        }

        public IClosedLoopData Simulate(IController controller, IMotor motor, IAxis axis, IClutch clutch, double axisLength, double gearRatioIntern,
            double gearRatioExtern, double weight, double filterTime, bool optimize, int percent, Contracts.OperatingMode mode, AxisSetup axisSetup,
            IMountingKit connectionShaft, double? connectionShaftLength, IGear gear, bool calculateFrequency, ICustomAbtrieb customAbtrieb,
            double motorCableLength, double motorCableCrossSection, double motorCableSpecificResistance)
        {
            var inertia = (motor?.RotorMomentOfInertia ?? 0) + LoadInertia(axis, clutch, gearRatioIntern * gearRatioExtern, gear?.MomentOfInertiaMotor ?? 0, axisLength, weight, connectionShaft);
            return Calculate(controller, motor, inertia, filterTime, percent, calculateFrequency,
                CableResistance(motorCableLength, motorCableCrossSection, motorCableSpecificResistance), customAbtrieb);
        }

        /// <summary>The same with the plug-ins' operating modes (nominal, idealized, ...), which change nothing in this calculation.</summary>
        public IClosedLoopData Simulate(IController controller, IMotor motor, IAxis axis, IClutch clutch, double axisLength, double gearRatioIntern,
            double gearRatioExtern, double weight, double filterTime, bool optimize, int percent, OperatingMode mode, AxisSetup axisSetup,
            IMountingKit connectionShaft, double? connectionShaftLength, IGear gear, bool calculateFrequency, ICustomAbtrieb customAbtrieb,
            double motorCableLength, double motorCableCrossSection, double motorCableSpecificResistance)
        {
            return Simulate(controller, motor, axis, clutch, axisLength, gearRatioIntern, gearRatioExtern, weight, filterTime, optimize, percent,
                Contracts.OperatingMode.Controlled, axisSetup, connectionShaft, connectionShaftLength, gear, calculateFrequency, customAbtrieb,
                motorCableLength, motorCableCrossSection, motorCableSpecificResistance);
        }

        /// <summary>The position-loop gain (1/s) the closed loop allows, limited by the bus cycle time when one is given.</summary>
        public double? GetPositionControl(IController controller, IMotor motor, IAxis axis, IClutch clutch, IGear gear1, IGear gear2, IGear gear3,
            double workingStroke, double weight, double filterTime, int percent, AxisSetup axisSetup, IMountingKit connectionShaft, double? connectionShaftLength,
            bool calculateFrequency, ICustomAbtrieb customAbtrieb, double motorCableLength, double motorCableCrossSection, double motorCableSpecificResistance,
            double busCycleTime)
        {
            var data = SimulateClosedLoop(controller, motor, axis, clutch, gear1, gear2, gear3, workingStroke, weight, filterTime, percent, axisSetup,
                connectionShaft, connectionShaftLength, false, customAbtrieb, motorCableLength, motorCableCrossSection, motorCableSpecificResistance);
            if (!data.Valid)
            {
                return null;
            }

            var gain = data.PositionControlGain;
            return busCycleTime > 0 ? Math.Min(gain, 1.0 / (4.0 * busCycleTime)) : gain;
        }

        #endregion

        private ClosedLoopData Calculate(IController controller, IMotor motor, double inertia, double filterTime, int percent, bool calculateFrequency,
            double cableResistance, ICustomAbtrieb customAbtrieb)
        {
            var inductance = motor?.MotorInductor ?? 0;
            var resistance = (motor?.MotorResistor ?? 0) + cableResistance + (controller?.InternalResistance ?? 0);
            var torqueConstant = motor?.TorqueConstant ?? 0;
            var currentSampling = Positive(controller?.SamplingTimeCurrent, 62.5e-6);
            var velocitySampling = Positive(controller?.SamplingTimeVelocity, 125e-6);
            if (customAbtrieb != null)
            {
                inertia *= 1.0 + Math.Max(0, customAbtrieb.FI);
            }

            if (inductance <= 0 || resistance <= 0 || torqueConstant <= 0 || inertia <= 0)
            {
                return new ClosedLoopData();
            }

            // Current loop: the PI zero cancels the electrical time constant, the crossover sits at half the sampling rate.
            var smallTimeConstant = currentSampling + Positive(controller?.DeadTimeControlLoop, 0);
            var currentGain = inductance / (2.0 * smallTimeConstant);
            var currentTime = inductance / resistance;

            // Velocity loop: symmetric optimum on the current loop's equivalent time constant and the actual value filter.
            var velocitySmall = 2.0 * smallTimeConstant + velocitySampling + Math.Max(0, filterTime);
            var scale = Math.Pow(2.0, (Math.Max(0, Math.Min(100, percent)) - 50) / 50.0);
            var speedGain = scale * inertia / (2.0 * torqueConstant * velocitySmall);
            var speedTime = 4.0 * velocitySmall / scale;
            var positionGain = 1.0 / (4.0 * velocitySmall / scale);

            // The time constants are given in milliseconds (the filter time comes in seconds), as the plug-ins store them.
            var data = new ClosedLoopData
            {
                CurrentControlGain = currentGain,
                CurrentControlTime = currentTime * 1000.0,
                SpeedControlGain = speedGain,
                SpeedControlTime = speedTime * 1000.0,
                SpeedControlFilter = Math.Max(0, filterTime) * 1000.0,
                PositionControlGain = positionGain,
                PositionControlCorrectionVelocity = 0,
                PositionControlDeadRange = 0,
                TotalSystemInertia = inertia,
                InertiaRatio = (motor?.RotorMomentOfInertia ?? 0) > 0 ? (inertia - motor.RotorMomentOfInertia.Value) / motor.RotorMomentOfInertia.Value : 0,
                Valid = new[] { currentGain, currentTime, speedGain, speedTime, positionGain }.All(v => v > 0 && !double.IsInfinity(v) && !double.IsNaN(v))
            };

            if (calculateFrequency && data.Valid)
            {
                FillFrequencyResponse(data, speedGain, speedTime, torqueConstant, inertia, velocitySmall);
            }

            OmegaFreq = data.OmegaFreq;
            BetragFreq = data.BetragFreq;
            BetragNomFreq = data.BetragNomFreq;
            PhaseFreq = data.PhaseFreq;
            return data;
        }

        /// <summary>Closed velocity loop (magnitude in dB, phase in degrees) and the open loop's magnitude over a logarithmic frequency range.</summary>
        private static void FillFrequencyResponse(ClosedLoopData data, double gain, double resetTime, double torqueConstant, double inertia, double smallTimeConstant)
        {
            var omega = new double[FrequencyPoints];
            var closedMagnitude = new double[FrequencyPoints];
            var openMagnitude = new double[FrequencyPoints];
            var phase = new double[FrequencyPoints];
            for (var i = 0; i < FrequencyPoints; i++)
            {
                omega[i] = Math.Pow(10, 0 + 5.0 * i / (FrequencyPoints - 1));
                var s = new Complex(0, omega[i]);
                var open = gain * (1 + 1 / (s * resetTime)) * torqueConstant / (inertia * s) / (1 + s * smallTimeConstant);
                var closed = open / (1 + open);
                closedMagnitude[i] = 20 * Math.Log10(closed.Magnitude);
                openMagnitude[i] = 20 * Math.Log10(open.Magnitude);
                phase[i] = closed.Phase * 180 / Math.PI;
            }

            data.OmegaFreq = omega;
            data.BetragFreq = closedMagnitude;
            data.BetragNomFreq = openMagnitude;
            data.PhaseFreq = phase;
        }

        private static double LoadInertia(IAxis axis, IClutch clutch, IGear[] gears, double workingStroke, double weight, IMountingKit connectionShaft)
        {
            var ratio = gears.Where(g => g != null && g.Ratio > 0).Aggregate(1.0, (r, g) => r * g.Ratio);
            var gearInertia = gears.Where(g => g != null).Sum(g => g.MomentOfInertiaMotor ?? 0);
            return LoadInertia(axis, clutch, ratio, gearInertia, workingStroke, weight, connectionShaft);
        }

        /// <summary>Clutch and gear inertia on the motor side plus the axis and its load, reflected through the ratio.</summary>
        private static double LoadInertia(IAxis axis, IClutch clutch, double ratio, double gearInertia, double workingStroke, double weight, IMountingKit connectionShaft)
        {
            ratio = ratio > 0 ? ratio : 1.0;
            var axisInertia = (axis?.MomentOfInertiaActuator ?? 0) + (axis?.MomentOfInertiaSpindle ?? 0) + (axis?.StrokeDependingInertia ?? 0) * Math.Max(0, workingStroke);
            var mass = Math.Max(0, weight) + (axis?.MassGuidance ?? 0);
            double loadInertia;
            if (axis?.IsLinear == true && axis.FeedConstant > 0)
            {
                var radius = axis.FeedConstant.Value / 1000.0 / (2 * Math.PI);
                loadInertia = mass * radius * radius;
            }
            else
            {
                var radius = (axis?.EffectiveDiameter ?? 0) / 2000.0;
                loadInertia = mass * radius * radius;
            }

            var shaftInertia = connectionShaft?.Clutch?.MomentOfInertia ?? 0;
            return (clutch?.MomentOfInertia ?? 0) + gearInertia + shaftInertia + (axisInertia + loadInertia) / (ratio * ratio);
        }

        private static double CableResistance(double length, double crossSection, double specificResistance)
        {
            return length > 0 && crossSection > 0 && specificResistance > 0 ? 2 * specificResistance * length / crossSection : 0;
        }

        private static double Positive(double? value, double fallback) => value.HasValue && value.Value > 0 ? value.Value : fallback;
    }

    /// <summary>The controller settings and frequency response of one simulation.</summary>
    public class ClosedLoopData : IClosedLoopData
    {
        public double[] BetragFreq { get; set; } = new double[0];

        public double[] BetragNomFreq { get; set; } = new double[0];

        public double CurrentControlGain { get; set; }

        public double CurrentControlTime { get; set; }

        public double[] OmegaFreq { get; set; } = new double[0];

        public double[] PhaseFreq { get; set; } = new double[0];

        public double PositionControlCorrectionVelocity { get; set; }

        public double PositionControlDeadRange { get; set; }

        public double PositionControlGain { get; set; }

        public double SpeedControlFilter { get; set; }

        public double SpeedControlGain { get; set; }

        public double SpeedControlTime { get; set; }

        public bool Valid { get; set; }

        public double TotalSystemInertia { get; set; }

        public double InertiaRatio { get; set; }
    }
}
