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
        GSTV,
        // Sources the drives logic (066) names: the built-in user library and local files
        BuiltInUserLibrary = GSTV + 1,
        Local = GSTV + 2,
    }
}
