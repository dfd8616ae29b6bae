namespace Zallevia.Plugin.CPX_AP.Interfaces.Common
{

    /// <summary>
    /// Provides indication of operation success or failure.
    /// </summary>
    public enum ResultType
    {
        /// <summary>
        /// Indicates that the operation was successfull.
        /// </summary>
        Success = 0,

        /// <summary>
        /// Indicates that the operation was successfull with handling errors.
        /// </summary>
        Error = 1,

        /// <summary>
        /// Indicates that the operation was successfull with handling warnings.
        /// </summary>
        Warning = 2
    }
}
