/*
 * Property-change event whose argument is a string, with a covariant sender type.
 */
using Zallevia.Common.Contract;
using Zallevia.Plugin.Contract.Annotations;

namespace Zallevia.ComponentData.Contract;

[IgnoreType]
public interface IRemoteNotifyPropertyChanged<out TSender>
{
	IEventSource<TSender, string> PropertyChanged { get; }
}
