namespace Zallevia.Commissioning.Common.Interfaces.Messenger
{
    // Zallevia.Commissioning.Common.Messenger.Messenger logs text with caller information through it; other callers log a
    // plain text through IMessenger.Logger.

    public interface IExternalLogger
    {
        void Debug(string text, string parentName = null, string methodName = null, string fileName = null, int lineNumber = 0);

        void Info(string text, string parentName = null, string methodName = null, string fileName = null, int lineNumber = 0);

        void Warn(string text, string parentName = null, string methodName = null, string fileName = null, int lineNumber = 0);

        void Error(string text, string parentName = null, string methodName = null, string fileName = null, int lineNumber = 0);

        void Fatal(string text, string parentName = null, string methodName = null, string fileName = null, int lineNumber = 0);
    }
}
