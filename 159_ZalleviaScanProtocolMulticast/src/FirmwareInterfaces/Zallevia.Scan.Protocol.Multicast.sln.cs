using System;

namespace Zallevia.Scan.Protocol.Multicast.FirmwareInterfaces
{
	/// <summary>
	/// An Interface to encapsulate a firmware item(ZIP-File).
	/// </summary>
	public interface IFirmwareItem : IDisposable
	{
		/// <summary>
		/// The date when the Firmware was released.
		/// </summary>
		DateTime ReleaseDate{get;set;}
		/// <summary>
		/// Short description text about this release.
		/// </summary>
		string ReleaseInfo{get;set;}
		/// <summary>
		/// The release version of this firmware item.
		/// </summary>
		Version ReleaseVersion{get;set;}
		/// <summary>
		/// Short description about this firmware release.
		/// (max. 32 chars)
		/// </summary>
		string ShortInfoTextEN{get;set;}
		/// <summary>
		/// Longer description about this firmware release.
		/// (max. 128 chars)
		/// </summary>
		string LongInfoTextEN{get;set;}

		/// <summary>
		/// Short description about this firmware release.
		/// (max. 32 chars)
		/// </summary>
		string ShortInfoTextDE{get;set;}
		/// <summary>
		/// Longer description about this firmware release.
		/// (max. 128 chars)
		/// </summary>
		string LongInfoTextDE{get;set;}

		/// <summary>
		/// An array of the supported hardware versions by the device (CMX-P Controller for example)
		/// </summary>
		uint[] SupportedHardwareVersions{get;set;}
		/// <summary>
		/// An array of the supported hardware versions-Types by the device (CMX-P Controller for example)
		/// </summary>
		string[] SupportedHardwareTypeVersions{get;set;}
		/// <summary>
		/// An array of the supported software-ids by the device (CMX-P Controller for example)
		/// </summary>
		int[] SupportedSoftwareIDs{get;set;}
		/// <summary>
		/// An array of the supported unique-ids by the device (CMX-P Controller for example)
		/// </summary>
		long[] SupportedUniqueIDs{get;set;}
		/// <summary>
		/// Flag, which sets if the S³ - Supervisor checks for a supported hardware version (CMX-P) while downloader starts.
		/// </summary>
		bool HardwareVersionCheckOnDownload{get;set;}

		/// <summary>
		/// Add's a new block to the current firmware item
		/// </summary>
		/// <param name="flashblock"></param>
		void Add(IFlashBlock flashblock);
	}
}
