namespace Zallevia.Tool.Drives.Interfaces.Logic
{
    /// <summary>
    /// Enthaelt welcher Grund zum wechseln der Datei geführt hat
    /// </summary>
    public enum DeviceFileChangeReason
    {
        /// <summary>
        /// Wird geladen von der Disk
        /// </summary>
        LoadFromDisk,
        /// <summary>
        /// Es wird eine Connection aufgebaut
        /// </summary>
        ConnectingToDevice,
        /// <summary>
        /// Der NOC-Code hat sich geändert
        /// </summary>
        NocCodeChanged,
        /// <summary>
        /// Eine Kopie wurde geladen
        /// </summary>
        LoadFromCopy,
        // Further reasons the drives logic (066) gives when it changes the device file
        Change,
        AutoReset,
        ExternalProject,
        NewProductName,
        PasteProject,
        Trigger,
        TriggerDeviceContentChange,
        // The debug page of the UI (067) names loading from a copy CopyPaste
        CopyPaste = LoadFromCopy,
    }
}
