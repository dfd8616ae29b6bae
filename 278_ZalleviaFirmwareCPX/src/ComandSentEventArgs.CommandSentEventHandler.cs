/*
 * Declares the handler signature for events that pass a sender and a ComandSentEventArgs.
 */
namespace Zallevia.Firmware.CPX
{
    #region Delegates

    public delegate void CommandSentEventHandler(object sender, ComandSentEventArgs e);
    #endregion
}
