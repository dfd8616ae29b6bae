namespace Zallevia.TORNETOR.PlugInBase.Communication.FedpRules
{
    /// <summary>
    /// Service codes in the first header byte; each concrete Message maps to one of them.
    /// </summary>
    public enum ServiceId : byte
    {
        GetInformation = 0x00,
        ActivateTimeoutMonitoring = 0x08,
        DeactivateTimeoutMonitoring = 0x09,
        ReadParameter = 0x10,
        WriteParameter = 0x11,
        StartBlockTransfer = 0x14,
        EndBlockTransfer = 0x15,
        ReadBlock = 0x12,
        WriteBlock = 0x13,
        ReadFile = 0x20,
        WriteFile = 0x21,
        ReadFirmwareFile = 0x30,
        WriteFirmwareFile = 0x31,
        ExecuteFirmwareUpdate = 0x38,
        ReadTraceData = 0x40,

        // Names the multi-parameter FEDP method (136) uses for the same services.
        ReadSingleParameter = ReadParameter,
        WriteSingleParameter = WriteParameter,
        ReadMultiParameter = ReadBlock,
        WriteMultiParameter = WriteBlock,

        // Names the CMMO plug-ins use for the services in the FEDP error answers.
        SR_RC_OBJECT_READ = ReadParameter,
        SR_RS_OBJECT_WRITE = WriteParameter,
        SR_MEM_OBJECT_ACCESS = ReadBlock,
        SR_RC_FILE_READ = ReadFile,
        SR_RC_FILE_WRITE = WriteFile,
        SR_TRACE = ReadTraceData,
    }
}
