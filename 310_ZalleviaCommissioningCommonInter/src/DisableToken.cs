namespace Zallevia.Commissioning.Common.Interfaces
{
    using System;
    using System.IO;
    using System.Runtime.CompilerServices;

    // Used by Zallevia.Commissioning.Common.DisablableBase: a token is used once, then stamped when added to and removed
    // from the holder list (as the same-named class of Zallevia.Tool.Common).

    /// <summary>
    /// Holds an <see cref="IDisablable"/> disabled; remembers who created it.
    /// </summary>
    public class DisableToken
    {
        public DisableToken([CallerFilePath] string callerFilePath = "", [CallerMemberName] string callerName = "", [CallerLineNumber] int callerLineNumber = -1)
        {
            CallerFilePath = callerFilePath;
            CallerName = callerName;
            CallerLineNumber = callerLineNumber;
            CreateDate = DateTime.UtcNow;
        }

        public string CallerFilePath { get; }

        public string CallerName { get; }

        public int CallerLineNumber { get; }

        public string FullName => string.Format("{0}: {1} ({2})", CallerFilePath != null ? Path.GetFileName(CallerFilePath) : "", CallerName, CallerLineNumber);

        public DateTime CreateDate { get; }

        public DateTime AddedDate { get; private set; }

        public DateTime RemovedDate { get; private set; }

        public TimeSpan AddRemoveDelta => RemovedDate - AddedDate;

        public bool IsUsed { get; private set; }

        public bool Stopped { get; private set; }

        public bool Restarted { get; private set; }

        public void SetIsUsed()
        {
            IsUsed = true;
        }

        public void TriggerAddedToList(bool stopped)
        {
            Stopped = stopped;
            AddedDate = DateTime.UtcNow;
        }

        public void TriggerRemovedFromList(bool restarted)
        {
            Restarted = restarted;
            RemovedDate = DateTime.UtcNow;
        }
    }
}
