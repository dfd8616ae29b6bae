/*
 * An exception that may carry a cause: Message and StackTrace append the cause's text after their
 * own, and ToString returns the combined message.
 */
using System;

namespace Zallevia.Common.UndoSupport
{
	public class UndoRedoManagerException : Exception
	{
		private Exception innerException = null;

		public UndoRedoManagerException(string msg) : base(msg)
		{}

		/// <summary>
		/// Stores the cause after the one-argument constructor runs; a null cause leaves Message
		/// and StackTrace unchanged.
		/// </summary>
		public UndoRedoManagerException(string msg, Exception cause) : this(msg)
		{innerException = cause;}

		public override string Message
		{	get
			{	return innerException == null ?base.Message : base.Message + "\nCaused By: " + innerException.Message;
			}
		}

		public override string StackTrace
		{	get
			{	return innerException == null ?base.StackTrace : base.StackTrace + "\n" + innerException.StackTrace;
			}
		}

		/// <summary>
		/// The string holds no stack trace, only the message and any cause's message.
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
