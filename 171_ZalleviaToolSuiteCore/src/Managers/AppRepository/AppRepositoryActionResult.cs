/*
 * Outcome of a repository action: success, already present, or file not addable.
 */
namespace Zallevia.ToolSuite.Core.Managers.AppRepository
{
	public enum AppRepositoryActionResult
	{
		Successful,
		AlreadyPresent,
		FileNotAddable
	}
}
