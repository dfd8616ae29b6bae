/*
 * Root change details: the graph, and the old and new root connectors.
 */
namespace Zallevia.ComponentData.Contract;

public interface IRootChangedEventArgs
{
	IComponentGraph2 ComponentGraph { get; }

	IConnector2 OldRoot { get; }

	IConnector2 NewRoot { get; }
}
