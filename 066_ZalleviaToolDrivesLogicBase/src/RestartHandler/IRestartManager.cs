// The manager that restarts the drive: LogicBase holds an IRestartManager and hands RestartDevice on to it;
// RestartManager implements it.
using System;
using Zallevia.Tool.Drives.Interfaces.Logic;

namespace Zallevia.Tool.Drives.LogicBase.RestartHandler
{
    /// <summary>Restarts the device and, when asked, reconnects to it afterwards.</summary>
    public interface IRestartManager : IManager
    {
        void RestartDevice(Action<bool> callback, bool reconnect);
    }
}
