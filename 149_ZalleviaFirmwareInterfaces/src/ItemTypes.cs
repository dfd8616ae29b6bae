namespace Zallevia.FirmwareInterfaces
{
  /// <summary>
  /// The type of the progress event
  /// </summary>
  public enum ItemTypes
  {
    /// <summary>
    /// Progress events are grouped into Start, Block or step, Error and End members for each phase
    /// (connection, memory, EEPROM, FRAM and flash). Consumers match on the member name, so do not
    /// rename members or reuse them for other meanings.
    /// </summary>
    BeginConnection,
    WaitingForConnection,
    EndConnection,
    Connected,
    NotConnected,
    BeginReConnection,
    WaitingForReConnection,
    PreBoot,
    Bootloader,
    Starting,
    Operational,
    StartupTimeout,
    Backup,
    StartDownload,
    ErrorDownloading,
    CannotDownloadMandatoryFirmwary,
    EndDownload,
    EndBootloaderDownload,
    StartFlashBlockPreperation,
    EndFlashBlockPreperation,
    StartEEPROMBlockPreperation,
    EndEEPROMBlockPreperation,
        StartFRAMBlockPreperation,
        EndFRAMBlockPreperation,
        StartReadMemory,
    ReadMemoryBlock,
    ErrorReadMemoryBlock,
    EndReadMemory,
    StartReadEEPROM,
    ReadEEPROMBlock,
    ErrorReadEEPROMBlock,
    EndReadEEPROM,
    StartReadFRAM,
    ReadFRAMBlock,
    ErrorReadFRAMBlock,
        EndReadFRAM,
    StartRAMWrite,
    RAMWriteBlock,
    EndRAMWrite,
    MemoryFill,
    StartUnlockingFlash,
    EndUnlockingFlash,
    StartErasingFlash,
    ErasingFlash,
    EndErasingFlash,
    StartSequenceWritingFlash,
    StartWritingFlash,
    WritingFlash,
    EndWritingFlash,
    EndSequenceWritingFlash,
    StartSequenceWritingEEPROM,
    StartWritingEEPROM,
    WritingEEPROM,
    EndWritingEEPROM,
    EndSequenceWritingEEPROM,
        StartSequenceWritingFRAM,
        StartWritingFRAM,
        WritingFRAM,
    EndWritingFRAM,
    EndSequenceWritingFRAM,
    StartGettingDeviceInfo,
    DeviceInfoOk,
    DeviceInfoWrong,
    ReadVersion,
    /// <summary>
    /// The value of each member is its position in the list, so adding members in the middle
    /// changes every member after it for anything that stores or sends the number.
    /// </summary>
    List,
        ReadingFlashBlock,
  }
}
