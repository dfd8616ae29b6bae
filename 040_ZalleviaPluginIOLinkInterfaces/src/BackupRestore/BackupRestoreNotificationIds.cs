namespace Zallevia.Plugin.IOLink.Interfaces.BackupRestore
{
    /// <summary>
    /// Identifiers for Backup/Restore notifications.
    /// </summary>
    public static class BackupRestoreNotificationIds
    {
        /// <summary>
        /// Notification Id for taking over a device that is already backup-restored
        /// </summary>
        public const string BackupRestore = "backup_restore";

        /// <summary>
        /// Notification Id for a completed Backup/Restore.
        /// </summary>
        public const string BackupRestoreCompleted = "backup_restore_completed";

        /// <summary>
        /// Notification Id for a device that does not support Backup/Restore.
        /// </summary>
        public const string BackupRestoreNotSupported = "backup_restore_not_supported";

        /// <summary>
        /// Notification Id for a failed Backup/Restore.
        /// </summary>
        public const string BackupRestoreFailed = "backup_restore_failed";

        /// <summary>
        /// Notification Id for a cancelled Backup/Restore.
        /// </summary>
        public const string BackupRestoreCancelled = "backup_restore_cancelled";

        /// <summary>
        /// Notification Id for proceeding with the Backup/Restore.
        /// </summary>
        public const string BackupRestoreProceed = "backup_restore_proceed";

        /// <summary>
        /// Result Ids for Backup/Restore notifications.
        /// </summary>
        public static class Results
        {
            /// <summary>
            /// The request was acknowledged and the Backup/Restore handling was completed.
            /// </summary>
            public const string Acknowledged = "ok";

            /// <summary>
            /// Backup/restore function is not ready and the procedure cannot be continued.
            /// </summary>
            public const string NotReady = "backup_restore_not_ready";
        }
    }
}
