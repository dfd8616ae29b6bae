namespace Zallevia.Plugin.CPX_AP.Interfaces.Data
{
    /// <summary>
    /// Interface for the xaml markup provider
    /// </summary>
    public interface IXamlMarkupProvider
    {
        /// <summary>
        /// Tries to get the xaml markup for a given product family and order code.
        /// </summary>
        /// <param name="productFamily">The product family e.g. "CPX-AP".</param>
        /// <param name="orderCode">The order code e.g. "CPX-AP-I-8IOL-M12-D".</param>
        /// <param name="xamlMarkup">The xaml representation</param>
        /// <returns>True if xaml markup is available, else False</returns>
        bool TryGetXamlMarkup(string productFamily, string orderCode, out string xamlMarkup);
    }
}
