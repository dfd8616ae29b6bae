using JetBrains.Annotations;

namespace Zallevia.Engp.Contract.Services.Ap
{
	/// <summary>
	///     All AP system  states matching Module_Status.Application_status.
	///     See also "ApplicationStatus_t".
	/// </summary>
	public enum ApSystemState : ushort
	{
		/// <summary>
		///     Undefined system state - this is a default/base value and not a valid system state value.
		/// </summary>
		Undefined = 0,

		/// <summary>
		///     Indicates if an AP is in the initialization phase.
		/// </summary>
		Initialization = 1,

		/// <summary>
		///     Indicates if an AP is in the configuration phase
		/// </summary>
		Configuration = 2,

		/// <summary>
		///     Indicates if an AP has a correct configuration and its normal operation phase is active.
		/// </summary>
		Operation = 3,

		/// <summary>
		///     Indicates if an AP is in update mode.
		/// </summary>
		FirmwareUpdate = 4,

		/// <summary>
		///     Indicates if an AP invokes an emergency stop.
		/// </summary>
		Emergency = 5
	}
}
