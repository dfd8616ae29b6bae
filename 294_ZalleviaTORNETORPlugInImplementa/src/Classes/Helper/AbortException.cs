/*
 * Exception that work code throws to stop a progressed action early; the worker catches it, marks
 * the run cancelled and keeps the exception as the result.
 */
using System;
using System.Runtime.Serialization;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.Helper {
	[Serializable]
	public class AbortException : Exception {
		public AbortException() {}

		public AbortException(string message) : base(message) {}

		public AbortException(string message, Exception inner) : base(message, inner) {}

		#region ISerializable Members

		protected AbortException(SerializationInfo info, StreamingContext context) : base(info, context) {}

		#endregion
	}
}
