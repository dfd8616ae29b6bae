/*
 * Try-pattern lookup of markup text by product family and order code, optionally consulting an
 * interpreter manager.
 */
namespace Zallevia.FunctionTool.APServices.ApddHandling.Interfaces
{
    public interface IXamlMarkupProvider
    {
        bool TryGetXamlMarkup(string productFamily, string orderCode, out string xamlMarkup, IDeviceDescriptionInterpreterManager deviceDescriptionInterpreterManager = null);
    }
}
