namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.MotionManagement
{
    /// <summary>
    /// Interface for MotionActions
    /// </summary>
    public interface IMotionAction
    {
        /// <summary>
        /// Runs the action by TaskList.
        /// </summary>
        /// <param name="motion">The motion object used to call functions.</param>
        void Run(Motion motion);
    }
}
