/*
 * Essential result that adds a settable list of strings holding information read from the device.
 */
namespace Zallevia.Tool.Drives.Interfaces.Communication
{
	using System.Collections.Generic;

	using CommonLibBase;

	public interface IEngPInfoFromDeviceEssentialResult : IEssentialResult
	{
		#region Public Properties

		List<string> DeviceInfoList { get; set; }

		#endregion Public Properties
	}
}
