/*
 * Crash dialog over NBug event details, reporting whether a report was created.
 */
using NBug.Events;

namespace Zallevia.ToolSuite.Core.ErrorHandling
{
	public interface ICrashReportView
	{
		bool? ShowDialog(CustomUIEventArgs errorDetails);
		bool ErrorReportCreated { get; }
	}
}
