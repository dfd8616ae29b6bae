/*
 * Base for the motion's states: it keeps the owning Motion and gives logging no-op defaults for
 * Start and Stop, with Abort falling back to Stop, so subclasses override only what they handle.
 * SetMoving publishes the moving flag and mode as a pair.
 */
using System;
using System.Reflection;
using Zallevia.Common.Logging;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.MotionManagement
{
    public abstract class MotionState : IDisposable
    {
        protected static readonly ILogger logger = LoggerFactory.GetLogger(MethodBase.GetCurrentMethod().DeclaringType.FullName);

        private readonly Motion m_motion;

        protected MotionState(Motion motion)
        {
            m_motion = motion;
        }

        protected Motion Motion { get { return m_motion; } }

        internal virtual void Start(IMotionAction action)
        {
            logger.Log(LogLevel.Debug, "MotionState.Start does nothing by default.");
        }

        internal virtual void Stop()
        {
            logger.Log(LogLevel.Debug, "MotionState.Stop does nothing by default.");
        }

        internal virtual void Abort()
        {
            Stop();
        }

        protected void SetMoving(Boolean enabled, CMAXVarsT.MotionModeEnum mode)
        {
            // Value-changed events are suspended around both writes and resumed afterwards, so
            // listeners are not notified between setting the moving flag and setting the mode.
            Motion.Params.Runtime.DeviceStatus.Motion.GetVar().SuspendValueChangedEvents();
            logger.Log(LogLevel.Debug, "Set moving flag.");
            Motion.Params.Runtime.DeviceStatus.Motion.Moving.Value = enabled;
            logger.Log(LogLevel.Debug, "Set motion mode.");
            Motion.Params.Runtime.DeviceStatus.Motion.Mode.Value = mode;
            Motion.Params.Runtime.DeviceStatus.Motion.GetVar().ResumeValueChangedEvents();
        }

        /// <summary>
        /// Empty here; RunningState overrides it to remove its MotionComplete subscription.
        /// </summary>
        public virtual void Dispose()
        {
        }
    }
}
