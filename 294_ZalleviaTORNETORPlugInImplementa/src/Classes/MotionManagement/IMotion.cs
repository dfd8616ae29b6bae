namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.MotionManagement
{
    /// <summary>
    /// Interface for Motion class.
    /// </summary>
    public interface IMotion
    {
        /// <summary>
        /// Starts an action.
        /// </summary>
        /// <param name="action">The <see cref="IMotionAction"/> to be executed.</param>
        void Start(IMotionAction action);

        /// <summary>
        /// Start the specified action.
        /// </summary>
        /// <param name="action">The action.</param>
        /// <param name="faultCheck">if set to <c>true</c> [fault check].</param>
        void Start(IMotionAction action, bool faultCheck);

        /// <summary>
        /// Stops running action.
        /// </summary>
        void Stop();

        /// <summary>
        /// Resets this instance.
        /// </summary>
        void Reset();

        /// <summary>
        /// Starts the trace.
        /// </summary>
        void StartTrace();

        /// <summary>
        /// Stops the trace.
        /// </summary>
        void StopTrace();

        /// <summary>
        /// Sets the enable operation in the device.
        /// </summary>
        /// <param name="enable">if set to <c>true</c> [enable].</param>
        void SetEnableOperationInDevice(bool enable);

        /// <summary>
        /// Acknowledges the CMAX error.
        /// </summary>
        void AcknowledgeError();

        /// <summary>
        /// Sets the brake in device state.
        /// </summary>
        /// <param name="enable">if set to <c>true</c> [enable].</param>
        void SetBrakeInDevice(bool enable);
    }
}
