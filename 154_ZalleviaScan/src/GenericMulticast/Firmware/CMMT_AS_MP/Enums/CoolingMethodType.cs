namespace Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS_MP.Enums
{
    /// <summary>
    /// Zero means the cooling method is not known.
    /// </summary>
    public enum CoolingMethodType
    {
        Undefined           = 0,
        InternalHeatsink    = 1,    // Motorcontroller has internal heat sink
        ExternalHeatsink    = 2,    // Motorcontroller has internal diaphragm pump and external heat sink
    }
}
