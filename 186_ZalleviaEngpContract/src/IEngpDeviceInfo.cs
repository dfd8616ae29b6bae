namespace Zallevia.Engp.Contract
{
    /// <summary>
    /// Information about an ENGP device that crosses the plug-in boundary; its adapters carry no
    /// members of their own.
    /// </summary>
    public interface IEngpDeviceInfo
    {
    }
}
