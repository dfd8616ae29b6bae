/*
 * One firmware release: date, version, English and German short and long texts, the hardware,
 * software and unique IDs it supports, and the flash blocks added to it.
 */
using System;

namespace Zallevia.FirmwareInterfaces
{
	public interface IFirmwareItem : IDisposable
	{
		DateTime ReleaseDate { get; set; }

		string ReleaseInfo { get; set; }

		Version ReleaseVersion { get; set; }

		/// <summary>
		/// Each text comes as a settable plain form and a read-only formatted form.
		/// </summary>
		string FormattedShortInfoTextEN
		{
			get;
		}

		string ShortInfoTextEN { get; set; }

		string FormattedLongInfoTextEN
		{
			get;
		}

		string LongInfoTextEN { get; set; }

		string FormattedShortInfoTextDE
		{
			get;
		}

		string ShortInfoTextDE { get; set; }

		string FormattedLongInfoTextDE
		{
			get;
		}

		string LongInfoTextDE { get; set; }

		uint[] SupportedHardwareVersions { get; set; }

		string[] SupportedHardwareTypeVersions { get; set; }

		int[] SupportedSoftwareIDs { get; set; }

		long[] SupportedUniqueIDs { get; set; }

		bool HardwareVersionCheckOnDownload { get; set; }

		void Add(IFlashBlock flashblock);
	}
}
