/*
 * Records where and when a token was created, using caller information filled in by the compiler.
 * It later records when the token was added to and removed from a list, together with a flag
 * passed at each step. The two trigger methods are expected to run in that order, since
 * AddRemoveDelta subtracts the added time from the removed time.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;

namespace Zallevia.Tool.Common
{
    public class DisableToken
    {
        public DisableToken([CallerFilePath, System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "CSharpWarnings::CS1591")] string callerFilePath = "",
                            [CallerMemberName, System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "CSharpWarnings::CS1591")] string callerName = "",
                            [CallerLineNumber, System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "CSharpWarnings::CS1591")] int callerLineNumber = -1)
        {
            CallerFilePath = callerFilePath;
            CallerLineNumber = callerLineNumber;
            CallerName = callerName;

            CreateDate = DateTime.UtcNow;
        }

        public string CallerFilePath { get; }
        public string FullName => string.Format("{0}: {1} ({2})", CallerFilePath != null ? Path.GetFileName(CallerFilePath) : "", CallerName, CallerLineNumber);
        public string CallerName { get; }
        public int CallerLineNumber { get; }

        public DateTime CreateDate { get; }
        public DateTime AddedDate { get; private set; }
        public DateTime RemovedDate { get; private set; }
        public TimeSpan AddRemoveDelta => RemovedDate - AddedDate;

        public bool Stopped { get; private set; }
        public bool Restarted { get; private set; }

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
