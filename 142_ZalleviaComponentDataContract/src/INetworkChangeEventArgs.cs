/*
 * Describes a connect or disconnect: the action, the graph and the connection involved.
 */
namespace Zallevia.ComponentData.Contract;

public interface INetworkChangeEventArgs
{
	NetworkChangeAction Action { get; }

	IComponentGraph2 ComponentGraph { get; }

	IConnection Connection { get; }
}
