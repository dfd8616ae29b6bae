/*
 * Wraps the network properties dialog: gateway and DNS switches, start position, show and close,
 * command completion and a result callback. The model comes from INetworkPropertiesModel.
 */
using Zallevia.EditorSDK;
using Zallevia.Scan.Communication;
using Zallevia.Scan.Interfaces;

namespace Zallevia.Scan
{
    public interface INetworkPropertiesManager
    {
        bool EnableStandardGatewaySettings { get; set; }

        bool EnableDNSServerSettings { get; set; }

        DialogStartPosition StartPosition { get; set; }

        DialogViewResult ShowDialog(object owner);

        void Close();

        /// <summary>
        /// Dispose is declared directly rather than by inheriting IDisposable, so a variable of
        /// this type cannot be used in a using statement.
        /// </summary>
        void Dispose();

        void OnCommandCompleted(bool commandSuccess);

        /// <summary>
        /// A settable delegate property rather than an event, so assigning it replaces any earlier
        /// handler instead of adding one.
        /// </summary>
        DialogViewResultDelegate DialogViewResultHandler { get; set; }

        INetworkPropertiesModel Model { get; }
    }
}
