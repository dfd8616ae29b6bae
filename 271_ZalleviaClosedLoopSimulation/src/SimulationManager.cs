// Written for this build from its callers (the CMMX and CMMO plug-ins' defaults and data managers create it and read
// the inertia ratio and the controller settings it returns): the closed-loop simulation engine is not in the checkout.
// This is a plain stand-in for it: it reduces motor, clutch, axis and load to inertias (the same reduction as the
// drives base's simulation: rotor inertia in kg cm², clutch inertia in kg mm², a linear load through the feed constant)
// and sets the controllers by the usual rules (current loop: technical optimum, speed loop: symmetric optimum, position
// loop: a quarter of the speed loop's bandwidth). It computes no Bode plot.
using System;
using Zallevia.ClosedLoopSimulation.Contracts;

namespace Zallevia.ClosedLoopSimulation
{
    /// <summary>Simulates the closed loops of a drive configuration and proposes controller settings.</summary>
    public class SimulationManager
    {
        /// <summary>The load's inertia over the motor's, as found by the last call.</summary>
        public double InertiaRatio { get; private set; }

        /// <summary>The torque feed-forward factor of the last call.</summary>
        public double TorqueFeedForwardFactor { get; private set; }

        /// <summary>Closed loops with the load; the controllers are set for the total inertia.</summary>
        public IClosedLoopData Simulate(IController controller, IMotor motor, IAxis axis, IClutch clutch, double axisLength,
            double gearRatioIntern, double gearRatioExtern, double weight, double filterTime, bool optimize, int percent,
            OperatingMode operatingMode, AxisSetup axisSetup, IMountingKit connectionShaft, double? connectionShaftLength,
            IGear gear, bool calculateFrequency, ICustomAbtrieb customAbtrieb, double motorCableLength,
            double motorCableCrossSection, double motorCableSpecificResistance)
        {
            double loadInertia = LoadInertia(motor, axis, clutch, gearRatioIntern, gearRatioExtern, weight);
            return Tune(controller, motor, loadInertia, filterTime, motorCableLength, motorCableCrossSection, motorCableSpecificResistance);
        }

        /// <summary>Closed loops with an open shaft (the motor alone).</summary>
        public IClosedLoopData SimulateWithOpenShaft(IController controller, IMotor motor, double gearRatioIntern, double gearRatioExtern,
            double weight, double filterTime, bool optimize, OperatingMode operatingMode, Orientation orientation,
            double motorCableLength = 0, double motorCableCrossSection = 0, double motorCableSpecificResistance = 0)
        {
            InertiaRatio = 0;
            return Tune(controller, motor, 0, filterTime, motorCableLength, motorCableCrossSection, motorCableSpecificResistance);
        }

        /// <summary>The ratio of torque to speed set point; sets InertiaRatio too.</summary>
        public double GetTorqueFeedForewardFactor(IController controller, IMotor motor, IClutch clutch, IAxis axis, double axisLength,
            double gearRatioIntern, double gearRatioExtern, double weight)
        {
            double motorInertia = MotorInertia(motor);
            double loadInertia = LoadInertia(motor, axis, clutch, gearRatioIntern, gearRatioExtern, weight);
            InertiaRatio = motorInertia > 0 ? loadInertia / motorInertia : 0;
            double torqueConstant = motor != null ? motor.TorqueConstant.GetValueOrDefault() : 0;
            TorqueFeedForwardFactor = torqueConstant > 0 ? 0.175 * (motorInertia + loadInertia) / torqueConstant : 0;
            return TorqueFeedForwardFactor;
        }

        /// <summary>The rotor inertia in kg m² (the database gives kg cm²).</summary>
        private static double MotorInertia(IMotor motor)
        {
            return motor != null ? motor.RotorMomentOfInertia.GetValueOrDefault() / 10000.0 : 0;
        }

