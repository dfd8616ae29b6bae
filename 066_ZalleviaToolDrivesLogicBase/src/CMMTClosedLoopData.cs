using Zallevia.ClosedLoopSimulation.Contracts;
using Zallevia.Tool.Drives.Interfaces.Configuration;
using Zallevia.Tool.Drives.Interfaces.Logic;


namespace Zallevia.Tool.Drives.LogicBase
{
    /// <inheritdoc />
    public class CMMTClosedLoopData : ICmmtClosedLoopData
    {
        /// <summary>
        /// The gain of the flux-defining current controller
        /// </summary>
        public float CurrentKPD { get; }
        /// <summary>
        /// The gain of the torque-producing current controller
        /// </summary>
        public float CurrentKPQ { get; }

        /// <summary>
        /// The integral gain of the flux-defining current controller
        /// </summary>
        public float CurrentKID { get; }

        /// <summary>
        /// The integral gain of the torque-producing current controller
        /// </summary>
        public float CurrentKIQ { get; }

        /// <summary>
        /// The time constant of the current controller
        /// </summary>
        public float CurrentTime { get; }

        /// <summary>
        /// The gain of the velocity controller
        /// </summary>
        public float VelocityKP { get; }

        /// <summary>
        /// The integral gain of the velocity controller
        /// </summary>
        public float VelocityKI { get; }

        /// <summary>
        /// The filter time of the actual velocity
        /// </summary>
        public float VelocityActualFilterTime { get; }

        /// <summary>
        /// The gain of the position controller
        /// </summary>
        public float PositionGain { get; }

        /// <summary>
        /// The dead range of the position controller
        /// </summary>
        public long DeadTime { get; }

        /// <summary>
        /// Betrag Frequenzgang 
        /// </summary>
        public double[] BetragFreq { get; }

        /// <summary>
        /// Nominaler Betrag Frequenzgang
        /// </summary>
        public double[] BetragNomFreq { get; }

        /// <summary>
        /// Omega Frequenzgang
        /// </summary>
        public double[] OmegaFreq { get; }

        /// <summary>
        /// Phase Frequenzgang
        /// </summary>
        public double[] PhaseFreq { get; }

        /// <summary>
        /// Data is Valid
        /// </summary>
        public bool Valid { get; }

        /// <summary>
        /// Gesamtträgheit
        /// </summary>
        public double TotalSystemInertia { get; }

        /// <summary>
        /// Massenverhältnis
        /// </summary>
        public double InertiaRatio { get; }

        /// <summary>
        /// Simulation Result of the drive
        /// </summary>
        public SimulationResult SimulationResult { get; set; }

        /// <summary>
        /// Constructor of ClosedLoopSimulationData  
        /// </summary>
        /// <param name="closedLoopData">Pass a valid ClosedLoopData</param>
        public CMMTClosedLoopData(IClosedLoopData closedLoopData)
        {
            // With no source data every gain, time and array stays at its default (zero or null)
            // and Valid is false, so callers must check Valid before using any value.
            if (closedLoopData == null)
            {
                Valid = false;
            }
            else
            {
                // The D and Q current controllers both take the single source gain, so CurrentKPD
                // and CurrentKPQ are always equal here.
                CurrentKPD = (float)closedLoopData.CurrentControlGain;

                CurrentKPQ = (float)closedLoopData.CurrentControlGain;

                // The source time is in milliseconds and is stored in seconds, e.g. 2 ms becomes
                // 0.002.
                CurrentTime = (float)(closedLoopData.CurrentControlTime / 1000d);

                // The integral gain is the proportional gain divided by the time in seconds, e.g.
                // KP 10 and 0.002 s give KI 5000. A zero time gives infinity in floating point
                // rather than an exception.
                CurrentKID = (float)(1d / (CurrentTime / CurrentKPD));

                CurrentKIQ = (float)(1d / (CurrentTime / CurrentKPQ));

                VelocityKP = (float)closedLoopData.SpeedControlGain;

                // Same rule as the current controller, but converted from milliseconds inline,
                // e.g. gain 0.5 and 20 ms give 0.5 / 0.02 = 25.
                VelocityKI = (float)(1d / (closedLoopData.SpeedControlTime / 1000d / VelocityKP));

                // Only the filter time is cast to float before dividing, so the
                // milliseconds-to-seconds division happens in single precision.
                VelocityActualFilterTime = (float)closedLoopData.SpeedControlFilter / 1000f;

                PositionGain = (float)closedLoopData.PositionControlGain;

                // The cast to long drops any fractional part of the dead range.
                DeadTime = (long)closedLoopData.PositionControlDeadRange;

                // The frequency-response arrays are assigned by reference, so later changes to the
                // source arrays show through here.
                OmegaFreq = closedLoopData.OmegaFreq;
                BetragFreq = closedLoopData.BetragFreq;
                BetragNomFreq = closedLoopData.BetragNomFreq;
                PhaseFreq = closedLoopData.PhaseFreq;
                TotalSystemInertia = closedLoopData.TotalSystemInertia;
                Valid = closedLoopData.Valid;
                InertiaRatio = closedLoopData.InertiaRatio;
            }
        }
    }
}
