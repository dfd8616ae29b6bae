/*
 * Phases of a progress report: start, work, end.
 */
namespace Zallevia.ToolSuite.Core
{
	public enum ProgressState
	{
		Start,
		DoWork,
		End
	}
}
