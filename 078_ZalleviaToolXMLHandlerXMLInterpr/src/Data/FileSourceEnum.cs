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
        // The names the drives data model (062) gives the three device files.
        FileFromFundation = Default,
        FileFromOptional = Optional,
        FileFromDevice = Firmware,
        XmlDefinedInternal,
        GSTV,
        // Sources the drives logic (066) names: the built-in user library and local files
        BuiltInUserLibrary = GSTV + 1,
        Local = GSTV + 2,
        // The definitions the tools' generated constant classes (048, 051) build in code, under the names those use.
        Generated = GSTV + 3,
        AutomaticResolution = Generated,
        Base = Generated,
        Common = Generated,
        DeviceDescription = Generated,
        DeviceDescriptionXml = Generated,
        Embedded = Generated,
        FileSymbols = Generated,
        GeneratedCode = Generated,
        Internal = Generated,
        NotDefined = Generated,
        Project = Generated,
        ProjectPackage = Generated,
        Standard = Generated,
        System = Generated,
        TestTool = Generated,
        SYSTEM_EXTENSION = Generated,
        Undefined = Generated,
        VersionNotDefined = Generated,
        XML = Generated,
        xmlEntry = Generated,
        XmlFile = Generated,
    }
}
