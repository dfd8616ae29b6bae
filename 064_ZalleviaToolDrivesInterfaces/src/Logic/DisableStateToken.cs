using System;
using System.IO;
using System.Runtime.CompilerServices;

namespace Zallevia.Tool.Drives.Interfaces.Logic
{
    /// <summary>
    /// Activation Token to store meta information, which are used on tracking the disabled formula function tracker information.
    /// </summary>
    public class DisableStateToken
    {
        /// <summary>
        /// Constructor for the activation token
        /// </summary>
        public DisableStateToken([CallerFilePath]string callerFilePath = "", [CallerMemberName]string callerName = "", [CallerLineNumber]int callerLineNumber = -1)
        {
            CallerFilePath = callerFilePath;
            CallerLineNumber = callerLineNumber;
            CallerName = callerName;
            // CreateDate is set when the token is made; AddedDate and RemovedDate stay at
            // default(DateTime) until the Trigger methods are called.
            CreateDate = DateTime.UtcNow;
        }

        /// <summary>
        /// Path of the file, where the disabling was requested.
        /// </summary>
        public string CallerFilePath { get; }

        /// <summary>
        /// Formats the caller as "File.cs: Member (line)"; the -1 default shows when no caller line
        /// number was given.
        /// </summary>
        public string FullName =>
            $"{(CallerFilePath != null ? Path.GetFileName(CallerFilePath) : "")}: {CallerName} ({CallerLineNumber})";

        /// <summary>
        /// Member, who requested the disabling.
        /// </summary>
        public string CallerName { get; }
        /// <summary>
        /// Line number in the file where the disabling was requested.
        /// </summary>
        public int CallerLineNumber { get; }

        /// <summary>
        /// Creation date of the token, which is the point in time, where the disabling is requested.
        /// </summary>
        public DateTime CreateDate { get; }

        /// <summary>
        ///  Date, when the token is added to the disabling list of the tracker.
        /// </summary>
        public DateTime AddedDate { get; private set; }
        /// <summary>
        /// Date, when the token is removed from the disabling list of the tracker.
        /// </summary>
        public DateTime RemovedDate { get; private set; }

        /// <summary>
        /// The time difference between the addition and removal of the token to the disabling formula function tracker list.
        /// </summary>
        public TimeSpan AddRemoveDelta => RemovedDate - AddedDate;

        /// <summary>
        /// Value indicating, if adding this token to the disabling list of the formula function tracker, stopped the formula evaluation.
        /// </summary>
        public bool StoppedFormulas { get; private set; }
        /// <summary>
        /// Value indicating, if removing this token from the disabling list of the formula function tracker, restarted the formula evaluation.
        /// </summary>
        public bool RestartedFormulas { get; private set; }

        /// <summary>
        /// Called when the token enters the tracker list; the flag records whether that step
        /// stopped formula evaluation.
        /// </summary>
        public void TriggerAddedToList(bool stoppedFormulas)
        {
            StoppedFormulas = stoppedFormulas;
            AddedDate = DateTime.UtcNow;
        }

        /// <summary>
        /// Called when the token leaves the tracker list; the flag records whether that step
        /// restarted formula evaluation.
        /// </summary>
        public void TriggerRemovedFromList(bool restartedFormulas)
        {
            RestartedFormulas = restartedFormulas;
            RemovedDate = DateTime.UtcNow;
        }
    }
}
