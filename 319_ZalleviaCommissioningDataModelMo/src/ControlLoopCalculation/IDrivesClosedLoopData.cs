namespace Zallevia.Commissioning.DataModel.Modules.Drives.Interfaces.ControlLoopCalculation
{
    public interface IDrivesClosedLoopData
    {
        /// <summary>
        /// Gets the current kp d.
        /// </summary>
        float CurrentKPD { get; }

        /// <summary>
        /// Gets the current kp q.
        /// </summary>
        float CurrentKPQ { get; }

        /// <summary>
        /// Gets the current ki d.
        /// </summary>
        float CurrentKID { get; }

        /// <summary>
        /// Gets the current kiQ.
        /// </summary>
        float CurrentKIQ { get; }

        /// <summary>
        /// Gets the time. Represents the closed loop setting  
        /// </summary>
        float CurrentTime { get; }

        /// <summary>
        /// Gets the velocity kp.
        /// </summary>
        float VelocityKP { get; }

        /// <summary>
        /// Gets the velocity ki.
        /// </summary>
        float VelocityKI { get; }

        /// <summary>
        /// Gets the VelocityFilterTime.
        /// </summary>
        float VelocityActualFilterTime { get; }

        /// <summary>
        /// Gets the position gain.
        /// </summary>
        float PositionGain { get; }

        /// <summary>
        /// Gets the dead time.
        /// </summary>
        long DeadTime { get; }

        /// <summary>
        /// Gets the absolute value frequentieslike JKRA. JKMA
        /// </summary>
        double[] AbsoluteValueFreq { get; }

        /// <summary>
        /// Gets the absolute value frequentieslike JKRA. JKMA
        /// </summary>
        double[] AbsoluteValueNomFreq { get; }

        /// <summary>
        /// Gets the omega freq.
        /// </summary>
        double[] OmegaFreq { get; }

        /// <summary>
        /// Gets the phase freq.
        /// </summary>
        double[] PhaseFreq { get; }

        /// <summary>
        /// Gets a value indicating whether the closed loop data ist valid
        /// </summary>
        bool Valid { get; }

        /// <summary>
        /// Gets the total system inertia.
        /// </summary>        
        double TotalSystemInertia { get; }

        /// <summary>
        /// Gets the inertia ratio.
        /// </summary>
        double InertiaRatio { get; }
    }
}
