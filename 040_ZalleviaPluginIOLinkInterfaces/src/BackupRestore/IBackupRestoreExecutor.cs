using System;
using System.Threading.Tasks;

namespace Zallevia.Plugin.IOLink.Interfaces.BackupRestore
{
    /// <summary>
    /// A backup restore executer.
    /// </summary>
    public interface IBackupRestoreExecutor
    {
        /// <summary>
        /// Gets or sets a method to execute the backup restore function.
        /// </summary>
        Func<Task> ExecuteBackupRestoreAsync { get; set; }
    }
}
