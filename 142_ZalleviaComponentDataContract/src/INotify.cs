/*
 * RaiseNotify takes string arguments and returns strings, and Notify listeners receive arguments
 * they can add results to.
 */
using Zallevia.Common.Contract;
using Zallevia.Plugin.Contract.Annotations;

namespace Zallevia.ComponentData.Contract;

[IgnoreType]
public interface INotify<out TSender>
{
	string[] RaiseNotify(params string[] args);

	IEventSource<TSender, INotifyEventArgs> Notify { get; }
}
