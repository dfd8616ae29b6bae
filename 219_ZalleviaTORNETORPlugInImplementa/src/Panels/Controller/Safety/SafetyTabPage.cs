/*
 * Names the safety tab's pages; the members take implicit values from zero, in declaration order.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels.Controller.Safety
{
    public enum SafetyTabPage
    {
        BaseDataPageM1,
        BaseDataPageF1,
        BaseDataPageF3,
        IoDataPage,
        FunctionPage,
        LogPage
    }
}
