/*
 * Declares a cell that reports a unit type string and an axis index.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls
{
    public interface IUnitCell
    {
        string UnitType { get; }

        int AxisIndex { get; }
    }
}
