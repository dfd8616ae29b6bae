/*
 * Carries one parameter's address, value, UI value text and data type, each as a settable string.
 */
namespace Zallevia.Commissioning.DataModel.DataSerialization.SaveLoad.DataModel.Interfaces
{
    public interface IParameterSaveLoadData
    {
        string Address { get; set; }

        string UiValueText { get; set; }
        string Value { get; set; }
        string DataType { get; set; }
    }
}
