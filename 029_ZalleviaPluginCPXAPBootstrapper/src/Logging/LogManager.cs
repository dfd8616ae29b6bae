namespace Zallevia.Plugin.CPX_AP.Bootstrapper.Logging
{
#region Usings

using log4net;
using System.ComponentModel.Composition;

using Zallevia.Common.Contract.Log;

using ILogManager = Zallevia.Common.Contract.Log.ILogManager;

#endregion

/// <summary>
///     Logger manager for e.g. log4net
/// </summary>
[Export(typeof(ILogManager))]
[PartCreationPolicy(CreationPolicy.Shared)]
public class LogManager : ILogManager
{
	/// <summary>
	/// Each call wraps a new adapter around the log4net logger of the given name.
	/// </summary>
	public ILogAdapter GetLogger(string name)
	{
		return new LogAdapter(log4net.LogManager.GetLogger(name));
	}

	/// <summary>
	///     LogAdapter for log4net
	/// </summary>
	private sealed class LogAdapter : LogAdapterBase
	{
		/// <summary>
		///     <see cref="ILog" />
		/// </summary>
		private readonly ILog _log;

		/// <summary>
		///     Construtor
		/// </summary>
		/// <param name="log"><see cref="ILog" /></param>
		public LogAdapter(ILog log)
		{
			// The logger is not null-checked, so a null value fails on the first call.
			_log = log;
		}

		/// <summary>
		///     Whether debugging is enabled or not
		/// </summary>
		public override bool IsDebugEnabled
		{
			get { return _log.IsDebugEnabled; }
		}

		/// <summary>
		///     Whether information logging is enabled or not
		/// </summary>
		public override bool IsInfoEnabled
		{
			get { return _log.IsInfoEnabled; }
		}

		/// <summary>
		///     Whether warning logging is enabled or not
		/// </summary>
		public override bool IsWarnEnabled
		{
			get { return _log.IsWarnEnabled; }
		}

		/// <summary>
		///     Whether error logging is enabled or not
		/// </summary>
		public override bool IsErrorEnabled
		{
			get { return _log.IsErrorEnabled; }
		}

		/// <summary>
		///     Whether fatal error logging is enabled or not
		/// </summary>
		public override bool IsFatalEnabled
		{
			get { return _log.IsFatalEnabled; }
		}

		/// <summary>
		///     Debug logging
		/// </summary>
		/// <param name="message">message string</param>
		public override void Debug(string message)
		{
			_log.Debug(message);
		}

		/// <summary>
		///     Debug logging
		/// </summary>
		/// <param name="message">message string</param>
		/// <param name="exception">exception instance</param>
		public override void Debug(string message, System.Exception exception)
		{
			_log.Debug(message, exception);
		}

		/// <summary>
		///     Information message logging
		/// </summary>
		/// <param name="message">message string</param>
		public override void Info(string message)
		{
			_log.Info(message);
		}

		/// <summary>
		///     Information message logging with exception
		/// </summary>
		/// <param name="message">message string</param>
		/// <param name="exception">exception instance</param>
		public override void Info(string message, System.Exception exception)
		{
			_log.Info(message, exception);
		}

		/// <summary>
		///     Warning message logging
		/// </summary>
		/// <param name="message">message string</param>
		public override void Warn(string message)
		{
			_log.Warn(message);
		}

		/// <summary>
		///     Warning message logging with exception
		/// </summary>
		/// <param name="message">message string</param>
		/// <param name="exception">exception instance</param>
		public override void Warn(string message, System.Exception exception)
		{
			_log.Warn(message, exception);
		}

		/// <summary>
		///     Error message logging
		/// </summary>
		/// <param name="message">message string</param>
		public override void Error(string message)
		{
			_log.Error(message);
		}

		/// <summary>
		///     Error message logging with exception
		/// </summary>
		/// <param name="message">message string</param>
		/// <param name="exception">exception instance</param>
		public override void Error(string message, System.Exception exception)
		{
			_log.Error(message, exception);
		}

		/// <summary>
		///     Fatal error message logging
		/// </summary>
		/// <param name="message">message string</param>
		public override void Fatal(string message)
		{
			_log.Fatal(message);
		}

		/// <summary>
		///     Fatal error message logging with exception
		/// </summary>
		/// <param name="message">message string</param>
		/// <param name="exception">exception instance</param>
		public override void Fatal(string message, System.Exception exception)
		{
			_log.Fatal(message, exception);
		}
	}
}
}
