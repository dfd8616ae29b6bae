namespace Arp.Services.AppManager.Services
{
    /// <summary>
    /// Written from its callers (Zallevia.PLCnext.Rsc.Connection reads errorCode and puts the
    /// result's text into its exceptions); the checkout does not hold it.
    /// </summary>
    public struct AppManagerResult
    {
        public AppManagerErrorCode errorCode;

        public override string ToString()
        {
            return errorCode.ToString();
        }
    }
}
