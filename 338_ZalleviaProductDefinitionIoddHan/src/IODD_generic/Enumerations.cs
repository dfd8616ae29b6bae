namespace Zallevia.ProductDefinition.IoddHandling.IODD_generic
{
    // The enumerations of the version independent IODD model. The loaders that fill it (IODD 1.0.1 and 1.1) cast their
    // schema values to these by number, so the order follows the IODD schema; the factories read it.

    public enum AccessRightsT
    {
        ro,
        wo,
        rw,
    }

    public enum CharacterEncodingT
    {
        UTF8,
        USASCII,
    }

    public enum WireColorT
    {
        BK,
        BN,
        RD,
        OG,
        YE,
        GN,
        BU,
        VT,
        GY,
        WH,
        PK,
        GD,
        TQ,
        SR,
    }

    public enum WireFunctionT
    {
        Default,
        L,
        L1,
        CQ,
        NC,
        Other,
        P24,
        N24,
    }

    public enum ConnectionType
    {
        Cable,
        M5,
        M8,
        M12_4,
        M12_5,
        Other,
    }

    public enum TDisplayFormat
    {
        Default,
        Bin,
        Dec,
        DecX,
        Hex,
    }

    public enum IOLinkPhysicalLayerTBitrate
    {
        COM1,
        COM2,
        COM3,
    }

    public enum ProfileHeaderTProfileIdentification
    {
        IODeviceProfile,
    }

    public enum ProfileHeaderTProfileRevision
    {
        Item10,
        Item11,
    }

    public enum ProfileHeaderTProfileName
    {
        DeviceProfileforIODevices,
    }

    public enum ProfileHeaderTProfileSource
    {
        IOLinkConsortium,
    }

    public enum ProfileHeaderTProfileClassID
    {
        Device,
    }
}
