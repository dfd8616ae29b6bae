/*
 * Carries a firmware model together with the kind of change made to it, both set once in the
 * constructor, to handlers of firmware change events.
 */
using System;
using Zallevia.MyProjects.Facade;

namespace Zallevia.ToolSuite.Core.Managers.FirmwareRepository
{
    public class FirmwareInfoChangedEventArgs : EventArgs
    {
        public FirmwareInfoChangedEventArgs(FirmwareModel firmwareInfo, FirmwareInfoChangedAction action)
        {
            FirmwareInfo = firmwareInfo;
            Action = action;
        }

        public FirmwareModel FirmwareInfo { get; }
        public FirmwareInfoChangedAction Action { get; }
    }
}
