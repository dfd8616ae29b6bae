/*
 * Supplies the context handlers offered for a given component.
 */
using System.Collections.Generic;

namespace Zallevia.ComponentData.Contract;

public interface IContextHandlerProvider
{
	IEnumerable<IContextHandler> GetContextHandlers(IComponent component);
}
