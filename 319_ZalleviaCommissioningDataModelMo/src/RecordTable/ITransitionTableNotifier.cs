namespace Zallevia.Commissioning.DataModel.Modules.Drives.Interfaces.RecordTable
{
    /// <summary>
    /// Called by a transition after it changes, so the owning table can react and update its state.
    /// </summary>
    public interface ITransitionTableNotifier
    {
        /// <summary>
        /// Notifies the Transition changed.
        /// </summary>
        /// <param name="transition">The Transition set.</param>
        void NotifyTransitionChanged(ITransition transition);
    }
}
