/*
 * An exception that carries an Errors value telling callers which scan-control operation failed,
 * alongside the message text. Only the public constructor sets the code. The serialization
 * constructor restores the base fields and leaves Error at its default, which is the first enum
 * member.
 */
using System;
using System.Runtime.Serialization;

namespace Zallevia.Scan
{
	public class ScanControlContainerException : Exception
	{
		#region Public enums

		public enum Errors
		{
			IPAddressSettingFailed,
			IPAddressSettingNotPossible,
			IPAddressSettingNotEnabled,
			NetWorkpropertiesDialogNotAvailable,
			DeviceCouldNotBeScanned,
			FirmwareDownloadNotSupported,
			DeviceConnectionNotPossible,
			FirmwareFileCouldNotBeLoaded,
			FirmwareDownloadError,
			SomeFileNotUpDownloaded,
			TestModeSettingFailed,
			TestModeSettingNotPossible,
			TestModeSettingNotEnabled
		}

		#endregion

		#region Constructor

		public ScanControlContainerException(Errors error, string message) : base(message)
		{
			this.Error = error;
		}

		protected ScanControlContainerException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		#endregion

		#region Properties

		private Errors error;
		public Errors Error
		{
			get { return this.error; }
			private set { this.error = value; }
		}

		#endregion
	}
}
