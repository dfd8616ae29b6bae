/*
 * One block of flash data: its target address and length, RAM start address, the bytes and import
 * metadata, plus copy arguments and optional data taken from the current device.
 */
using System;
using System.Collections;

namespace Zallevia.FirmwareInterfaces
{
    public interface IFlashBlock
	{
		string Remark { get; set; }

		DateTime DateTimeOfImport { get; set; }
		Version VersionOfImport { get; set; }
		string Name { get; set; }
		uint FlashBlock_StartAddress { get; set; }
		uint FlashBlock_Length { get; set; }
		uint DataLength
		{
			get;
		}
		uint RAMStartAddress { get; set; }
		byte[] Data { get; set; }

		bool UseCurrentDeviceDataForCopy { get; set; }

		string CurrentDeviceName { get; set; }
		byte[] CurrentDeviceData
		{
			get;
		}
		ArrayList FlashBlockCopyArguments
		{
			get;
		}
	}
}
