/*
 * Marks a connector as the parent or the child side; Parent is 0, the default.
 */
namespace Zallevia.CoDeSys.Contract
{
	public enum CdsConnectorRole
	{
        Parent,

        Child
    }
}
