/*
 * Holds one parameter's address, value, UI value text and data type as settable strings.
 */
namespace Zallevia.Commissioning.DataModel.DataSerialization.OnlineFile.Interfaces
{
    public interface IParameterOnlineData
    {
        string Address { get; set; }

        string UiValueText { get; set; }
        string Value { get; set; }
        string DataType { get; set; }
    }
}
