using System;

namespace Zallevia.Scan.Protocol.Multicast.FirmwareInterfaces
{
	/// <summary>
	/// An Interface to load and save firmware lists.
	/// </summary>
	public interface IFirmwareLoader : IDisposable
	{
		/// <summary>
		/// Load's a FirmwareItem into a FirmwareItemList
		/// </summary>
		/// <param name="path"></param>
		/// <returns></returns>
		IFirmwareList Load(string path);

		/// <summary>
		/// Saves a FirmwareItemList to a given path
		/// </summary>
		/// <param name="firmwareList"></param>
		/// <param name="path"></param>
		void Save(IFirmwareList firmwareList, string path);
	}
}
