/*
 * Lists touch probe trigger modes: once or cyclically, on rising, falling or both edges.
 */
namespace Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation
{
    public enum TouchProbeTriggerEvent
    {
        TriggerOnceRisingEdge,
        TriggerOnceFallingEdge,
        TriggerOnceBothEdges,
        TriggerCyclicallyRisingEdge,
        TriggerCyclicallyFallingEdge,
        TriggerCyclicallyBothEdges,
        /// <summary>
        /// It is declared last, so its underlying value is 6.
        /// </summary>
        Unknown,
    }
}
