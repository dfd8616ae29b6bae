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
        // Names the transition table and the UI base (067) read: NoError is None; Untested until the arrays were read
        NoError = None,
        Untested = TransitionParametersMissing + 1,
        // The record table page of the UI (067): the transitions do not fit together, or the logic part the table needs is missing
        RecordTransitionsInconsistent = DataSetElementsCountNotEqual,
        MissingDependencyLogic = Untested + 1,
    }
}
