namespace Zallevia.Scan.Protocol.Multicast.SocketLayer
{
    /// <summary>
    /// Event handler for data received events
    /// </summary>
    /// <param name="sender">Socket from where the event was raised</param>
    /// <param name="e">Received event arguments</param>
    public delegate void DataReceivedEventHandler(object sender, SocketEventArgs e);
}
