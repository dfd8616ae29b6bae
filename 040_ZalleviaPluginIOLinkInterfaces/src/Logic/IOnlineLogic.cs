namespace Zallevia.Plugin.IOLink.Interfaces.Logic
{
    // OnlineLogic implements it and the block-write messages name it as their sender type; no caller uses a member
    // through it.

    /// <summary>
    /// The IO-Link plug-in's online logic (reads and writes the connected device).
    /// </summary>
    public interface IOnlineLogic
    {
    }
}
