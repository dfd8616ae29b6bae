/*
 * Exception type for FirmwareCommunicator failures, with the usual four constructors: the
 * parameterless one supplies a fixed default message, and the protected one restores an instance
 * during binary serialization.
 */
using System;
using System.Runtime.Serialization;
using Zallevia.Data;
using Zallevia.FirmwareInterfaces;

namespace Zallevia.Firmware.Base
{
	[Serializable]
	public class FirmwareCommunicatorException : Exception
	{
		public FirmwareCommunicatorException() : base("FirmwareCommunicator exception")
		{
		}

		public FirmwareCommunicatorException(string message) : base(message)
		{
		}

		public FirmwareCommunicatorException(string message, Exception innerException) : base(message, innerException)
		{
		}

		protected FirmwareCommunicatorException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
