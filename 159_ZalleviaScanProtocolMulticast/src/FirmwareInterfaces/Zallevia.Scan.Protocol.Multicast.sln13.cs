using System;

namespace Zallevia.Scan.Protocol.Multicast.FirmwareInterfaces
{
	/// <summary>
	/// An Interface to encapsulate a flash-block.
	/// </summary>
	public interface IFlashBlock
	{
		/// <summary>
		/// Remark upon the downloadblock.
		/// (max. 80 character).
		/// </summary>
		string Remark{get;set;}

		/// <summary>
		/// Creation time of the block
		/// </summary>
		DateTime DateTimeOfImport {get;set;}
		/// <summary>
		/// System.Version object of the File.
		/// </summary>
		Version VersionOfImport {get;set;}
		/// <summary>
		/// File-Name of the block.
		/// </summary>
		string Name{get;set;}
		/// <summary>
		/// Start-Address in flash for */.elf - Downloading.
		/// </summary>
		/// <value>The flash block_ start address.</value>
		uint FlashBlock_StartAddress {get;set;}
		/// <summary>
		/// BlockLength of flash for */.elf - Downloading.
		/// </summary>
		uint FlashBlock_Length{get;set;}

		/// <summary>
		/// Block Length of input-data.
		/// </summary>
		uint DataLength{get;}

		/// <summary>
		/// Start Address for direct write in memory.
		/// </summary>
		uint RAMStartAddress {get;set;}

		/// <summary>
		/// Data does not include flashblock copy arguments 
		/// </summary>
		byte[] Data{get;set;}

		/// <summary>
		/// This flag sets the block to use the current device data (uploaded data from device in EtherNet/IP) or not.
		/// </summary>
		bool UseCurrentDeviceDataForCopy{get;set;}

		/// <summary>
		/// If the flag UseCurrentDeviceDataForCopy is set, the device name is returned.
		/// </summary>
		string CurrentDeviceName{get;set;}

		/// <summary>
		/// If the flag UseCurrentDeviceDataForCopy the device data (uploaded data from device in EtherNet/IP) is returned.
		/// </summary>
		byte[] CurrentDeviceData{get;}

		/// <summary>
		/// Returns an list of flash-block copy arguments.
		/// </summary>
		System.Collections.ArrayList FlashBlockCopyArguments{get;}
	}
}
