/*
 * Step report passed with FirmwareCommunicatorEventHandler: a timestamp, step name and extra info,
 * step and overall progress, item type, timeout and retry counts, and cancel flags.
 */
using System;

namespace Zallevia.FirmwareInterfaces
{
    public interface IFirmwareEventArgs
    {
        DateTime DateTime
        {
            get;
        }

        string StepName
        {
            get;
        }

        string AdditionalInfo
        {
            get;
        }

        double Step
        {
            get;
        }

        double OverallStep
        {
            get;
            set;
        }

        ItemTypes ItemType
        {
            get;
        }

        bool Canceling
        {
            get;
        }

        /// <summary>
        /// Cancel and OverallStep are the only settable members, so a handler can write them;
        /// Canceling is read-only.
        /// </summary>
        bool Cancel
        {
            get; set;
        }

        int Timeout
        {
            get;
        }

        int Retries
        {
            get;
        }

        int CurrentRetry
        {
            get;
        }
    }
}
