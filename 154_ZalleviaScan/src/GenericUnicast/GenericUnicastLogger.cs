/*
 * Formats GenericUnicast diagnostics into one tab-separated line. It hands that line, with any
 * exception, to a MessageHandler that the static constructor creates once with debug console
 * output off.
 */
using Zallevia.Data;
using System;
using System.Text;

namespace Zallevia.Scan.GenericUnicast
{
	public static class GenericUnicastLogger
	{
		private static readonly MessageHandler MessageHandler;

		static GenericUnicastLogger()
		{
			MessageHandler = new MessageHandler("GenericUnicast")
			{
				EnableDebugConsoleOutput = false
			};
		}

		public static void Log(MessageType messageType, string layer, string function, string message, Exception exception = null)
		{
			StringBuilder stringBuilder = new StringBuilder();
			// The message is padded to 50 characters so the columns line up. A null exception
			// appends nothing after the last tab.
			stringBuilder.Append('\t').Append(layer).Append('\t').Append(function).Append('\t')
				.Append(message.PadRight(50))
				.Append('\t')
				.Append((exception != null) ? exception.Message : null);
			MessageHandler.AddMessage(messageType, stringBuilder.ToString(), 0, exception);
		}
	}
}
