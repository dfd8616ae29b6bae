/*
 * Exception type thrown by firmware list operations, for example when CreateCopy gets a null item
 * or SaveBinary finds a null item list. It follows the usual four-constructor exception pattern.
 */
using System;
using System.Runtime.Serialization;

namespace Zallevia.Firmware.Base
{
	[Serializable]
	public class FirmwareListException : Exception
	{
		public FirmwareListException() : base("FirmwareList exception")
		{
		}

		public FirmwareListException(string message) : base(message)
		{
		}

		public FirmwareListException(string message, Exception innerException) : base(message, innerException)
		{
		}

		protected FirmwareListException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
