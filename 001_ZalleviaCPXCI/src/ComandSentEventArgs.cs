using System;

namespace Zallevia.CPX.CI {
    /// <summary>
    /// Event parameter for Command Sent Event
    /// </summary>
    public class ComandSentEventArgs:EventArgs {
        /// <summary>
        /// Command send
        /// </summary>
        public string Command { get; set; }
        /// <summary>
        /// Answer received
        /// </summary>
        public string Answer { get; set; }
    }
}
