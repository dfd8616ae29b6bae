namespace Arp.System.Acf.Services.Internal
{
    /// <summary>
    /// Used by IProcessManagerService. Its members are the controller's and nothing here reads them.
    /// </summary>
    public enum ComponentInfoKind
    {
    }
}
