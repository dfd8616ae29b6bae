namespace Zallevia.Interfaces.DeviceCommunication
{
    /// <summary>
    /// Backup and restore parameters of device.
    /// </summary>
    public interface IToolBackupRestore
    {
        /// <summary>
        /// Method to store back up parameters to a file.
        /// </summary>
        /// <param name="backupFile">String path which defines the filepath of the backup file.</param>
        /// <param name="progress">Reference to progress bar reporter.</param>
        void Backup(string backupFile, IToolProgress progress);

        /// <summary>
        /// Method to restore back up parameters from a file.
        /// </summary>
        /// <param name="restoreFile">String path which defines the filepath of the backup file.</param>
        /// <param name="progress">Reference to progress bar reporter.</param>
        void Restore(string restoreFile, IToolProgress progress);
    }
}
