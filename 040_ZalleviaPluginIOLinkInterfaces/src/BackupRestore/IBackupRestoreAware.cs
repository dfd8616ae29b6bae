using System;

namespace Zallevia.Plugin.IOLink.Interfaces.BackupRestore
{
    /// <summary>
    /// A backup restore aware service.
    /// </summary>
    public interface IBackupRestoreAware
    {
        /// <summary>
        /// Gets or sets a value indicating whether the connected device supports Backup/Restore function.
        /// </summary>
        Func<bool> IsBackupRestoreSupported { get; set; }
    }
}
