#region Using

using System;
using System.Threading.Tasks;

#endregion

namespace Zallevia.Tool.Contract
{
	/// <summary>
	/// Logger provided by the host.
	/// Should not be implemented by tools!
	/// </summary>
	public interface ILogger
	{
		#region Properties

		/// <summary>
		/// Indicates if logging priority 'debug' is enabled.
		/// </summary>
		bool IsDebugEnabled { get; }

		/// <summary>
		/// Indicates if logging priority 'info' is enabled.
		/// </summary>
		bool IsInfoEnabled { get; }

		/// <summary>
		/// Indicates if logging priority 'warn' is enabled.
		/// </summary>
		bool IsWarnEnabled { get; }

		/// <summary>
		/// Indicates if logging priority 'error' is enabled.
		/// </summary>
		bool IsErrorEnabled { get; }

		/// <summary>
		/// Indicates if logging priority 'fatal' is enabled.
		/// </summary>
		bool IsFatalEnabled { get; }

		#endregion

		#region Methods

		/// <summary>
		/// Log a message object with the <see cref="Debug"/> level including a stack trace..
		/// </summary>
		/// <param name="message"> The debug message to log. This paramter may be null.</param>
		Task DebugAsync(string message);

		/// <summary>
		/// Log a message object with the <see cref="Debug"/> level including a stack trace..
		/// </summary>
		/// <param name="message"> The debug message to log. This paramter may be null.</param>
		/// <param name="exception"></param>
		Task DebugAsync(string message, Exception exception);

		/// <summary>
		/// Log a message object with the <see cref="Info"/> level including a stack trace..
		/// </summary>
		/// <param name="message"> The info message to log. This parameter may be null.</param>
		Task InfoAsync(string message);

		/// <summary>
		/// Log a message object with the <see cref="Info"/> level including a stack trace..
		/// </summary>
		/// <param name="message"> The info message to log. This parameter may be null.</param>
		/// <param name="exception"></param>
		Task InfoAsync(string message, Exception exception);


		/// <summary>
		/// Log a message object with the <see cref="Warn"/> level including a stack trace..
		/// </summary>
		/// <param name="message"> The info message to log. This parameter may be null.</param>
		Task WarnAsync(string message);

		/// <summary>
		/// Log a message object with the <see cref="Warn"/> level including a stack trace..
		/// </summary>
		/// <param name="message"> The info message to log. This parameter may be null.</param>
		/// <param name="exception"></param>
		Task WarnAsync(string message, Exception exception);

		/// <summary>
		/// Log a message object with the <see cref="Error"/> level including a stack trace..
		/// </summary>
		/// <param name="message"> The info message to log. This parameter may be null.</param>
		Task ErrorAsync(string message);

		/// <summary>
		/// Log a message object with the <see cref="Error"/> level including a stack trace..
		/// </summary>
		/// <param name="message"> The info message to log. This parameter may be null.</param>
		/// <param name="exception"></param>
		Task ErrorAsync(string message, Exception exception);

		/// <summary>
		/// Log a message object with the <see cref="Fatal"/> level including a stack trace..
		/// </summary>
		/// <param name="message"> The info message to log. This parameter may be null.</param>
		Task FatalAsync(string message);

		/// <summary>
		/// Log a message object with the <see cref="Fatal"/> level including a stack trace..
		/// </summary>
		/// <param name="message"> The info message to log. This parameter may be null.</param>
		/// <param name="exception"></param>
		Task FatalAsync(string message, Exception exception);

		#endregion
	}
}
