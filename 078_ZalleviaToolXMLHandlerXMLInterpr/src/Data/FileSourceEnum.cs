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
        XmlDefinedInternal,
        GSTV
    }
}
