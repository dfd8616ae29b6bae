/*
 * Pairs setting a replacement address string with ResetAddressStringOverride to undo it.
 */
namespace Zallevia.Commissioning.DataModel.Interfaces.Parameters
{
    public interface IParameterAddressOverride
    {
        void SetAddressStringOverride(string addressStringOverride);

        void ResetAddressStringOverride();
    }
}
