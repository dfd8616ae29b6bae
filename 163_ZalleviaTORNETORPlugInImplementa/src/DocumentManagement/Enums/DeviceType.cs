namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.DocumentManagement.Enums
{
    /// <summary>
    /// Large device codes stored unsigned; 0 means undefined.
    /// </summary>
    public enum DeviceType : uint
    {
        Undefined = 0,
        Emca = 34079233,
        CmmoSt = 117702927,
        Excm = 34144525,
        Cmxh = 117703432,

        // The plug-ins name the same codes so (as ProductType and ProductTypes).
        Unkown = Undefined,
        CmmoExcm = Excm,
        EMCA = Emca,
        CMMO_ST = CmmoSt,
        EXCM = Excm,
        CMXH = Cmxh,
    }
}
