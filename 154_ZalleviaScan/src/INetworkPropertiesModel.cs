/*
 * Model for the network properties dialog, holding the scanned device being edited.
 */
using Zallevia.Scan.Interfaces;


namespace Zallevia.Scan
{
    public interface INetworkPropertiesModel : IModel
    {
        ScanInformationVar ScanInformationVar { get; }
    }
}
