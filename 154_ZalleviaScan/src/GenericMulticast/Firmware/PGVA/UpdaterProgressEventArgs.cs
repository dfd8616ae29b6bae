/*
 * Carries one updater progress report: overall fraction, step fraction and message text.
 */
using System;

namespace Zallevia.Scan.GenericMulticast.Firmware.PGVA
{
    class UpdaterProgressEventArgs : EventArgs
    {
        public double progress;
        public double subProgress;
        public string actionMessage;
    }
}
