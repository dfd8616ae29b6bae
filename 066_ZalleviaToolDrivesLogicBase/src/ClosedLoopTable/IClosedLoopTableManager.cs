/*
 * Manager contract that exposes a ClosedLoopTable and a request whose outcome is reported through
 * a bool callback.
 */
using System;
using Zallevia.Tool.Drives.Interfaces.Logic;

namespace Zallevia.Tool.Drives.LogicBase.ClosedLoopTable
{
    public interface IClosedLoopTableManager : IManager
    {
        ClosedLoopTable ClosedLoopTable { get; }

        void SetClosedLoopSetByDevice(Action<bool> callback, uint id, float transitionTime);
    }
}
