/*
 * Run states of an analysis; an unset value reads as Stopped, the zero member.
 */
namespace Zallevia.Plugin.CPX_AP.Interfaces.Communication.Diagnosis
{
    public enum AnalysisState
    {
        Stopped,
        Started,
        Interrupted
    }
}
