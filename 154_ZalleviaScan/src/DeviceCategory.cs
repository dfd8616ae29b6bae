namespace Zallevia.Scan
{
    /// <summary>
    /// Categories the device types are listed under; All always comes first.
    /// </summary>
    public enum DeviceCategory
    {
        All,
        Controller,
        CPX,
        Fieldbus,
        ElectricDrive,
        HMI,
        Camera
    }
}
