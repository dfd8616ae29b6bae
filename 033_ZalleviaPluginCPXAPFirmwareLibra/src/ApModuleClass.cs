namespace Zallevia.Plugin.CPX_AP.FirmwareLibrary.Wrapper
{
    /// <summary>
    /// Byte-sized so it keeps its one-byte slot in ApModuleIdentification.
    /// </summary>
    public enum ApModuleClass : byte
    {
        /// Module is not valid.
        ApModuleClassInvalid = 0x00,

        /// Module is a central engineering module (CEC).
        ApModuleClassCec = 0x32,

        /// Module is an installation element.
        ApModuleClassIe = 0x64,

        /// Module is a fieldbus interface.
        ApModuleClassFb = 0x96,

        /// Module is a fieldbus slave.
        ApModuleClassSlave = 0xc8,

        /// Module is a fieldbus slave behind a proxy fieldbus node.
        ApModuleClassProxiedSlave = 0xE1
    };
}
