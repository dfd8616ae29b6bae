/*
 * Exception type for FirmwareItem errors; its constructors pass the message and inner exception on
 * to Exception, fall back to a fixed message, and support binary serialization.
 */
using System;
using System.Runtime.Serialization;

namespace Zallevia.Firmware.Base
{
	[Serializable]
	public class FirmwareItemException : Exception
	{
		public FirmwareItemException() : base("FirmwareItem exception")
		{
		}

		public FirmwareItemException(string message) : base(message)
		{
		}

		public FirmwareItemException(string message, Exception innerException) : base(message, innerException)
		{
		}

		protected FirmwareItemException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
