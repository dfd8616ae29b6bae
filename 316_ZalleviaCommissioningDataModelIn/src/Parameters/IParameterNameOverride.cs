/*
 * Pairs setting a replacement name with ResetNameOverride to undo it.
 */
namespace Zallevia.Commissioning.DataModel.Interfaces.Parameters
{
    public interface IParameterNameOverride
    {
        void SetNameOverride(string nameOverride);

        void ResetNameOverride();
    }
}
