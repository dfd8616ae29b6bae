namespace Zallevia.Plugin.IOLink.Interfaces.Logic
{
    // Declared nowhere in the checkout; written from its callers: OnlineLogic implements it and the block-write messages
    // name it as their sender type. No caller uses a member through it.

    /// <summary>
    /// The IO-Link plug-in's online logic (reads and writes the connected device).
    /// </summary>
    public interface IOnlineLogic
    {
    }
}
