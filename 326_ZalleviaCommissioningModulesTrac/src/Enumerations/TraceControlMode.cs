/*
 * Declares TraceRecordsTab, whose two values are Records and CustomView.
 */
namespace Zallevia.Commissioning.Modules.Trace.UI.WPF.Enumerations
{
	public enum TraceRecordsTab
	{
		Records,
		CustomView
	}
}
