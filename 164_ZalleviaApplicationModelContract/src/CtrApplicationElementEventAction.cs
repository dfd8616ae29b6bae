/*
 * Kinds of change that an application element event reports in Action.
 */
namespace Zallevia.ApplicationModel.Contract
{
    public enum CtrApplicationElementEventAction
    {
        Added,
        UpdatedParameter,
        UpdatedName,
        Removed
    }
}
