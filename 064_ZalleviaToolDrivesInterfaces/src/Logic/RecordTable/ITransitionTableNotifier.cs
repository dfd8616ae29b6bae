namespace Zallevia.Tool.Drives.Interfaces.Logic.RecordTable
{
    /// <summary>
    /// Callback that lets a transition tell its owning table that it has changed.
    /// </summary>
    public interface ITransitionTableNotifier
    {
        void NotifyTransitionChanged(ITransition transition);
    }

    /// <summary>
    /// Why the transition table cannot be used; None means it is consistent.
    /// </summary>
    public enum TransitionTableErrorType
    {
        None,
        DataSetElementsCountNotEqual,
        NoTransitionAvailable,
        TransitionParametersMissing,
    }
}
