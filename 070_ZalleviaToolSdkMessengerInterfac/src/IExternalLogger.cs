namespace Zallevia.Tool.Sdk.Messenger
{
    // Messenger.cs calls it; the tools implement it (e.g. Zallevia.Tool.Drives.ExternalLogger). It stands beside
    // IMessenger, whose Logger the drives parts log through; its namespace stays that of the messenger.

    /// <summary>
    /// The host's logger that the messenger forwards its log items to.
    /// </summary>
    public interface IExternalLogger
    {
        void Debug(string text);

        void Info(string text);

        void Warn(string text);

        void Error(string text);

        void Fatal(string text);
    }
}
