/*
 * Pairs setting a replacement description with ResetDescriptionOverride to undo it.
 */
namespace Zallevia.Commissioning.DataModel.Interfaces.Parameters
{
    public interface IParameterDescriptionOverride
    {
        void SetDescriptionOverride(string descriptionOverride);

        void ResetDescriptionOverride();
    }
}
