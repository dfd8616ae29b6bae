using Zallevia.ComponentData.Contract;
using System.Collections.Generic;

namespace Zallevia.Plugin.CPX_AP.Interfaces.Data
{
    /// <summary>
    /// Provides engineering product data.
    /// </summary>
    public interface IEngineeringProductDataProvider : System.IDisposable
    {
        /// <summary>Gets the engineering product data for a given order code</summary>
        /// <param name="orderCode">The order code.</param>
        /// <returns>
        /// The <see cref="EngineeringProductData"/> associated with the order code, else null.
        /// </returns>
        EngineeringProductData GetEngineeringProductData(string orderCode);

        /// <summary>
        /// Gets the engineering product data for a given module code
        /// </summary>
        /// <param name="moduleCode">The module code.</param>
        /// <param name="fallBackPartNumber">The fallBackPartNumber optional.</param>
        /// <returns>
        /// The <see cref="EngineeringProductData"/> associated with the module code, else null.
        /// </returns>
        EngineeringProductData GetEngineeringProductData(uint moduleCode, string fallBackPartNumber = null);

        /// <summary>Gets the engineering product data result for a given order code</summary>
        /// <param name="orderCode">The order code.</param>
        /// <returns>
        /// The <see cref="IEngineeringProductDataResult"/> associated with the order code, else null.
        /// </returns>
        IEngineeringProductDataResult GetEngineeringProductDataResult(string orderCode);

        /// <summary>Gets the connector data for a given order code</summary>
        /// <param name="orderCode">The order code.</param>
        /// <returns>
        /// The connector data supported, else null.
        /// </returns>
        IReadOnlyList<ConnectorData> GetConnectorData(string orderCode);

        /// <summary>Gets the supported export formats for a given order code</summary>
        /// <param name="orderCode">The order code.</param>
        /// <returns>
        /// The supported export formats, else null.
        /// </returns>
        IReadOnlyList<string> GetSupportedExportFormats(string orderCode);

        /// <summary>Gets the supported export types for a given order code</summary>
        /// <param name="orderCode">The order code.</param>
        /// <returns>
        /// The supported export types, else null.
        /// </returns>
        IReadOnlyList<string> GetSupportedExportTypes(string orderCode);
    }
}
