namespace Zallevia.Firmware.CPX
{
    /// <summary>
    /// Text a firmware downloader reports while it works.
    /// </summary>
    public delegate void TextOutHandler(string text);

    /// <summary>
    /// End of a download; error 0 means success.
    /// </summary>
    public delegate void UpdateFinishedHandler(int error);

    /// <summary>
    /// Download progress from 0 to 1.
    /// </summary>
    public delegate void ProgressHandler(double progress);
}

namespace Zallevia.Firmware.CPX.Downloaders
{
    /// <summary>
    /// Device action a firmware manager reports with its progress (the action number of
    /// FirmwareManagerProgressEventArgs). The values are those the scan tool's firmware dialog reads.
    /// </summary>
    public enum DeviceActions
    {
        Idle,
        BeginConnection,
        Connecting,
        NotConnected,
        Connected,
        CheckNotOK,
        CheckOK,
        StartFirmwareDownload,
        FirmwareDownload,
        ErrorDownloading,
        EndFirmwareDownload
    }
}
