namespace Zallevia.Tool.Drives.Interfaces.Logic
{
	using Configuration;

	public interface ICmmtClosedLoopData
	{
		#region Public Properties

		/// <summary>
		/// Current controller gains and time constant.
		/// </summary>
		float CurrentKPD { get; }

		float CurrentKPQ { get; }

		float CurrentKID { get; }

		float CurrentKIQ { get; }

		float CurrentTime { get; }

		/// <summary>
		/// Velocity controller gain.
		/// </summary>
		float VelocityKP { get; }

		/// <summary>
		/// Velocity control integral factor.
		/// </summary>
		float VelocityKI { get; }

		/// <summary>
		/// Filter time applied to the actual velocity.
		/// </summary>
		float VelocityActualFilterTime { get; }

		/// <summary>
		/// Gain of the position controller.
		/// </summary>
		float PositionGain { get; }

		/// <summary>
		/// All closed loop computations are based on this delay.
		/// </summary>
		long DeadTime { get; }

		/// <summary>
		/// [db] Open loop, period path gain according to ISO 9000
		/// </summary>
		double[] BetragFreq { get; }

		/// <summary>
		/// [db] Closed loop, period path gain according to ISO 9000.
		/// </summary>
		double[] BetragNomFreq { get; }

		/// <summary>
		/// [radian/s] Frequency.
		/// </summary>
		double[] OmegaFreq { get; }

		/// <summary>
		/// [°] Open loop, Nyquist plot.
		/// </summary>
		double[] PhaseFreq { get; }

		/// <summary>
		/// Check this before using the values above.
		/// </summary>
		bool Valid { get; }

		/// <summary>
		/// Inertia values used by the tuning.
		/// </summary>
		double TotalSystemInertia { get; }

		double InertiaRatio { get; }

		/// <summary>
		/// Settable, so a simulation can attach its result later.
		/// </summary>
		SimulationResult SimulationResult { get; set; }

		#endregion Public Properties
	}
}
