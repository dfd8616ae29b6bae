/*
 * Resolves a component's IP address, and the logic address or address path of a component or
 * connector; each result comes wrapped in a Result.
 */
using System.Net;
using Zallevia.Common.Contract;

namespace Zallevia.ComponentData.Contract;

public interface IAddressResolver
{
	Result<IPAddress> ResolveIpAddress(IComponent component);

	Result<string> ResolveLogicAddress(IComponent component);

	Result<string> ResolveLogicAddressPath(IComponent component);

	Result<string> ResolveLogicAddress(IConnector connector);

	Result<string> ResolveLogicAddressPath(IConnector connector);
}
