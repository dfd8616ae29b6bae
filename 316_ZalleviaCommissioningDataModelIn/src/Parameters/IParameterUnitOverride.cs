/*
 * Pairs setting a unit text with ResetUnitOverride; the appendix parameter implements this.
 */
namespace Zallevia.Commissioning.DataModel.Interfaces.Parameters
{
    public interface IParameterUnitOverride
    {
        void SetUnitOverride(string unitOverride);

        void ResetUnitOverride();
    }
}
