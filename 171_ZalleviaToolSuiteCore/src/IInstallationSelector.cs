/*
 * Chooses one CODESYS installation from a list asynchronously; startup defaults to true.
 */
using System.Threading.Tasks;
using Zallevia.ToolSuite.Core.Managers.CodeSys;

namespace Zallevia.ToolSuite.Core
{
	public interface IInstallationSelector
	{
		Task<CodesysInstallInfoSuite>
			SelectInstallationAsync(CodesysInstallInfoSuite[] installations, bool startup = true);
	}
}
