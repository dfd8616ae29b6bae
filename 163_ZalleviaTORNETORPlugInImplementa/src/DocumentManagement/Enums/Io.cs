namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.DocumentManagement.Enums
{
    /// <summary>
    /// One byte per value, with 0 meaning undefined.
    /// </summary>
    public enum Io : byte
    {
        Undefined = 0,
        Pnp = 1,
        Npn = 2,
        NotAvailable = Undefined,

        // the CMXH plug-in's name for the second kind (NPN)
        Two = Npn,
    }
}
