/*
 * Lets callers suspend and resume an item's events, check whether they are suspended, and observe
 * each change of that state.
 */
using Zallevia.Common.Contract;
using Zallevia.Plugin.Contract.Annotations;

namespace Zallevia.ComponentData.Contract;

[IgnoreType]
public interface INotificationControl<out TSender>
{
	void SuspendEvents();

	void ResumeEvents();

	bool EventsSuspended { get; }

	IEventSource<TSender, bool> EventControlChanged { get; }
}
