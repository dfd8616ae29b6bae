/*
 * Extension methods that mark a whole group of suite components or connections busy at once,
 * optionally with a reason. Each calls SetBusy on every item's busy service and passes the
 * returned handles to ToDisposable, so the caller gets back a single IDisposable.
 */
using System.Collections.Generic;
using System.Linq;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.SDK.Busy;
using Zallevia.ToolSuite.SDK.Data;

namespace Zallevia.ToolSuite.Core.Busy
{
	public static class BusyExtensions
	{
		public static System.IDisposable SetBusy(this IEnumerable<SuiteComponent> components)
		{
			// Select is lazy, so the SetBusy calls run only when ToDisposable enumerates the
			// sequence.
			return components.Select(c => c.BusyService.SetBusy())
				.ToDisposable();
		}

		public static System.IDisposable SetBusy(this IEnumerable<SuiteComponent> components, BusyReason reason)
		{
			return components.Select(c => c.BusyService.SetBusy(reason))
				.ToDisposable();
		}
		
		public static System.IDisposable SetBusy(this IEnumerable<SuiteConnection> connections)
		{
			return connections.Select(c => c.BusyService.SetBusy())
				.ToDisposable();
		}

		public static System.IDisposable SetBusy(this IEnumerable<SuiteConnection> connections, BusyReason reason)
		{
			return connections.Select(c => c.BusyService.SetBusy(reason))
				.ToDisposable();
		}
	}
}
