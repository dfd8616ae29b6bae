/*
 * Debugging record of who created a token and when it entered and left a list. The constructor
 * takes caller file, member and line from compiler caller-info attributes and stamps a UTC
 * creation time. TriggerAddedToList and TriggerRemovedFromList each stamp a UTC time and a flag,
 * so AddRemoveDelta only means something after both have run.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;

namespace Zallevia.Tool.Drives.Interfaces.Logic.Formulas
{
    /// <summary>    Helper class to simplify debugging of the DirtyFormulaManager </summary>    
    public class DisableStateToken
    {
        public DisableStateToken([CallerFilePath] string callerFilePath = "", [CallerMemberName] string callerName = "", [CallerLineNumber] int callerLineNumber = -1)
        {
            CallerFilePath = callerFilePath;
            CallerLineNumber = callerLineNumber;
            CallerName = callerName;

            CreateDate = DateTime.UtcNow;
        }

        public string CallerFilePath { get; }

        public string FullName => $"{(CallerFilePath != null ? Path.GetFileName(CallerFilePath) : "")}: {CallerName} ({CallerLineNumber})";

        public string CallerName { get; }

        public int CallerLineNumber { get; }

        public DateTime CreateDate { get; }

        #region AdditionalInfo

        public DateTime AddedDate { get; private set; }

        public DateTime RemovedDate { get; private set; }

        /// <summary>
        /// Unset dates are DateTime.MinValue, so after only the add trigger the delta is hugely
        /// negative.
        /// </summary>
        public TimeSpan AddRemoveDelta => RemovedDate - AddedDate;

        public bool StoppedFormulas { get; private set; }

        public bool RestartedFormulas { get; private set; }

        #endregion

        public void TriggerAddedToList(bool stoppedFormulas)
        {
            StoppedFormulas = stoppedFormulas;
            AddedDate = DateTime.UtcNow;
        }

        public void TriggerRemovedFromList(bool restartedFormulas)
        {
            RestartedFormulas = restartedFormulas;
            RemovedDate = DateTime.UtcNow;
        }
    }
}
