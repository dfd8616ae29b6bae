using System;
namespace Zallevia.CPX.CI {

    // delegates used by the protocol

    /// <summary>
    /// Delegate for CommandSent event
    /// </summary>
    /// <param name="sender">Sender</param>
    /// <param name="e">Event parameter</param>
    public delegate void CommandSentEventHandler(object sender, ComandSentEventArgs e);
}
