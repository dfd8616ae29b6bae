/*
 * Tells whether a network change was a connection made or removed.
 */
namespace Zallevia.ComponentData.Contract;

public enum NetworkChangeAction
{
	Connected = 0,

	Disconnected = 1
}
