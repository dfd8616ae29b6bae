namespace Zallevia.Interfaces.DeviceCommunication.Enums
{
    /// <summary>
    /// Progress State.
    /// </summary>
    public enum ProgressState
    {
        /// <summary>
        /// Default progress state.
        /// </summary>
        None,

        #region General States
              
      /// <summary>
        /// Connection is build up.
        /// </summary>
        Connect,

        #endregion General States

        #region Firmware Download

        /// <summary>
        /// Firmware download started.
        /// </summary>
        StartFirmwareDownload,

        /// <summary>
        /// Firmware file will be transfered to the device.
        /// </summary>
        TransferFirmware,

        /// <summary>
        /// Firmware in device writed to flash memory.
        /// </summary>
        WriteToFlash,

        /// <summary>
        /// Wait until connection with device are establish (after restart).
        /// </summary>
        WaitForConnection,

        /// <summary>
        /// Firmware download finished.
        /// </summary>
        EndFirmwareDownload,

        #endregion Firmware Download

        #region Parameters BackUp / Restore

        /// <summary>
        /// On managed device the parameter data base download started.
        /// </summary>
        UploadParameterDataBase,

        /// <summary>
        /// Store paramters to back up file started.
        /// </summary>
        UploadBackupParameters,

        /// <summary>
        /// Store paramteres to back up file finished.
        /// </summary>
        FinishedBackupParameters,

        /// <summary>
        /// Restore back up file parameters to managed device started.
        /// </summary>
        DownloadRestoreParameters,

        /// <summary>
        /// Restart device.
        /// </summary>
        RestartDevice,

        /// <summary>
        /// Restore back up file to managed device finished.
        /// </summary>
        FinishedRestoreParameters,

        #endregion Parameters BackUp / Restore

        #region Diagnosis Entries

        /// <summary>
        /// Upload of permanent diagnosis entries from device started.
        /// </summary>
        UploadPermanentDiagnosisEntries,

        /// <summary>
        /// Upload of temporary diagnosis entries from device started.
        /// </summary>
        UploadTemporaryDiagnosisEntries,

        /// <summary>
        /// Upload of diagnosis entries stopped.
        /// </summary>
        UploadEntriesStopped,

        /// <summary>
        /// Upload of diagnosis entries finished.
        /// </summary>
        UploadEntriesFinished

        #endregion Diagnosis Entries
    }
}
