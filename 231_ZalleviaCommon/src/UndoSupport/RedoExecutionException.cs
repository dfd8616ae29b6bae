using System;

namespace Zallevia.Common.UndoSupport
{
    /// <summary>
    /// An Exception that is thrown from IUndoable.Redo to indicate that a problem occured during redo execution.
    /// </summary>

    public class RedoExecutionException : Exception
	{
		private Exception	innerException	= null;

		public RedoExecutionException(string message, Exception cause) : base(message)
		{ innerException = cause;
		}

		public override string Message
		{	get
			{
				// Only the direct cause's message is appended, so a deeper chain shows just one
				// level.
				return innerException == null ? base.Message : base.Message + "\nCaused By: " + innerException.Message;
			}
		}

		public override string StackTrace
		{	get
			{	return innerException == null ? base.StackTrace : base.StackTrace + "\n" + innerException.StackTrace;
			}
		}

		public override string ToString()
		{
			return Message;
		}

		/// <summary>
		/// This hides rather than overrides Exception.InnerException, which stays null because the
		/// cause is never passed to the base constructor. Code holding an Exception reference sees
		/// null here.
		/// </summary>
		public Exception InnerException
		{	get 
			{	return innerException;
			}
		}
	}
}
