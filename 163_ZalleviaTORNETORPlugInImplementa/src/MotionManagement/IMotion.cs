/*
 * Motion control contract: start an action, optionally choosing whether to check for faults, then
 * stop, reset, acknowledge errors, switch operation enable and abort.
 */
using Zallevia.Common.Logging;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.MotionManagement
{
    public interface IMotion
    {
        void Start(IMotionAction action);
        void Start(IMotionAction action, bool faultCheck);
        void Stop();
        void Reset();
        void AcknowledgeError();
        void SetEnableOperationInDevice(bool enable);
        void Abort();
    }
}
