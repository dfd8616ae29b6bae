using Zallevia.Plugin.CPX_AP.Interfaces.Common;
using System.Collections.Generic;
using System.Globalization;

namespace Zallevia.Plugin.CPX_AP.Interfaces.Instance
{
    /// <summary>
    /// Service that provides access the product definition data.
    /// </summary>
    public interface IProductDefinitionDataService : IHasDeviceIdentification<ushort>, System.IDisposable
    {
        /// <summary>
        /// Gets the appropriate ordercode from the device by evaluating the variant switch parameter.
        /// </summary>
        string CurrentVariantOrderCode();

        /// <summary>
        /// Gets all channels from the device.
        /// </summary>
        /// <returns>The requested channel data.</returns>
        IEnumerable<IChannelData> GetChannelData();

        /// <summary>Gets the diagnosis data.</summary>
        /// <param name="culture">The requested culture info.</param>
        /// <returns>The requested diagnosis data.</returns>
        IEnumerable<IDiagnosisData> GetDiagnosisData(CultureInfo culture);

        /// <summary>Gets the raw data of the product definition file associated with the given module code.</summary>
        /// <returns>The product definition file raw data bytes.</returns>
        byte[] GetProductDefinitionRawData();
    }
}
