/*
 * Declares one asynchronous activation contract that reports progress as pairs of task name and
 * state.
 */
#region Using

using System;
using System.Collections.Concurrent;
using System.Threading;
using System.Threading.Tasks;

#endregion

namespace Zallevia.Tool.Contract
{
	public interface IToolActivationService
	{
		Task ActivateAsync(IProgress<(string Task, string State)> progress, CancellationToken ct);
	}
}
