/*
 * Event data carrying one settable boolean State for events that report a flag.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Zallevia.Tool.Drives.DriveConfiguration.CustomEventArgs
{
    [ExcludeFromCodeCoverage]
    public class BooleanEventArgs : EventArgs
    {
        public bool State { get; set; }
    }
}
