/*
 * Teach targets for the online pages, with None as the default zero value.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.OnlinePages
{
    public enum TeachModes
    {
        None,
        AxisZeroPoint,
        ProjectZeroPoint,
        SoftwareLimitNegative,
        SoftwareLimitPositive,
        PositionTable,
    }
}
