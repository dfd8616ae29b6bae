/*
 * Lists notice kinds, where Error is 0, Warning 1 and Information 2.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls
{
	public enum Notice
	{
		Error,
		Warning,
		Information
	}
}
