using System;

namespace Zallevia.Common.UndoSupport
{
	/// <summary>
	/// An Exception that is thrown from IUndoable.Undo to indicate that a problem occured during undo execution.
	/// </summary>
	public class UndoExecutionException : Exception
	{
		private Exception innerException = null;

		/// <summary>
		/// The cause is kept only in this class's own field; a null cause makes Message and
		/// StackTrace fall back to the base values.
		/// </summary>
		public UndoExecutionException(string message, Exception cause) : base(message)
		{ innerException = cause;
		}

		public override string Message
		{	get
			{	return innerException == null ? base.Message : base.Message + "\nCaused By: " + innerException.Message;
			}
		}

		public override string StackTrace
		{	get
			{	return innerException == null ? base.StackTrace : base.StackTrace + "\n" + innerException.StackTrace;
			}
		}

		/// <summary>
		/// Returns just Message, so the type name and stack trace are left out of the text.
		/// </summary>
		public override string ToString()
		{
			return Message;
		}

		public Exception InnerException
		{	get 
			{	return innerException;
			}
		}
	}
}
