namespace Zallevia.Tool.Drives.Interfaces.Logic
{
    /// <summary>
    /// Values are single bits so that write and read can be combined.
    /// </summary>
    public enum ConnectionFlag
    {
        None = 0x0000,
        WriteData = 0x0001,
        ReadData = 0x0002,
        // How the logic (066) connects: connect only, connect and detect the device, or simulate
        OnlyConnect = 0x0004,
        ConnectAndDetect = 0x0008,
        Simulation = 0x0010,
    }
}
