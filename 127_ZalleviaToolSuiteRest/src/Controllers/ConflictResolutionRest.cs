namespace Zallevia.ToolSuite.Rest.Controllers
{
    /// <summary>
    /// How the device connection job resolves differences between the project and the device.
    /// </summary>
    public enum ConflictResolutionRest
    {
        ReadFromDevice,
        WriteToDevice
    }
}
