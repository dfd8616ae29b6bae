/*
 * Context action with an editable label and enabled flag, run asynchronously.
 */
using System.Threading.Tasks;
using Zallevia.Common.Contract;

namespace Zallevia.ComponentData.Contract;

public interface IContextHandler
{
	LocalizedString Label { get; set; }

	bool IsEnabled { get; set; }

	Task ContextActionAsync();
}
