/*
 * Wraps unhandled-exception event arguments into new arguments for crash reporting.
 */
using System;

namespace Zallevia.ToolSuite.Core.ErrorHandling
{
	public interface ICrashReportExceptionFactory
	{
		UnhandledExceptionEventArgs CreateWrappedArgs(UnhandledExceptionEventArgs exception);
	}
}
