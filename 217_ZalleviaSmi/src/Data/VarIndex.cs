/*
 * Names fixed integer indices for variables, and each member casts directly to its int value.
 */
namespace Zallevia.Smi.Data
{
	public enum VarIndex : int
	{
		SystemCommand = 2,

		// Variables
		BlobId = 49,
		BlobCh = 50,
		/// <summary>
		/// From here to ConfigStatus the values run consecutively, from 0x4000 to 0x400a.
		/// </summary>
		ModuleInfo = 0x4000,
		Topology = 0x4001,
		MasterInfo = 0x4002,
		PortConfig = 0x4003,
		PortStatus = 0x4004,
		Inputs = 0x4005,
		Outputs = 0x4006,
		InOuts = 0x4007,
		PortPower = 0x4008,
		DsContent = 0x4009,
		ConfigStatus = 0x400a,
		FirmwarePassword = 0x43bd,
		BootmodeStatus = 0x43bf,
	}
}
