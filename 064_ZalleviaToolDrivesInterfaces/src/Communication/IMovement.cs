namespace Zallevia.Tool.Drives.Interfaces.Communication
{
    using System;
    using Zallevia.Tool.Sdk.Messenger.Interfaces;
    using Zallevia.Tool.Drives.Interfaces.ToolService;

    /// <summary>
    /// Motion commands for an axis. Every call reports only a boolean success to its callback, so
    /// the detailed device code is not available here.
    /// </summary>
    public interface IMovement : INeedMessenger
    {
        /// <summary>
        /// Sets the closed loop set.
        /// </summary>
        /// <param name="callback">The callback.</param>
        /// <param name="id">The identifier.</param>
        void SetClosedLoopSet(Action<bool> callback, uint id, float transitionTime);

        /// <summary>
        /// Jog the closed loop.
        /// </summary>
        /// <param name="direction">The direction.</param>
        /// <param name="callback">The callback.</param>
        void Jog(uint direction, Action<bool> callback);

        /// <summary>
        /// Starts the homing.
        /// </summary>
        /// <param name="method">The method to start.</param>
        /// <param name="callback">The callback.</param>
        void StartHoming(int method, Action<bool> callback);

        /// <summary>
        /// Starts the record.
        /// </summary>
        /// <param name="recordTableManagerMode"></param>
        /// <param name="index"></param>
        /// <param name="callback"></param>
        void StartRecord(int recordTableManagerMode, int index, Action<bool> callback);

        /// <summary>
        /// Starts the position set.
        /// </summary>
        /// <param name="baseX"></param>
        /// <param name="targetX"></param>
        /// <param name="targetV"></param>
        /// <param name="limitV"></param>
        /// <param name="limitA"></param>
        /// <param name="limitD"></param>
        /// <param name="limitJ"></param>
        /// <param name="callback"></param>
        void StartPositionSet(uint baseX, long targetX, float targetV, float limitV, float limitA, float limitD, float limitJ, Action<bool> callback);

        /// <summary>
        /// Stops the specified limit d.
        /// </summary>
        /// <param name="limitD">The limit d.</param>
        /// <param name="limitJ">The limit j.</param>
        /// <param name="callback">The callback.</param>
        void Stop(float limitD, float limitJ, Action<bool> callback);

        /// <summary>
        /// Holding brake request message
        /// </summary>
        /// <param name="bmSelector"></param>
        /// <param name="bmStatus"></param>
        /// <param name="callback"></param>
        void HoldingBrake(uint bmSelector, uint bmStatus, Action<bool> callback);
        /// <summary>
        /// Cleans up.
        /// </summary>
        void CleanUp();

        /// <summary>
        /// Activates the autotuning.
        /// <param name="autotuningMode">ID of the autotuning mode.</param>
        /// <param name="callback">The callback.</param>
        /// </summary>
        void Autotuning(uint autotuningMode, Action<bool> callback);
    }
}
