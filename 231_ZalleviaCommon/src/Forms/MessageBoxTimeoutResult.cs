using System.Windows.Forms;
using System.Threading;

namespace Zallevia.Common.Forms
{
    /// <summary>
    /// Describes the expiration behaviours of the timeout message box.
    /// </summary>
    public enum MessageBoxTimeoutResult
    {
        /// <summary>
        /// The default result for the message box. This will be the first click.
        /// </summary>
        Default = 0,
        /// <summary>
        /// Returns the result of the click of the cancel button.
        /// </summary>
        Cancel = 1,
        /// <summary>
        /// Returns the expiration result of the timeout message.
        /// </summary>
        Timeout = 2
    }
}
