/*
 * Reasons an analysis broke off; an unset value reads as CableLost.
 */
namespace Zallevia.Plugin.CPX_AP.Interfaces.Communication.Diagnosis
{
    public enum ApAnalysisBreak
    {
        CableLost,
        CollectionNotPossible
    }
}
