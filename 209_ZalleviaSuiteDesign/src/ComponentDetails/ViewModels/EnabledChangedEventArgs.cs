/*
 * Reports the new enabled state of a function's additional commands; the host mirrors it into
 * IsAdditionalCommandEnabled.
 */
using System;

namespace Zallevia.Suite.Design.ComponentDetails.ViewModels
{
    public class EnabledChangedEventArgs : EventArgs
    {
        public bool Enabled { get; }

        public EnabledChangedEventArgs(bool enabled)
        {
            Enabled = enabled;
        }
    }
}
