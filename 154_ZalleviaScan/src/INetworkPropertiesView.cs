/*
 * Network settings view with gateway and DNS switches. It raises ButtonClicked for the presenter
 * and receives CommandCompleted with the outcome, mirroring the manager's OnCommandCompleted.
 */
using Zallevia.EditorSDK;
using Zallevia.Scan.Interfaces;
using System;

namespace Zallevia.Scan
{
    public interface INetworkPropertiesView : IDialogView
    {
        bool EnableStandardGatewaySettings { get; set; }

        bool EnableDNSServerSettings { get; set; }

        DialogStartPosition StartPosition { get; set; }

        event EventHandler<DialogViewButtonEventArgs> ButtonClicked;

        void CommandCompleted(bool commandSuccess);
    }
}
