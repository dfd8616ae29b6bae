/*
 * Kind of change to an app info entry: add, remove, update.
 */
namespace Zallevia.ToolSuite.Core.Managers.AppRepository
{
	public enum AppInfoChangedAction
	{
		Add,
		Remove,
		Update
	}
}
