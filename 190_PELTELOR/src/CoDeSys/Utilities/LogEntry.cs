namespace _3S.CoDeSys.Utilities
{
    /// <summary>
    /// Kind of an entry of a <see cref="LogEntryList"/>; written as the entry's type attribute.
    /// </summary>
    internal enum LogEntryType
    {
        Info,
        Warning,
        Error
    }

    /// <summary>
    /// One entry of a <see cref="LogEntryList"/>.
    /// </summary>
    internal class LogEntry
    {
        public LogEntry(LogEntryType type, string text)
        {
            Type = type;
            Text = text;
        }

        public LogEntryType Type { get; private set; }

        public string Text { get; private set; }
    }
}
