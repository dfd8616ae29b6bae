namespace Arp.Services.AppManager.Services
{
    /// <summary>
    /// Zallevia.PLCnext.Rsc.Connection reads errorCode and puts the result's text into its
    /// exceptions.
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
