/*
 * Service entry point that exposes one component and the component graph.
 */
using Zallevia.Plugin.Contract.Annotations;

namespace Zallevia.ComponentData.Contract;

[Service]
public interface IComponentDataService
{
	IComponent Component { get; }

	IComponentGraph ComponentGraph { get; }
}
