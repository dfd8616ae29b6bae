namespace Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data
{
    /// <summary>
    /// Names which of the three device files an entry came from.
    /// </summary>
    public enum FileSourceEnum
    {
        Default,
        Optional,
        Firmware,
        DefaultDevice = Default,
        OptionalDeviceXml = Optional,
        FirmwareDevice = Firmware,
        // The names the drives data model (062) gives the three device files; written for this build.
        FileFromFundation = Default,
        FileFromOptional = Optional,
        FileFromDevice = Firmware,
        XmlDefinedInternal,
        GSTV
    }
}