        /// <summary>Clutch, axis and load inertia in kg m², reduced to the motor shaft through both gears.</summary>
        private static double LoadInertia(IMotor motor, IAxis axis, IClutch clutch, double gearRatioIntern, double gearRatioExtern, double weight)
        {
            double ratio = gearRatioIntern * gearRatioExtern;
            if (ratio <= 0) ratio = 1;
            double clutchInertia = clutch != null ? clutch.MomentOfInertia * 0.000001 : 0;
            double axisInertia = 0;
            if (axis != null)
            {
                axisInertia = axis.MomentOfInertiaActuator.GetValueOrDefault() * 0.000001;
                if (axis.IsLinear && axis.FeedConstant.HasValue)
                {
                    axisInertia += weight * Math.Pow(axis.FeedConstant.Value * 0.001 / (2.0 * Math.PI), 2);
                }
                else
                {
                    axisInertia += weight * 0.0001;
                }
            }
            return clutchInertia + axisInertia / (ratio * ratio);
        }

        private IClosedLoopData Tune(IController controller, IMotor motor, double loadInertia, double filterTime,
            double cableLength, double cableCrossSection, double cableSpecificResistance)
        {
            var data = new ClosedLoopData();
            if (motor == null || !motor.MotorInductor.HasValue || !motor.MotorResistor.HasValue || motor.MotorResistor.Value <= 0)
            {
                return data;
            }

            // current loop: PI with the electrical time constant (mH / Ohm = ms) as integral time, technical optimum
            double resistance = motor.MotorResistor.Value;
            if (cableLength > 0 && cableCrossSection > 0) resistance += 2 * cableLength * cableSpecificResistance / cableCrossSection;
            double inductance = motor.MotorInductor.Value * 0.001;
            double currentSampling = SamplingTime(controller != null ? controller.SamplingTimeCurrent : null, 0.0000625);
            double deadTime = controller != null && controller.DeadTimeControlLoop.HasValue ? controller.DeadTimeControlLoop.Value : 1.5 * currentSampling;
            data.CurrentControlTime = inductance / resistance * 1000.0;
            data.CurrentControlGain = Math.Round(inductance / (2.0 * deadTime) / Math.Max(resistance, 0.001) / 10.0, 3);

            // speed loop: symmetric optimum over the current loop's equivalent time constant
            double motorInertia = MotorInertia(motor);
            double torqueConstant = motor.TorqueConstant.GetValueOrDefault(1);
            double equivalent = 2.0 * deadTime + SamplingTime(controller != null ? controller.SamplingTimeVelocity : null, 0.000125) + Math.Max(filterTime, 0);
            double totalInertia = motorInertia + loadInertia;
            data.SpeedControlGain = torqueConstant > 0 && totalInertia > 0 ? Math.Round(totalInertia / (2.0 * equivalent * torqueConstant), 3) : 0;
            data.SpeedControlTime = 4.0 * equivalent * 1000.0;
            data.SpeedControlFilter = Math.Max(filterTime, 0) * 1000.0;

            // position loop: a quarter of the speed loop's bandwidth
            data.PositionControlGain = Math.Round(1.0 / (4.0 * 4.0 * equivalent) / 1000.0, 3);
            data.Valid = true;
            return data;
        }

        private static double SamplingTime(double? value, double fallback)
        {
            return value.HasValue && value.Value > 0 ? value.Value : fallback;
        }

        private class ClosedLoopData : IClosedLoopData
        {
            public double[] BetragFreq { get { return new double[0]; } }
            public double[] BetragNomFreq { get { return new double[0]; } }
            public double CurrentControlGain { get; set; }
            public double CurrentControlTime { get; set; }
            public double[] OmegaFreq { get { return new double[0]; } }
            public double[] PhaseFreq { get { return new double[0]; } }
            public double PositionControlCorrectionVelocity { get; set; }
            public double PositionControlDeadRange { get; set; }
            public double PositionControlGain { get; set; }
            public double SpeedControlFilter { get; set; }
            public double SpeedControlGain { get; set; }
            public double SpeedControlTime { get; set; }
            public bool Valid { get; set; }
        }
    }
}
